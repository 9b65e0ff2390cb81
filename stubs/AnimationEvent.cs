// Unity stand-in.
namespace UnityEngine
{
    public class AnimationEvent
    {
        public float time;
        public string functionName;
    }
}
