// Stand-in for Unity's UnityEvent: persistent listeners as a scene holds them (target, method, argument).
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        [SerializeField] private List<Object> targets = new List<Object>();
        [SerializeField] private List<string> methods = new List<string>();
        [SerializeField] private List<object> arguments = new List<object>();

        public void AddPersistentListener(Object target, string methodName, object argument)
        {
            targets.Add(target);
            methods.Add(methodName);
            arguments.Add(argument);
        }

        public void Invoke()
        {
            for (int i = 0; i < targets.Count; i++)
                Object.Call(targets[i], methods[i], arguments[i]);
        }
    }
}
