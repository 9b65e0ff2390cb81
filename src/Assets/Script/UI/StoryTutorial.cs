/*
 * The static flag is true only while this object is enabled.
 */
using UnityEngine;

public class StoryTutorial : MonoBehaviour
{
    public static bool isShowTutorial;

    void OnEnable()
    {
        isShowTutorial = true;
    }

    void OnDisable()
    {
        isShowTutorial = false;
    }
}
