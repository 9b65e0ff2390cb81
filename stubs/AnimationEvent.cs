// Stand-in for Unity's AnimationEvent.
namespace UnityEngine
{
    public class AnimationEvent
    {
        public float time;
        public string functionName;
    }
}
