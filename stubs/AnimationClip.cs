// Unity stand-in.
namespace UnityEngine
{
    public class AnimationClip : Object
    {
        /// <summary>
        /// Only events; no curves or length.
        /// </summary>
        public AnimationEvent[] events = new AnimationEvent[0];
    }
}
