/*
 * Base selectable button. A single static selectedButton is shared by all buttons. OnSelect takes
 * it and fires onSelect. OnSubmit fires onSubmit, or plays the Locked sound while locked. OnArrow
 * moves the selection.
 */
using UnityEngine;
using UnityEngine.Events;

public class UIButton : MonoBehaviour
{
    public static UIButton selectedButton;

    [SerializeField] protected bool isSlideAudio;
    [SerializeField] private UnityEvent onSelect = new UnityEvent();
    [SerializeField] private UnityEvent onSubmit = new UnityEvent();

    private bool isLock;

    public virtual void Init()
    {
    }

    public virtual void OnSelect()
    {
        selectedButton = this;
        onSelect.Invoke();
    }

    public virtual void OnDeselect()
    {
    }

    public virtual void OnSubmit()
    {
        if (isLock)
            AudioManager.Instance.PlaySe(AudioManager.SE.Locked, false);
        else
            onSubmit.Invoke();
    }

    public void SwitchLock(bool isLock)
    {
        this.isLock = isLock;
    }

    public void OnArrow(KeyCode key, UIButton[] buttons)
    {
        // Subclasses may supply left and right targets; null falls back to list order.
        UIButton next = key == KeyCode.LeftArrow ? OnArrowLeft() : key == KeyCode.RightArrow ? OnArrowRight() : null;
        if (next == null)
        {
            // Left and Up step back, Right and Down step forward. Past either end the selection
            // stays put, e.g. index 0 with Up gives -1.
            int index = System.Array.IndexOf(buttons, this) + (key == KeyCode.LeftArrow || key == KeyCode.UpArrow ? -1 : 1);
            next = 0 <= index && index < buttons.Length ? buttons[index] : this;
        }

        if (next != this)
        {
            // The sound chosen depends on the button being entered, not the one being left.
            AudioManager.Instance.PlaySe(next.isSlideAudio ? AudioManager.SE.Rollover : AudioManager.SE.Submit02, false);
            OnDeselect();
            next.OnSelect();
        }
    }

    protected virtual UIButton OnArrowLeft()
    {
        return null;
    }

    protected virtual UIButton OnArrowRight()
    {
        return null;
    }
}
