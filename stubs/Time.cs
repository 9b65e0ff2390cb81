// Stand-in for Unity's Time.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
    }
}
