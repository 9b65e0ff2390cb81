// Unity stand-in.
namespace UnityEngine
{
    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)System.Math.Round(f);
    }
}
