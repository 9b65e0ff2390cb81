// Unity stand-in.
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        /// <summary>
        /// Treats position as the center and sizeDelta as the size, ignoring pivot, scale and
        /// camera, unlike Unity.
        /// </summary>
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector3 screenPoint)
        {
            Vector3 center = rect.position;
            return System.Math.Abs(screenPoint.x - center.x) <= rect.sizeDelta.x / 2f && System.Math.Abs(screenPoint.y - center.y) <= rect.sizeDelta.y / 2f;
        }
    }
}
