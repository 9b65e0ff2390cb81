/*
 * Shows a preview of the play gear for a chosen skin. SetupGear creates every skin's basement and
 * base once, so that switching skins only changes which instances are active. RANDOM is resolved
 * to a concrete skin before anything is shown, and currentSkinID records the skin on display. The
 * other update methods forward refreshes of notes, character, position and brightness to the
 * basement of the skin on display.
 */
using UnityEngine;

public class GearPreview : MonoBehaviour
{
    [SerializeField] private RectTransform pivotBasement;
    [SerializeField] private RectTransform pivotBase;

    [SerializeField] private LongNote[] previewNotes;

    [Header("bool")]
    [SerializeField] private bool isShowingGear = false;

    private GearBack[] basements;
    private GameObject[] bases;

    public SKIN_MEMBER currentSkinID { get; private set; }

    public void SetupGear()
    {
        // Creation happens only on the first call. The placeholder child under each pivot is
        // destroyed first, and then one basement and one base are created for every skin.
        if (basements == null)
        {
            Destroy(pivotBasement.GetChild(0).gameObject);
            Destroy(pivotBase.GetChild(0).gameObject);

            basements = new GearBack[(int)SKIN_MEMBER.COUNT];
            bases = new GameObject[(int)SKIN_MEMBER.COUNT];
            // Enum values are used directly as array indices, so the values from DEFAULT up to
            // COUNT must fall between 0 and COUNT - 1.
            for (SKIN_MEMBER id = SKIN_MEMBER.DEFAULT; id < SKIN_MEMBER.COUNT; id++)
            {
                basements[(int)id] = Instantiate(BundlePackage.resourceBundle.GetGearBundle(id).gearBasement, pivotBasement);
                bases[(int)id] = Instantiate(BundlePackage.resourceBundle.GetGearBundle(id).gearBase, pivotBase).gameObject;
            }
        }

        OnUpdatePreview(BundlePackage.closet.skinID);
    }

    public void OnUpdatePreview(SKIN_MEMBER skinID)
    {
        if (skinID == SKIN_MEMBER.RANDOM)
        {
            // RANDOM has no gear of its own, so a random owned skin is shown in its place.
            skinID = BundlePackage.closet.GetRandomHaveSkin();
        }

        currentSkinID = skinID;

        // Every skin's gear is hidden, and then only the selected skin's gear is shown.
        for (SKIN_MEMBER id = SKIN_MEMBER.DEFAULT; id < SKIN_MEMBER.COUNT; id++)
        {
            basements[(int)id].gameObject.SetActive(false);
            bases[(int)id].SetActive(false);
        }

        var basement = basements[(int)skinID];
        var gearBase = bases[(int)skinID].GetComponent<GearBase>();

        basement.gameObject.SetActive(true);
        gearBase.gameObject.SetActive(true);

        basement.Setup(isShowingGear);
        OnUpdateCircleNote();

        var jlines = basements[(int)currentSkinID].GetJudgeLines();
        jlines[2].Press(true);
        jlines[3].Press(true);

        for (int i = 0; i < previewNotes.Length; i++)
        {
            previewNotes[i].SetNote(skinID, i);
        }
    }

    public void OnUpdateCircleNote()
    {
        for (int i = 0; i < previewNotes.Length; i++)
        {
            previewNotes[i].SetNote(currentSkinID, i);
        }

        basements[(int)currentSkinID].OnUpdateJudgeBar(currentSkinID);
    }

    public void OnUpdateCharacterShowCloset()
    {
        // Applies to whichever basement is active, rather than to the basement for currentSkinID.
        LinqFinder.Finder(basements, basement => basement.gameObject.activeSelf).OnUpdateCharacter();
    }

    public void OnUpdateCharacterShowOption(SKIN_MEMBER skin)
    {
        if (skin == SKIN_MEMBER.RANDOM)
        {
            // RANDOM is resolved through Closet.randomSkinID here, not by a new random pick as in
            // OnUpdatePreview.
            skin = Closet.randomSkinID;
        }

        basements[(int)skin].OnUpdateCharacter();
    }

    public void OnUpdatePreviewPosition()
    {
        var rect = GetComponent<RectTransform>();
        // Only x comes from the settings. The current y is kept, and z is reset to 0.
        BundlePackage.setting.GetGearPosition(out float x);
        rect.localPosition = new Vector3(x, rect.localPosition.y, 0f);

        basements[(int)currentSkinID].OnUpdateCharacter();
    }

    public void OnUpdateGearBrightness()
    {
        basements[(int)currentSkinID].OnUpdateGearBrightness();
    }
}
