/// <summary>
/// Per-skin gear prefabs and audio, indexed by skin in ResourceBundle.
/// </summary>
[System.Serializable]
public class GearBundle
{
    public GearBack gearBasement;
    public GearBase gearBase;
    public GearAudio audio;
}
