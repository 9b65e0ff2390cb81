// Unity stand-in.
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 localPosition;
        internal List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 position
        {
            get
            {
                if (parent == null)
                    return localPosition;
                HorizontalLayoutGroup group = parent.GetComponent<HorizontalLayoutGroup>();
                return parent.position + (group == null ? localPosition : group.Place(this));
            }
        }

        /// <summary>
        /// Keeps localPosition, unlike Unity's SetParent, which by default adjusts it to keep the
        /// world position.
        /// </summary>
        public void SetParent(Transform parent)
        {
            Siblings().Remove(this);
            this.parent = parent;
            Siblings().Add(this);
        }

        public Transform GetChild(int index) => children[index];

        public int GetSiblingIndex() => Siblings().IndexOf(this);

        internal List<Transform> Siblings() => parent == null ? Engine.roots : parent.children;
    }
}
