// TextMeshPro stand-in.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : MonoBehaviour
    {
        public string text;
    }
}
