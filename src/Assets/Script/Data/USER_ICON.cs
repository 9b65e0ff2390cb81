/// <summary>
/// Profile icons; COUNT, 8, is the total that GetItemCount reports.
/// </summary>
public enum USER_ICON
{
    STAR,
    MOON,
    SUN,
    CLOUD,
    NOTE,
    HEART,
    DROP,
    LEAF,
    COUNT
}
