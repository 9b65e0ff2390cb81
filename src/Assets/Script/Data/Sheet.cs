/// <summary>
/// Plain data pairing a level number with a MODE value.
/// </summary>
public class Sheet
{
    public int level;
    public MODE mode;
}
