/*
 * Runs the card-equip window. It opens and closes with door animations and sounds, and it lists
 * every equip card with the ones chosen in the closet highlighted. Players can equip up to three
 * cards and toggle game modes. Every change goes straight to BundlePackage.closet, after which
 * UpdateEquip redraws the slots, list highlights and mode toggles from that state. The closet is
 * saved once, when the window starts closing.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Animation))]
public class EquipManager : MenuWindow
{
    [SerializeField] private EquipCardObject showCard;
    [SerializeField] private EquipCardObject[] equipCards;
    [SerializeField] private EquipCardObject[] listCards;

    [SerializeField] private EquipModeButton[] modeButtons;

    private Animation anim;

    protected void Start()
    {
        // Space is added as an extra key that closes this window.
        athorCloseKeys = new KeyCode[1] { KeyCode.Space };
    }

    protected void OnEnable()
    {
        // Assigned before base.OnEnable runs, so the value is in place when the base code runs.
        firstIndex = 4;
        base.OnEnable();

        if (anim == null)
        {
            anim = GetComponent<Animation>();
        }

        for (int i = 0; i < listCards.Length; i++)
        {
            listCards[i].Setup(BundlePackage.resourceBundle.GetEquipCard(i));
        }

        // Sets the inherited input delay value to 0.2.
        inputDelayTime = 0.2f;

        UpdateEquip();
        anim.Play("OpenEquip");

        AudioManager.Instance.PlaySe(AudioManager.SE.OpenDoor, false);
        Windows.OpenWindow(gameObject);
    }

    protected void OnDisable()
    {
        // Clears the input lock set in OnCloseEquip, so the window takes input again the next time
        // it opens.
        isLockUpdate = false;

        Windows.CloseWindow(gameObject);
    }

    protected void Update()
    {
        if (!StoryTutorial.isShowTutorial)
            base.Update();
    }

    public void OnOpenEquip()
    {
        gameObject.SetActive(true);
    }
    public void OnCloseEquip()
    {
        // Input is locked for the rest of the close animation. The object is deactivated only
        // later, in OnEndClose.
        isLockUpdate = true;

        BundlePackage.closet.Save();

        anim.Play("CloseEquip");
        AudioManager.Instance.PlaySe(AudioManager.SE.CloseDoor, false);
    }
    void OnEndClose()
    {
        gameObject.SetActive(false);
    }

    void UpdateEquip()
    {
        for (int i = 0; i < equipCards.Length; i++)
        {
            // Slots beyond the number of equipped cards show the question placeholder. For
            // example, with two cards equipped, the third slot shows the placeholder.
            if (BundlePackage.closet.jenihunCard.Count > i)
            {
                Card card = BundlePackage.closet.jenihunCard[i];
                equipCards[i].Setup(BundlePackage.resourceBundle.GeEquiptCard(card.id));
            }
            else
            {
                equipCards[i].Question();
            }
        }

        for (int i = 0; i < listCards.Length; i++)
        {
            listCards[i].SwitchSelected(BundlePackage.closet.IsEquipCard(BundlePackage.resourceBundle.GetEquipCard(i)));
        }

        for (int i = 0; i < modeButtons.Length; i++)
        {
            // The button index is cast directly to MODE, so modeButtons must follow the order of
            // MODE values.
            modeButtons[i].SwitchSelected(BundlePackage.closet.IsApplyMode((MODE)i));
        }
    }
    public void OnSelectedCard(int index)
    {
        showCard.Setup(BundlePackage.resourceBundle.GetEquipCard(index));
    }
    public void OnEquipCard(int index)
    {
        Card card = BundlePackage.resourceBundle.GetEquipCard(index);

        if (!BundlePackage.closet.IsEquipCard(card))
        {
            // A new card is refused once three are equipped. The popup is shown and nothing
            // changes. Unequipping is always allowed.
            if (BundlePackage.closet.jenihunCard.Count >= 3)
            {
                Singleton<SystemPopup>.Instance.Show("최대 3장까지만 선택할 수 있습니다.");
                return;
            }

            BundlePackage.closet.EquipCard(card);
        }
        else
        {
            BundlePackage.closet.UnEquipCard(card);
        }

        UpdateEquip();
    }
    public void OnSubmitMode(int index)
    {
        BundlePackage.closet.SwitchApplyMode(index);
        UpdateEquip();
    }
}
