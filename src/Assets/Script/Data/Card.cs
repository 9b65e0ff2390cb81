/// <summary>
/// Serializable card record; elsewhere cards are matched by id, not by reference.
/// </summary>
[System.Serializable]
public class Card
{
    public int id;
    public string name;
}
