// Unity stand-in.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : MonoBehaviour
    {
        public List<AnimationClip> clips = new List<AnimationClip>();
        private AnimationClip playing;
        private float startTime;
        private int nextEvent;

        public void AddClip(AnimationClip clip, string newName)
        {
            clip.name = newName;
            clips.Add(clip);
        }

        public void Play(string animation)
        {
            playing = clips.Find(c => c.name == animation);
            startTime = Time.time;
            nextEvent = 0;
        }

        void Update()
        {
            // Only fires due events by name; no curves are sampled, unlike Unity's Animation.
            while (playing != null && nextEvent < playing.events.Length && Time.time >= startTime + playing.events[nextEvent].time)
                GameObject.Send(new[] { gameObject }, playing.events[nextEvent++].functionName);
        }
    }
}
