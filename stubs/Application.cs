// Stand-in for Unity's Application: the saved-data folder, which a run may point elsewhere.
namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath { get; set; } = "save";
    }
}
