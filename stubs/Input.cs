// Unity stand-in.
namespace UnityEngine
{
    public static class Input
    {
        internal static KeyCode[] keys = new KeyCode[0];

        public static bool GetKeyDown(KeyCode key) => System.Array.IndexOf(keys, key) >= 0;
    }
}
