// Stand-in for Unity's JsonUtility: hands on to System.Text.Json, fields included.
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        private static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }
}
