// Stand-in for Unity's AnimationClip: its events in time order.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        internal List<AnimationEvent> events = new List<AnimationEvent>();

        public void AddEvent(AnimationEvent evt)
        {
            events.Add(evt);
        }
    }
}
