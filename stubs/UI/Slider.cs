// Unity stand-in.
namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        /// <summary>
        /// Unclamped, unlike Unity's.
        /// </summary>
        public float value;
    }
}
