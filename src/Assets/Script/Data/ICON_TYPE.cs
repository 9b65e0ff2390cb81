/// <summary>
/// Item kinds; Closet.GetItemCount counts NONE and ICON alike as icons.
/// </summary>
public enum ICON_TYPE
{
    NONE,
    HIT,
    SKIN,
    ICON
}
