/*
 * Name-entry popup. Open shows the field filled with the current nickname. Return saves the text,
 * hides the popup and calls the callback.
 */
using System;
using TMPro;
using UnityEngine;

public class NickName : MonoBehaviour
{
    [SerializeField] private GameObject popup;
    [SerializeField] private TMP_InputField nameField;

    private Action onClosed;

    public void Open(Action onClosed)
    {
        this.onClosed = onClosed;
        nameField.text = BundlePackage.user.nickName;
        popup.SetActive(true);
    }

    void Update()
    {
        if (popup.activeSelf && Input.GetKeyDown(KeyCode.Return))
        {
            BundlePackage.user.nickName = nameField.text;
            popup.SetActive(false);
            // The callback stored by Open runs after the popup is already hidden.
            onClosed();
        }
    }
}
