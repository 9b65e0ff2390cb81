/// <summary>
/// Hit sounds; RANDOM is -1, and COUNT, 7, is the number of real ones.
/// </summary>
public enum SE_HIT
{
    RANDOM = -1,
    CLAP,
    KICK,
    SNARE,
    RIM,
    BELL,
    WOOD,
    CHIME,
    COUNT
}
