/*
 * A category entry with a name label that selects itself by turning its toggle on. It keeps a
 * locked flag in step with a lock image.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class MainCategory : MonoBehaviour
{
    [SerializeField] private TMP_Text categoryText;
    [SerializeField] private Toggle toggle;
    [SerializeField] private GameObject lockImage;

    public bool isLocked { get; private set; }

    public void Setup(string categoryName)
    {
        categoryText.text = categoryName;
    }

    public void OnSelectCategory()
    {
        toggle.isOn = true;
    }

    public void SwitchLock(bool isLocked)
    {
        // Only this method sets the flag, so it always matches the image's visibility.
        this.isLocked = isLocked;
        lockImage.SetActive(isLocked);
    }
}
