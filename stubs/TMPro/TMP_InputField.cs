// Stand-in for TextMeshPro's TMP_InputField: the text typed into it.
using UnityEngine;

namespace TMPro
{
    public class TMP_InputField : MonoBehaviour
    {
        public string text;
    }
}
