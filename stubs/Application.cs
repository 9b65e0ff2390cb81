// Unity stand-in.
namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// Settable here, with a fixed default; in Unity this property is read-only.
        /// </summary>
        public static string persistentDataPath { get; set; } = "save";
    }
}
