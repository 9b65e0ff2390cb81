/*
 * Drives one gear's backdrop. Setup shows or hides the gear image, then applies the character
 * visibility and brightness from BundlePackage.setting. OnUpdateJudgeBar loads the judge bar
 * sprite per skin, e.g. judge/red.
 */
using UnityEngine;
using UnityEngine.UI;

public class GearBack : MonoBehaviour
{
    [SerializeField] private Image gearImage;
    [SerializeField] private Image judgeBar;
    [SerializeField] private GameObject character;
    [SerializeField] private JudgeLine[] judgeLines;

    public void Setup(bool isShowingGear)
    {
        gearImage.gameObject.SetActive(isShowingGear);
        OnUpdateCharacter();
        OnUpdateGearBrightness();
    }

    public JudgeLine[] GetJudgeLines()
    {
        return judgeLines;
    }

    public void OnUpdateJudgeBar(SKIN_MEMBER skin)
    {
        judgeBar.sprite = BundlePackage.resourceBundle.GetIcon("judge", skin.ToString().ToLower());
    }

    public void OnUpdateCharacter()
    {
        character.SetActive(BundlePackage.setting.isShowCharacter);
    }

    public void OnUpdateGearBrightness()
    {
        // A gearBrightness of 7 gives 0.7, a grey tint, and 10 gives white.
        float brightness = BundlePackage.setting.gearBrightness / 10f;
        gearImage.color = new Color(brightness, brightness, brightness);
    }
}
