/// <summary>
/// Key modes; an int index from 0 to 3 is cast to these.
/// </summary>
public enum MODE
{
    KEY4,
    KEY5,
    KEY6,
    KEY8
}
