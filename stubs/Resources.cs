// Unity stand-in: every asset is a blank placeholder named by its path.
namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new() => new T { name = path };
    }
}
