/*
 * Shows the press effect object on Press(true) and hides it on Press(false).
 */
using UnityEngine;

public class JudgeLine : MonoBehaviour
{
    [SerializeField] private GameObject pressEffect;

    public void Press(bool isPress)
    {
        pressEffect.SetActive(isPress);
    }
}
