/*
 * Runs one horizontal closet strip of hit-sound or skin icons that the player can scroll with the
 * arrow keys, equip items from, and preview. Init builds the icon buttons once. On every call it
 * refreshes their lock states and puts the cursor on the equipped item. Moving left or right
 * changes current, which is the single piece of state that OnSubmit, UpdateEquip, UpdatePosition
 * and UpdateArrow all read. The visible window is myRect, and scrolling works by shifting iconRect
 * one icon width plus spacing at a time until current is inside the window.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ClosetIconManager : UIButton
{
    [Header("Content")]
    [SerializeField] private ICON_TYPE type;
    [SerializeField] private GameObject cursorPanel;
    [SerializeField] private Image leftArrow;
    [SerializeField] private Image rightArrow;
    [SerializeField] private TMP_Text iconName;

    [Header("IconPrefab")]
    [SerializeField] private IconItemCloset itemPrefab;
    [SerializeField] private GearPreview preview;

    [Header("Rect")]
    [SerializeField] private RectTransform myRect;
    [SerializeField] private RectTransform iconRect;
    [SerializeField] private HorizontalLayoutGroup iconGroup;


    /// <summary>
    /// The icon under the cursor. It also marks the equipped icon when UpdateEquip runs, so it must
    /// be set before any of the Update methods are called.
    /// </summary>
    private IconItemCloset current;
    /// <summary>
    /// Holds the buttons in the same order as the ids from GetSeHits or GetSkins. The unlocks array
    /// and indexEquip index into it in parallel.
    /// </summary>
    private IconItemCloset[] buttons;

    private bool isInit;

    /// <summary>
    /// The earliest Time.time at which OnSubmit may play the hit sound again. It limits sound
    /// previews when the key is pressed repeatedly.
    /// </summary>
    private float nextHitTime;


    public override void Init()

    {
        string[] ids = null;
        bool[] unlocks = null;
        int indexEquip = 0;

        // The ids are rebuilt on every call, but they are only used to create buttons on the first
        // call.
        switch (type)
        {
            case ICON_TYPE.HIT:
                ids = GetSeHits().Select(id => id.ToString()).ToArray();
                unlocks = ids.Select(id => BundlePackage.closet.IsHaveItem((SE_HIT)System.Enum.Parse(typeof(SE_HIT), id))).ToArray();
                // The +1 offset accounts for RANDOM being placed at index 0 by GetSeHits. It
                // relies on the other values being numbered from zero in order. For example, a
                // hitType with value 2 maps to button 3.
                indexEquip = (int)BundlePackage.closet.hitType + 1;
                break;
            case ICON_TYPE.SKIN:
                ids = GetSkins().Select(id => id.ToString()).ToArray();
                unlocks = ids.Select(id => BundlePackage.closet.IsHaveItem((SKIN_MEMBER)System.Enum.Parse(typeof(SKIN_MEMBER), id))).ToArray();
                indexEquip = (int)BundlePackage.closet.skinID + 1;
                break;
        }

        // Buttons are created only once, and the existing IconItemCloset children are cleared
        // first. Lock states and the equip marker below are refreshed on every Init.
        if (!isInit)
        {
            isInit = true;


            foreach (var itemObject in iconRect.GetComponentsInChildren<IconItemCloset>())
            {
                Destroy(itemObject.gameObject);
            }

            buttons = ids.Select(id => Instantiate(itemPrefab, iconRect)).ToArray();

            int index = 0;
            foreach (var id in ids)
            {
                IconItemCloset itemClosetButton = buttons[index];
                itemClosetButton.name = $"{type}_{id}";
                itemClosetButton.Setup(type, id);

                index++;
            }
        }

        // unlocks[i] belongs to buttons[i] because both come from the same ids order.
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].Unlock(unlocks[i]);
        }

        current = buttons[indexEquip];

        UpdateEquip();

        UpdateArrow();

        // This is delayed rather than called directly, which gives the layout group time to place
        // newly created icons before their rects are tested.
        Invoke(nameof(UpdatePosition), 0.1f);
    }

    SE_HIT[] GetSeHits()
    {
        // GetValues returns the values sorted. COUNT and RANDOM are removed here, and RANDOM is
        // then put back at the front so it is always the first icon.
        List<SE_HIT> ids = ((SE_HIT[])System.Enum.GetValues(typeof(SE_HIT))).Where(id => id != SE_HIT.COUNT && id != SE_HIT.RANDOM).ToList();
        ids.Insert(0, SE_HIT.RANDOM);

        return ids.ToArray();
    }
    SKIN_MEMBER[] GetSkins()
    {
        List<SKIN_MEMBER> ids = ((SKIN_MEMBER[])System.Enum.GetValues(typeof(SKIN_MEMBER))).Where(id => id != SKIN_MEMBER.COUNT && id != SKIN_MEMBER.RANDOM).ToList();
        ids.Insert(0, SKIN_MEMBER.RANDOM);

        return ids.ToArray();
    }

    public override void OnSelect()
    {
        selectedButton = this;

        cursorPanel.SetActive(true);
        // The cursor highlight returns to whichever icon was current when the strip lost focus.
        current.SwitchSelected(true);

        UpdatePosition();
        UpdateArrow();
    }

    public override void OnDeselect()
    {
        cursorPanel.SetActive(false);
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].SwitchSelected(false);
        }

        leftArrow.enabled = false;
        rightArrow.enabled = false;
    }

    public override void OnSubmit()
    {
        switch (type)
        {
            case ICON_TYPE.HIT:
                // The button's ID is the enum name, so Enum.Parse recovers the value.
                SE_HIT id = (SE_HIT)System.Enum.Parse(typeof(SE_HIT), current.ID);
                // Only owned hits are equipped. The sound below still plays for locked ones, so
                // they can be previewed.
                if (BundlePackage.closet.IsHaveItem(id))
                {
                    BundlePackage.closet.EquipItem(id);
                    UpdateEquip();
                }

                // This limits playback to once every 0.15 s. OnMovedContent also pushes this time
                // forward, so a submit right after moving does not replay the sound at once.
                if (Time.time >= nextHitTime)
                {
                    nextHitTime = Time.time + 0.15f;
                    // For RANDOM, a random owned hit is chosen and loaded before playing.
                    if (id == SE_HIT.RANDOM)
                    {
                        SE_HIT hit = BundlePackage.closet.GetRandomHaveHit();
                        Singleton<DirectWav>.Instance.ChangeSE(hit);
                    }

                    Singleton<DirectWav>.Instance.Play();
                }
                break;
            case ICON_TYPE.SKIN:
                SKIN_MEMBER member = (SKIN_MEMBER)System.Enum.Parse(typeof(SKIN_MEMBER), current.ID);
                // There are three outcomes. An owned skin whose EquipItem succeeds plays the
                // skin's equip voice. An owned skin whose EquipItem returns false plays Block. A
                // skin that is not owned plays Locked.
                if (BundlePackage.closet.IsHaveItem(member))
                {
                    if (BundlePackage.closet.EquipItem(member))
                    {
                        SKIN_MEMBER skin = member;
                        if (member == SKIN_MEMBER.RANDOM)
                        {
                            // RANDOM has no voice of its own, so the voice comes from the skin
                            // held in Closet.randomSkinID.
                            skin = Closet.randomSkinID;
                        }
                        AudioManager.Instance.PlayVoice(BundlePackage.resourceBundle.GetGearBundle(skin).audio.equip);

                        UpdateEquip();
                    }
                    else
                    {
                        AudioManager.Instance.PlaySe(AudioManager.SE.Block, false);
                    }
                }
                else
                {
                    AudioManager.Instance.PlaySe(AudioManager.SE.Locked, false);
                }
                break;
        }
    }
    protected override UIButton OnArrowLeft()
    {
        // The sibling index is used as the position in buttons, which holds while the buttons are
        // iconRect's children in creation order. At either end the index goes out of range, and
        // nothing moves.
        int index = current.transform.GetSiblingIndex() - 1;
        if (0 <= index && index < buttons.Length)
        {
            current = buttons[index];
            OnMovedContent();
        }

        return this;
    }

    protected override UIButton OnArrowRight()
    {
        int index = current.transform.GetSiblingIndex() + 1;
        if (0 <= index && index < buttons.Length)
        {
            current = buttons[index];
            OnMovedContent();
        }

        return this;
    }
    /// <summary>
    /// Clears every highlight and then highlights current. It scrolls the strip, refreshes the
    /// arrows, and gives feedback for the new item: the hit sound plays, or the skin is shown in
    /// the preview.
    /// </summary>
    void OnMovedContent()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].SwitchSelected(false);
        }

        current.SwitchSelected(true);

        UpdatePosition();
        UpdateArrow();

        switch (type)
        {
            case ICON_TYPE.HIT:
                // Pushes the submit sound gate forward so that OnSubmit does not play the sound
                // again right after this one.
                nextHitTime = Time.time + 0.1f;

                Singleton<DirectWav>.Instance.ChangeSE((SE_HIT)System.Enum.Parse(typeof(SE_HIT), current.ID));
                Singleton<DirectWav>.Instance.Play();
                break;
            case ICON_TYPE.SKIN:
                SKIN_MEMBER member = (SKIN_MEMBER)System.Enum.Parse(typeof(SKIN_MEMBER), current.ID);
                preview.OnUpdatePreview(member);
                // The inherited isSlideAudio flag picks which move sound plays.
                AudioManager.Instance.PlaySe(isSlideAudio ? AudioManager.SE.Rollover : AudioManager.SE.Submit02, false);
                break;
        }
    }

    /// <summary>
    /// When current lies outside myRect, the strip is shifted by the number of icon steps between
    /// current and the nearest visible edge. For example, if icons 3 to 7 are visible and current
    /// is 8, moveIndex is 1 and the content moves left by one step. If current is 1, moveIndex is
    /// -2 and the content moves right by two steps. At least one icon must be inside myRect.
    /// </summary>
    void UpdatePosition()
    {
        if (!current.Rect.IsInside(myRect))
        {
            var insideIcons = buttons.Where(b => b.Rect.IsInside(myRect));
            int indexFrom = System.Array.IndexOf(buttons, insideIcons.First());
            int indexTo = System.Array.IndexOf(buttons, insideIcons.Last());
            int iconIndex = System.Array.IndexOf(buttons, current);

            int moveIndex = 0;

            if (iconIndex < indexFrom)
            {
                moveIndex = iconIndex - indexFrom;
            }
            else
            {
                moveIndex = iconIndex - indexTo;
            }

            // The step size assumes every icon has the same width as current.
            float moveDistance = current.Rect.sizeDelta.x + iconGroup.spacing;
            Vector3 position = iconRect.localPosition;
            position.x += -moveDistance * moveIndex;
            iconRect.localPosition = position;
        }
    }
    /// <summary>
    /// The left arrow shows while the first button is out of view, and the right arrow shows while
    /// the last one is.
    /// </summary>
    void UpdateArrow()
    {
        var insideIcons = buttons.Where(b => b.Rect.IsInside(myRect));
        int indexFrom = System.Array.IndexOf(buttons, insideIcons.First());
        int indexTo = System.Array.IndexOf(buttons, insideIcons.Last());

        leftArrow.enabled = indexFrom > 0;
        rightArrow.enabled = indexTo < (buttons.Length - 1);
    }
    /// <summary>
    /// Only current keeps the equip marker. Callers invoke this right after current has been
    /// equipped, or when current has been set to the equipped item.
    /// </summary>
    void UpdateEquip()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].SwitchEquip(false);
        }

        current.SwitchEquip(true);
    }
}
