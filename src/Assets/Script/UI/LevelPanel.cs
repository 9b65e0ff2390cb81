/*
 * Writes an integer level as text into the assigned TMP label.
 */
using TMPro;
using UnityEngine;

public class LevelPanel : MonoBehaviour
{
    [SerializeField] private TMP_Text levelText;

    public void Setup(int level)
    {
        levelText.text = level.ToString();
    }
}
