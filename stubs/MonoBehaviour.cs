// Stand-in for Unity's MonoBehaviour (with Behaviour's enabled): Invoke by name after a delay.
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
