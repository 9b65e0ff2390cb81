/*
 * Runs a centered window that lists selectable icons, where clicking an item equips it. Open fills
 * the title and owned/total count, and rebuilds the item buttons only when the icon type changes.
 * After that it refreshes the locks and the equip marker. The item buttons call UpdateEquip with
 * their ID, which moves the marker, equips a user icon, refreshes the user info, and saves the
 * closet. F2 opens the nickname dialog, and input stays locked until 0.1 s after that dialog
 * reports back.
 */
using System;
using System.Linq;
using UnityEngine.UI;
using TMPro;
using UnityEngine;

public class IconManager : MenuWindow
{
    [Header("Item")]
    [SerializeField]
    private Transform itemParent;
    [SerializeField]
    private IconItem itemPrefab;

    [Header("Content")]
    [SerializeField]
    private TMP_Text titleText;
    [SerializeField]
    private TMP_Text countText;

    protected ICON_TYPE managerType;
    protected Animation anim;

    private void Start()
    {
        anim = GetComponent<Animation>();
    }

    protected void OnEnable()
    {
        Windows.OpenWindow(gameObject);

        AudioManager.Instance.PlaySe(AudioManager.SE.Card, false);

        // For the user icon type the cursor starts at the equipped icon's enum value, and
        // otherwise it starts at 0.
        firstIndex = managerType == ICON_TYPE.ICON ? (int)BundlePackage.closet.iconID : 0;

        base.OnEnable();
    }

    protected void Update()
    {
        base.Update();

        // The F2 check runs only while the inherited IsUpdate allows input.
        if (!IsUpdate())
            return;

        if (Input.GetKeyDown(KeyCode.F2))
        {
            isLockUpdate = true;

            Singleton<NickName>.Instance.Open(() =>
            {
                Singleton<UserInfo>.Instance.Setup();
                // Unlocking is delayed so that the key press that closed the dialog is not also
                // handled by this window.
                Invoke(nameof(OnDelayClosed), 0.1f);
            });
        }
    }

    private void OnDelayClosed()
    {
        isLockUpdate = false;
    }

    public virtual void Open(ICON_TYPE managerType)
    {
        // The title is picked by the enum value. Index 0 has an empty title.
        titleText.text = (new string[] { string.Empty, "타격음", "스킨", "유저 아이콘" })[(int)managerType];

        var count = BundlePackage.closet.GetItemCount(managerType);
        countText.text = $"{count.have}/{count.total}";

        string[] ids = null;
        bool[] unlocks = null;
        string currentID = string.Empty;
        // Only ICON fills ids, unlocks and currentID.
        switch (managerType)
        {
            case ICON_TYPE.ICON:
                ids = GetIcons().Select(id => id.ToString()).ToArray();
                unlocks = ids.Select(id => BundlePackage.closet.IsHaveItem((USER_ICON)System.Enum.Parse(typeof(USER_ICON), id))).ToArray();
                currentID = BundlePackage.closet.iconID.ToString();
                break;
        }

        // Buttons are destroyed and created again only when the type differs from the previous
        // Open. Reopening with the same type reuses them.
        if (this.managerType != managerType)
        {
            this.managerType = managerType;

            isInitButton = false;
            foreach (var itemObject in itemParent.GetComponentsInChildren<IconItem>())
            {
                Destroy(itemObject.gameObject);
            }

            buttons = ids.Select(id => (UIButton)Instantiate(itemPrefab, itemParent)).ToArray();

            int index = 0;
            foreach (var id in ids)
            {
                IconItem itemButton = buttons[index] as IconItem;
                itemButton.name = $"{managerType}_{id}";
                itemButton.Setup(managerType, id, UpdateEquip);

                index++;
            }
        }

        for (int i = 0; i < buttons.Length; i++)
        {
            // SwitchLock takes the reverse of the unlock state, so owned items end up unlocked.
            buttons[i].SwitchLock(!unlocks[i]);
        }

        UpdateEquip(currentID);

        gameObject.SetActive(true);
    }

    USER_ICON[] GetIcons()
    {
        return ((USER_ICON[])System.Enum.GetValues(typeof(USER_ICON))).Where(id => id != USER_ICON.COUNT).ToArray();
    }

    protected void UpdateEquip(string currentID)
    {
        // Only the IconItem buttons take part. The first one whose ID matches currentID gets the
        // equip marker.
        IconItem[] items = buttons.OfType<IconItem>().ToArray();

        foreach (var button in items)
        {
            button.SwitchEquip(false);
        }

        items.FirstOrDefault(b => b.ID == currentID).SwitchEquip(true);

        // Only user icons are written to the closet and reflected in UserInfo. The closet is saved
        // for every type.
        if (managerType == ICON_TYPE.ICON)
        {
            BundlePackage.closet.EquipItem((USER_ICON)System.Enum.Parse(typeof(USER_ICON), currentID));
            Singleton<UserInfo>.Instance.Setup();
        }

        BundlePackage.closet.Save();
    }

    public void Close()
    {
        AudioManager.Instance.PlaySe(AudioManager.SE.Card, false);

        // The window stays open and registered until OnEndCloseAnim deactivates it.
        anim.Play("CenterPanelClose");
    }

    public void OnEndCloseAnim()
    {
        Windows.CloseWindow(gameObject);
        gameObject.SetActive(false);
    }
}
