// Unity stand-in.
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>() => gameObject.Tree(false).SelectMany(g => g.components).OfType<T>().ToArray();
    }
}
