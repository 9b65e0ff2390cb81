// Unity stand-in.
namespace UnityEngine.UI
{
    public class HorizontalLayoutGroup : MonoBehaviour
    {
        public float spacing;

        internal Vector3 Place(Transform child)
        {
            float x = 0f;
            // No padding or alignment, unlike Unity.
            for (int i = 0; i < child.GetSiblingIndex(); i++)
                x += ((RectTransform)transform.GetChild(i)).sizeDelta.x + spacing;
            return new Vector3(x, 0f, 0f);
        }
    }
}
