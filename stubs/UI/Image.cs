// Unity stand-in.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }
}
