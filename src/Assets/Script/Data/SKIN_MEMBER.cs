/// <summary>
/// Gear skins; RANDOM is -1, and COUNT, 8, is the gear bundle array length.
/// </summary>
public enum SKIN_MEMBER
{
    RANDOM = -1,
    DEFAULT,
    RED,
    ORANGE,
    YELLOW,
    GREEN,
    BLUE,
    PURPLE,
    WHITE,
    COUNT
}
