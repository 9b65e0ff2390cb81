// Unity stand-in.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
    }
}
