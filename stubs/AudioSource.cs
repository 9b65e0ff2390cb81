// Unity stand-in.
namespace UnityEngine
{
    public class AudioSource : MonoBehaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;

        public void Play() => PlayOneShot(clip);

        public void PlayOneShot(AudioClip clip)
        {
            // Only logs; no sound plays.
            System.Console.WriteLine($"sound: {clip.name} ({volume})");
        }
    }
}
