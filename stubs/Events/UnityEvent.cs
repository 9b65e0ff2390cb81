// Unity stand-in: one persistent listener, as a scene holds it.
namespace UnityEngine.Events
{
    public class UnityEvent
    {
        [SerializeField] private Object target;
        [SerializeField] private string methodName;
        [SerializeField] private object argument;

        /// <summary>
        /// Each call replaces the single listener, whereas Unity events keep several.
        /// </summary>
        public void AddPersistentListener(Object target, string methodName, object argument)
        {
            this.target = target;
            this.methodName = methodName;
            this.argument = argument;
        }

        public void Invoke()
        {
            if (target != null)
                Object.Call(target, methodName, argument);
        }
    }
}
