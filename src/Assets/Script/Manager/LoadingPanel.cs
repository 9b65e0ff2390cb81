/*
 * Fills the song loading screen: album art, title, artist, level, the mode badge for the selected
 * chart, and a progress bar with a percentage.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class LoadingPanel : MonoBehaviour
{
    [Header("Loading")]
    [SerializeField] private Image backgroundImage;
    [SerializeField] private TMP_Text titleText;
    [SerializeField] private TMP_Text artistText;
    [SerializeField] private TMP_Text processText;
    [SerializeField] private Slider slider;

    [Header("Level")]
    [SerializeField] private Image normalLevelIcon;
    [SerializeField] private Image minsuLevelIcon;
    [SerializeField] private TMP_Text levelText;


    [Header("Mode Icon")]
    [SerializeField] private LevelPanel levelPanel;
    [SerializeField] private GameObject[] modePanels;

    public void Setup()
    {
        var bundle = BundlePackage.user.selectedBundle;

        //bundle & info
        backgroundImage.sprite = bundle.album;
        titleText.text = bundle.info.title;
        artistText.text = bundle.info.artist;

        levelPanel.Setup(bundle.sheet.level);

        //gameMode
        int modeIndex = (int)bundle.sheet.mode + (BundlePackage.closet.gameMode == GAMEMODE.PLUS ? 4 : 0);
        for (int i = 0; i < modePanels.Length; i++)
        {
            modePanels[i].SetActive(i == modeIndex);
        }
    }

    public void ActiveBackground()
    {
        backgroundImage.gameObject.SetActive(true);
    }

    public void UpdateSlider(float value)
    {
        // For example, 0.456 shows as 46%.
        slider.value = value;
        processText.text = $"{Mathf.RoundToInt(value * 100)}%";
    }
}
