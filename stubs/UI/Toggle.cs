// Unity stand-in.
namespace UnityEngine.UI
{
    public class Toggle : MonoBehaviour
    {
        /// <summary>
        /// No change event fires.
        /// </summary>
        public bool isOn;
    }
}
