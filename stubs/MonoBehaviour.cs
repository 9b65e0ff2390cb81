// Unity stand-in.
namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        public bool enabled = true;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Time.time + time));
        }
    }
}
