// Unity stand-in.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        /// <summary>
        /// Unity uses Vector2.
        /// </summary>
        public Vector3 sizeDelta;
    }
}
