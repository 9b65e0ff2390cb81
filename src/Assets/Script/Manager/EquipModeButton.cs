/*
 * Shows a game mode's on or off state through its toggle.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class EquipModeButton : UIButton
{
    [SerializeField]
    private Toggle modeToggle;

    public void SwitchSelected(bool isOn)
    {
        modeToggle.isOn = isOn;
    }
}
