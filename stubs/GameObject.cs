// Unity stand-in.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new RectTransform { gameObject = this });
            Engine.roots.Add(transform);
        }

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform => (Transform)components[0];

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(require.type.IsInstanceOfType))
                    AddComponent(require.type);
            }
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            // Only OnEnable is sent here, with no Awake, unlike Unity, which calls Awake before
            // OnEnable when a component is added to an active object.
            if (activeInHierarchy)
                Call(component, "OnEnable", null);
            return component;
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            var tree = Tree(false).ToList();
            activeSelf = value;
            Send(value ? Tree(false) : tree, value ? "OnEnable" : "OnDisable");
        }

        internal static void Send(IEnumerable<GameObject> objects, string message)
        {
            foreach (Component component in objects.SelectMany(g => g.components).ToList())
                Call(component, message, null);
        }

        internal IEnumerable<GameObject> Tree(bool all)
        {
            if (!all && !activeInHierarchy)
                return Enumerable.Empty<GameObject>();
            return new[] { this }.Concat(transform.children.ToList().SelectMany(c => c.gameObject.Tree(all)));
        }

        internal GameObject Copy(Dictionary<object, object> map)
        {
            var copy = new GameObject(name) { activeSelf = false };
            map[this] = copy;
            map[transform] = copy.transform;
            foreach (Component component in components.Skip(1))
                map[component] = copy.AddComponent(component.GetType());
            foreach (Transform child in transform.children)
                child.gameObject.Copy(map).transform.SetParent(copy.transform);
            copy.activeSelf = activeSelf;
            return copy;
        }
    }
}
