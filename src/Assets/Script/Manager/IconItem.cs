/*
 * A clickable icon that loads its sprite by its lowercased type and ID. It shows an equipped mark
 * on demand and passes its ID to the callback given in Setup.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class IconItem : UIButton
{
    [Header("UserIcon")]
    [SerializeField]
    private Image iconImage;
    [SerializeField]
    private GameObject equipIcon;

    public string ID { get; private set; }
    private System.Action<string> onEquipIcon;

    public void Setup(ICON_TYPE type, string id, System.Action<string> onEquipIcon)
    {
        ID = id;
        iconImage.sprite = BundlePackage.resourceBundle.GetIcon(type.ToString().ToLower(), id.ToLower());
        this.onEquipIcon = onEquipIcon;
    }

    public void SwitchEquip(bool isOn)
    {
        equipIcon.SetActive(isOn);
    }

    public void OnEquipIcon()
    {
        // Does nothing when Setup was never called or was given a null callback.
        onEquipIcon?.Invoke(ID);
    }
}
