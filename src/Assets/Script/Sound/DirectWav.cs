/*
 * Holds the note-hit sound. ChangeSE or ChangeCurrent loads the clip, and Play plays it at
 * VolumnHit tenths.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class DirectWav : MonoBehaviour
{
    public void ChangeSE(SE_HIT hit)
    {
        // RANDOM picks an owned hit once per change, not once per Play.
        if (hit == SE_HIT.RANDOM)
            hit = BundlePackage.closet.GetRandomHaveHit();

        GetComponent<AudioSource>().clip = Resources.Load<AudioClip>($"hit/{hit}");
    }

    public void Play()
    {
        AudioSource source = GetComponent<AudioSource>();
        source.volume = BundlePackage.setting.VolumnHit / 10f;
        source.Play();
    }

    public void ChangeCurrent()
    {
        ChangeSE(BundlePackage.closet.hitType);
    }
}
