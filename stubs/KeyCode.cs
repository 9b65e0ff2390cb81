// Stand-in for Unity's KeyCode: the keys the menus read.
namespace UnityEngine
{
    public enum KeyCode
    {
        Return,
        Escape,
        Space,
        LeftArrow,
        RightArrow,
        UpArrow,
        DownArrow,
        LeftControl,
        RightControl,
        F2
    }
}
