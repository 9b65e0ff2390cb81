// Unity stand-in.
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        /// <summary>
        /// Unlike Unity, this writes public properties and skips private [SerializeField] fields.
        /// </summary>
        private static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }
}
