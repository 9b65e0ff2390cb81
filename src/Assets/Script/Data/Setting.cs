/// <summary>
/// Player options; hit volume and gear brightness are divided by 10 where used, so 10 means 1.0.
/// </summary>
public class Setting
{
    public int VolumnBGM = 7;
    public int VolumnHit = 7;
    public float gearPositionX;
    public bool isShowCharacter = true;
    public int gearBrightness = 10;

    public void GetGearPosition(out float x)
    {
        x = gearPositionX;
    }
}
