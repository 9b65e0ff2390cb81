/*
 * Runs the closet window. OnEnable plays the open animation, sets up the gear preview, plays a
 * door sound and registers the window with Windows. It also swaps the BGM and hit volume settings
 * for fixed values, keeping the old ones. OnCloseCloset locks updates, saves the closet and plays
 * the close animation. OnEndClose then deactivates the object, which runs OnDisable to restore the
 * volumes and unregister the window.
 */
using UnityEngine;

[RequireComponent(typeof(Animation))]
public class ClosetManager : MenuWindow
{
    [SerializeField] private GearPreview gearPreveiw;

    private Animation anim;
    private int inVolumnBGM = 9;
    private int inVolumnHit = 7;

    protected void Start()
    {
        athorCloseKeys = new KeyCode[] { KeyCode.LeftControl, KeyCode.RightControl };
    }

    protected void OnEnable()
    {
        base.OnEnable();

        if (anim == null)
        {
            anim = GetComponent<Animation>();
        }

        inputDelayTime = 0.2f;

        anim.Play("OpenCloset");

        gearPreveiw.SetupGear();

        AudioManager.Instance.PlaySe(AudioManager.SE.OpenDoor, false);
        Windows.OpenWindow(gameObject);

        // The saved values are written back in OnDisable and OnApplicationQuit. For example, BGM 6
        // becomes 3 while the closet is open and returns to 6 afterwards.
        inVolumnBGM = BundlePackage.setting.VolumnBGM;
        BundlePackage.setting.VolumnBGM = 3;
        inVolumnHit = BundlePackage.setting.VolumnHit;
        BundlePackage.setting.VolumnHit = 9;
    }

    protected void OnDisable()
    {
        // Clears the lock set by OnCloseCloset, so input works the next time the closet opens.
        isLockUpdate = false;

        BundlePackage.setting.VolumnBGM = inVolumnBGM;
        BundlePackage.setting.VolumnHit = inVolumnHit;

        Windows.CloseWindow(gameObject);
    }

    private void OnApplicationQuit()
    {
        // Restores the volumes on quit too, so the temporary 3 and 9 are not left in the settings.
        BundlePackage.setting.VolumnBGM = inVolumnBGM;
        BundlePackage.setting.VolumnHit = inVolumnHit;
    }

    protected void Update()
    {
        // Base input handling is skipped entirely while the story tutorial is showing.
        if (!StoryTutorial.isShowTutorial)
            base.Update();
    }

    public void OnOpenCloset()
    {
        gameObject.SetActive(true);
    }
    public void OnCloseCloset()
    {
        isLockUpdate = true;

        Singleton<DirectWav>.Instance.ChangeCurrent();
        BundlePackage.closet.Save();

        anim.Play("CloseCloset");
        AudioManager.Instance.PlaySe(AudioManager.SE.CloseDoor, false);
    }
    void OnEndClose()
    {
        gameObject.SetActive(false);
    }
}
