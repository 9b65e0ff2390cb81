/*
 * Shows the equipped icon, loaded as icon/ plus the lower-case id (e.g. icon/star), and the
 * nickname. Setup must run after BundlePackage is filled.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UserInfo : MonoBehaviour
{
    [SerializeField] private Image iconImage;
    [SerializeField] private TMP_Text nameText;

    public void Setup()
    {
        iconImage.sprite = BundlePackage.resourceBundle.GetIcon("icon", BundlePackage.closet.iconID.ToString().ToLower());
        nameText.text = BundlePackage.user.nickName;
    }
}
