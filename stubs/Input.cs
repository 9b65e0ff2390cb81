// Stand-in for Unity's Input: the keys down in this frame.
namespace UnityEngine
{
    public static class Input
    {
        internal static KeyCode[] keys = new KeyCode[0];

        public static bool GetKeyDown(KeyCode key)
        {
            return System.Array.IndexOf(keys, key) >= 0;
        }
    }
}
