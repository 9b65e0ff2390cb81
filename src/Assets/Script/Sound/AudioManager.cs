/*
 * Plays menu effects and voice clips through the single AudioSource on this object, which is found
 * by a scene search on each Instance access.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class AudioManager : MonoBehaviour
{
    public enum SE
    {
        Block,
        Locked,
        Rollover,
        Submit02,
        OpenDoor,
        CloseDoor,
        Card
    }

    public static AudioManager Instance { get { return Singleton<AudioManager>.Instance; } }

    /// <summary>
    /// Replaces the clip, so a looping effect stops when another effect plays. Voices use
    /// PlayOneShot and do not replace it.
    /// </summary>
    public void PlaySe(SE se, bool isLoop)
    {
        AudioSource source = GetComponent<AudioSource>();
        source.clip = Resources.Load<AudioClip>($"se/{se}");
        source.loop = isLoop;
        source.Play();
    }

    public void PlayVoice(AudioClip clip)
    {
        GetComponent<AudioSource>().PlayOneShot(clip);
    }
}
