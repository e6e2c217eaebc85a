/*
 * When useAuto is on and this RectTransform grows taller than its grandparent's, the anchored y is
 * set to the overflow so the content shifts by that amount.
 */
using UnityEngine;

namespace component
{
    public class AutoScroll : MonoBehaviour
    {
        private RectTransform rect;
        private RectTransform ppRect;
        public bool useAuto;

        void Awake()
        {
            rect = gameObject.GetComponent<RectTransform>();
            // Awake requires this object to have a parent that itself has a parent.
            ppRect = transform.parent.parent.gameObject.GetComponent<RectTransform>();
        }

        void OnRectTransformDimensionsChange()
        {
            if (useAuto)
            {
                if (rect.sizeDelta.y > ppRect.sizeDelta.y)
                {
                    // Example: a content height of 800 inside a grandparent of 500 gives an
                    // anchored y of 300.
                    rect.anchoredPosition = new Vector2(rect.anchoredPosition.x, rect.sizeDelta.y - ppRect.sizeDelta.y);
                }
            }
        }
    }
}
