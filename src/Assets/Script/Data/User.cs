/// <summary>
/// Chosen song and nickname, written by the song command and NickName.
/// </summary>
public class User
{
    public SongBundle selectedBundle;
    public string nickName = "Player";
}
