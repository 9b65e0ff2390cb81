using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class DirectWav : MonoBehaviour
{
    [SerializeField] private AudioClip[] hitClips;

    public void ChangeSE(SE_HIT hit)
    {
        if (hit == SE_HIT.RANDOM)
            hit = BundlePackage.closet.GetRandomHaveHit();

        GetComponent<AudioSource>().clip = hitClips[(int)hit];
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
