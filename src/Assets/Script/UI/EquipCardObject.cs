/*
 * A UIButton slot whose label shows a card's name or a "?" placeholder, with a selected marker
 * toggled separately from the text.
 */
using TMPro;
using UnityEngine;

public class EquipCardObject : UIButton
{
    [SerializeField] private TMP_Text cardText;
    [SerializeField] private GameObject selected;

    public void Setup(Card card)
    {
        cardText.text = card.name;
    }

    public void Question()
    {
        cardText.text = "?";
    }

    public void SwitchSelected(bool isOn)
    {
        selected.SetActive(isOn);
    }
}
