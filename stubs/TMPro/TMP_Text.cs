// Stand-in for TextMeshPro's TMP_Text.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : MonoBehaviour
    {
        public string text;
    }
}
