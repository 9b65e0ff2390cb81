/*
 * Base for keyboard menus. On enable it caches its child buttons once, resets them and selects
 * buttons[firstIndex]. Each frame, if it is unlocked, past its input delay and the top window,
 * arrows move the selection, Return submits, and Escape or athorCloseKeys invoke onClose.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

public class MenuWindow : MonoBehaviour
{
    [SerializeField] private UnityEvent onClose = new UnityEvent();

    protected UIButton[] buttons;
    protected bool isInitButton;
    protected int firstIndex;
    protected float inputDelayTime;
    protected bool isLockUpdate;
    protected KeyCode[] athorCloseKeys = new KeyCode[0];

    private float openTime;

    protected void OnEnable()
    {
        if (!isInitButton)
        {
            isInitButton = true;
            // Cached only on the first enable, so buttons added later are not picked up.
            buttons = GetComponentsInChildren<UIButton>();
        }

        foreach (UIButton button in buttons)
        {
            button.Init();
            button.OnDeselect();
        }

        openTime = Time.time;
        // Needs at least one UIButton child, and firstIndex must be within range.
        buttons[firstIndex].OnSelect();
    }

    protected void Update()
    {
        if (!IsUpdate())
            return;

        foreach (KeyCode key in new[] { KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.UpArrow, KeyCode.DownArrow })
        {
            if (Input.GetKeyDown(key))
                UIButton.selectedButton.OnArrow(key, buttons);
        }

        if (Input.GetKeyDown(KeyCode.Return))
            UIButton.selectedButton.OnSubmit();

        if (Input.GetKeyDown(KeyCode.Escape) || athorCloseKeys.Any(Input.GetKeyDown))
            onClose.Invoke();
    }

    protected bool IsUpdate()
    {
        // A window gets input only after Windows.OpenWindow has put it on top.
        return !isLockUpdate && Time.time >= openTime + inputDelayTime && Windows.IsTop(gameObject);
    }
}
