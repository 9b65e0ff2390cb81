// Unity stand-in.
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameTime = 0.05f;

        internal static List<Transform> roots = new List<Transform>();
        internal static List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

        public static void Clear()
        {
            roots.Clear();
            invokes.Clear();
        }

        /// <summary>
        /// Unlike Unity's GameObject.Find, this also searches inactive objects and throws when none
        /// match.
        /// </summary>
        public static GameObject Find(string name) => Objects(false).Concat(Objects(true)).First(g => g.name == name);

        public static void Click(string name, string method, string argument)
        {
            GameObject target = Find(name);
            foreach (Object obj in target.components.Prepend<Object>(target).ToList())
                Object.Call(obj, method, argument);
        }

        internal static IEnumerable<GameObject> Objects(bool all) => roots.ToList().SelectMany(r => r.gameObject.Tree(all));

        public static void Step(params KeyCode[] keys)
        {
            // Time advances a fixed 0.05 seconds per Step, not real frame time.
            Time.time += frameTime;
            Input.keys = keys;
            foreach (var invoke in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(invoke);
                Object.Call(invoke.target, invoke.method, null);
            }
            foreach (MonoBehaviour behaviour in Objects(false).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
            {
                // Only activeInHierarchy is checked, so unlike Unity, a behaviour with enabled
                // false still gets Start and Update.
                if (!behaviour.gameObject.activeInHierarchy)
                    continue;
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Object.Call(behaviour, "Start", null);
                }
                Object.Call(behaviour, "Update", null);
            }
        }

        public static string Show() => string.Concat(roots.Select(r => Print(r.gameObject, "")));

        static string Print(GameObject obj, string indent)
        {
            if (!obj.activeSelf)
                return "";
            return indent + obj.name + string.Concat(obj.components.Select(component => component switch
            {
                TMP_Text text => $" \"{text.text}\"",
                Image image when image.enabled => $" <{image.sprite?.name}>" + (image.color.r == 1f ? "" : $" {image.color.r}"),
                Toggle toggle => toggle.isOn ? " [x]" : " [ ]",
                Slider slider => $" {slider.value}",
                _ => ""
            })) + "\n" + string.Concat(obj.transform.children.Select(c => Print(c.gameObject, indent + "  ")));
        }
    }
}
