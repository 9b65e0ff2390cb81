/// <summary>
/// Selects a game mode; the loading panel test sets PLUS.
/// </summary>
public enum GAMEMODE
{
    NORMAL,
    PLUS
}
