// Unity stand-in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public virtual string name { get; set; }

        /// <summary>
        /// The active copies get only OnEnable, with no Awake, unlike Unity, which calls Awake and
        /// then OnEnable.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var map = new Dictionary<object, object>();
            var copy = ((original as GameObject) ?? ((Component)(object)original).gameObject).Copy(map);
            foreach (var pair in map.ToList())
            {
                if (pair.Key is Component)
                    CopyFields(pair.Key, pair.Value, map);
            }
            copy.transform.SetParent(parent);
            GameObject.Send(copy.Tree(false), "OnEnable");
            return (T)map[original];
        }

        /// <summary>
        /// Removes the object from its sibling list at once and sends no OnDisable or OnDestroy. It
        /// accepts only a GameObject. Unity also accepts components and destroys them later in the
        /// frame after those calls.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).transform.Siblings().Remove(((GameObject)obj).transform);
        }

        public static T FindObjectOfType<T>() where T : Object => Engine.Objects(false).SelectMany(g => g.components).OfType<T>().FirstOrDefault();

        internal static void Call(object target, string method, object argument)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethods(members).FirstOrDefault(m => m.Name == method && m.GetParameters().Length == (argument == null ? 0 : 1));
                if (info != null)
                {
                    Type parameter = argument == null ? null : info.GetParameters()[0].ParameterType;
                    if (argument is string text && parameter != typeof(string))
                        argument = parameter.IsEnum ? Enum.Parse(parameter, text) : Convert.ChangeType(text, parameter, CultureInfo.InvariantCulture);
                    info.Invoke(target, argument == null ? null : new[] { argument });
                    return;
                }
            }
        }

        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (Type type = from.GetType(); type != null; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(members))
                {
                    if (field.IsPublic || field.IsDefined(typeof(SerializeField)))
                        field.SetValue(to, Clone(field.GetValue(from), map));
                }
            }
        }

        static object Clone(object value, Dictionary<object, object> map)
        {
            if (value == null || value is Object || value is string || value.GetType().IsValueType)
                return value is Object && map.TryGetValue(value, out object mapped) ? mapped : value;
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < array.Length; i++)
                    copy.SetValue(Clone(array.GetValue(i), map), i);
                return copy;
            }
            object clone = Activator.CreateInstance(value.GetType());
            CopyFields(value, clone, map);
            return clone;
        }
    }
}
