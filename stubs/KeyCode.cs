// Unity stand-in.
namespace UnityEngine
{
    /// <summary>
    /// Ten keys numbered from 0; Unity's values differ, e.g. Return is 13.
    /// </summary>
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
