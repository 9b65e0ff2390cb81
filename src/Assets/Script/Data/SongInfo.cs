/// <summary>
/// Plain data holding a song's title and artist strings.
/// </summary>
public class SongInfo
{
    public string title;
    public string artist;
}
