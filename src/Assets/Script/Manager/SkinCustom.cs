/*
 * An icon counts as inside when its position point, rather than its whole area, lies within
 * inRect.
 */
using UnityEngine;
using UnityEngine.UI;

public static class SkinCustom
{
    public static bool IsInside(this RectTransform target, RectTransform inRect)
    {
        return RectTransformUtility.RectangleContainsScreenPoint(inRect, target.position);
    }
}
