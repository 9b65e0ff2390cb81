/*
 * Sets a note sprite from skin and lane, e.g. RED and lane 2 load note/red_2.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class LongNote : MonoBehaviour
{
    public void SetNote(SKIN_MEMBER skin, int lane)
    {
        GetComponent<Image>().sprite = BundlePackage.resourceBundle.GetIcon("note", $"{skin}_{lane}".ToLower());
    }
}
