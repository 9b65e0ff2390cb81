/*
 * Sets the message text, then activates the popup; nothing here hides it again.
 */
using TMPro;
using UnityEngine;

public class SystemPopup : MonoBehaviour
{
    [SerializeField] private GameObject popup;
    [SerializeField] private TMP_Text messageText;

    public void Show(string message)
    {
        messageText.text = message;
        popup.SetActive(true);
    }
}
