/*
 * Static helpers that set the name, active state, parent, position, rotation, scale, anchors,
 * offsets and size of a RectTransform. Most write a single property, while SetCenterAnchors and
 * SetFullScreenAnchors reset several values in a fixed order.
 */
using UnityEngine;

namespace UI
{
    public static class UIRtfUtil
    {
        public static void SetName(RectTransform rtf, string name)
        {
            if (rtf.name != name)
            {
                rtf.name = name;
            }
        }

        public static void SetActive(RectTransform rtf, bool flag)
        {
            if (flag != rtf.gameObject.activeSelf)
            {
                rtf.gameObject.SetActive(flag);
            }
        }

        public static GameObject FindObject(RectTransform rtf, string path)
        {
            // The path must exist; Find returns null otherwise, and reading gameObject from it
            // throws.
            return rtf.Find(path).gameObject;
        }

        public static void SetParent(RectTransform rtf, GameObject parent)
        {
            // Reparents with worldPositionStays false, so local values are kept.
            rtf.SetParent(parent.transform, false);
        }

        public static void SetPos(RectTransform rtf, float x, float y)
        {
            // World position, with z set to 0.
            rtf.position = new Vector3(x, y);
        }

        public static void SetPosV3(RectTransform rtf, float x, float y, float z)
        {
            rtf.position = new Vector3(x, y, z);
        }

        public static void SetLocalPos(RectTransform rtf, float x, float y)
        {
            rtf.localPosition = new Vector3(x, y);
        }

        public static void SetLocalPosV3(RectTransform rtf, float x, float y, float z)
        {
            rtf.localPosition = new Vector3(x, y, z);
        }

        public static void SetRotation(RectTransform rtf, float x, float y, float z)
        {
            rtf.localEulerAngles = new Vector3(x, y, z);
        }

        public static void SetScale(RectTransform rtf, float x, float y, float z)
        {
            rtf.localScale = new Vector3(x, y, z);
        }

        public static void SetOffsetMax(RectTransform rtf, float x, float y)
        {
            // offsetMax is the upper-right corner measured from the upper-right anchor; offsetMin
            // is the lower-left corner measured from the lower-left anchor.
            rtf.offsetMax = new Vector2(x, y);
        }

        public static void SetOffsetMin(RectTransform rtf, float x, float y)
        {
            rtf.offsetMin = new Vector2(x, y);
        }

        public static void SetSizeDelta(RectTransform rtf, float x, float y)
        {
            rtf.sizeDelta = new Vector2(x, y);
        }

        public static void SetAnchoredPosition(RectTransform rtf, float x, float y)
        {
            rtf.anchoredPosition = new Vector2(x, y);
        }

        public static void SetAnchoredPosition3D(RectTransform rtf, float x, float y, float z)
        {
            rtf.anchoredPosition3D = new Vector3(x, y, z);
        }

        public static void SetAnchorMax(RectTransform rtf, float x, float y)
        {
            rtf.anchorMax = new Vector2(x, y);
        }

        public static void SetAnchorMin(RectTransform rtf, float x, float y)
        {
            rtf.anchorMin = new Vector2(x, y);
        }

        public static void SetHorizontalAnchors(RectTransform rtf, RectTransform.Edge edge, float inset)
        {
            // Pins the rect to the given edge with the given inset and keeps sizeDelta.x as its
            // size along that edge's axis; for example, with Left, inset 10 and width 200, it sits
            // 10 units from the parent's left side and stays 200 wide.
            rtf.SetInsetAndSizeFromParentEdge(edge, inset, rtf.sizeDelta.x);
        }

        public static void SetVerticalAnchors(RectTransform rtf, RectTransform.Edge edge, float inset)
        {
            // Same as SetHorizontalAnchors, but the size passed is sizeDelta.y, whatever edge is
            // given.
            rtf.SetInsetAndSizeFromParentEdge(edge, inset, rtf.sizeDelta.y);
        }

        public static void SetCenterAnchors(RectTransform rtf)
        {
            // Position and offsets are zeroed first, then both anchors are set to the same point,
            // UIUtil.HalfV2.
            rtf.anchoredPosition3D = Vector3.zero;
            rtf.offsetMin = Vector2.zero;
            rtf.offsetMax = Vector2.zero;
            rtf.anchorMin = UIUtil.HalfV2;
            rtf.anchorMax = UIUtil.HalfV2;
        }

        public static void SetFullScreenAnchors(RectTransform rtf)
        {
            // With sizeDelta and position at zero and the anchors spanning 0 to 1, the rect covers
            // its parent exactly, whatever the pivot.
            rtf.anchoredPosition3D = Vector3.zero;
            rtf.sizeDelta = Vector2.zero;
            rtf.offsetMin = Vector2.zero;
            rtf.offsetMax = Vector2.zero;
            rtf.anchorMin = Vector2.zero;
            rtf.anchorMax = Vector2.one;
        }

        public static void SetHorizontalPivot(RectTransform rtf, float size)
        {
            // Sets the width while keeping the current anchors, and the pivot stays in place; with
            // pivot x at 0, going from 100 to 200 grows the rect 100 to the right.
            rtf.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, size);
        }

        public static void SetVerticalPivot(RectTransform rtf, float size)
        {
            rtf.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, size);
        }
    } 
}
