// Stand-in for the Unity engine: Canvas, CanvasGroup, CanvasRenderer, RectTransformUtility and the text enums.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    [Flags]
    public enum AdditionalCanvasShaderChannels { None = 0, TexCoord1 = 1, TexCoord2 = 2, TexCoord3 = 4, Normal = 8, Tangent = 16 }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum VerticalWrapMode { Truncate, Overflow }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();
        public static event WillRenderCanvases willRenderCanvases;
        public static event WillRenderCanvases preWillRenderCanvases;

        public RenderMode renderMode { get; set; }
        public bool pixelPerfect { get; set; }
        public bool overridePixelPerfect { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
        public int targetDisplay { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
        public float normalizedSortingGridSize { get; set; } = 0.1f;
        public AdditionalCanvasShaderChannels additionalShaderChannels { get; set; }
        /// <summary>
        /// renderOrder just echoes sortingOrder in this stub, while Unity's renderOrder is the
        /// canvas's read-only position in its overall render sequence.
        /// </summary>
        public int renderOrder { get { return sortingOrder; } }
        public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }

        public bool isRootCanvas
        {
            get
            {
                for (Transform t = transform.parent; t != null; t = t.parent)
                {
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null && c.enabled) return false;
                }
                return true;
            }
        }

        public Canvas rootCanvas
        {
            get
            {
                Canvas root = this;
                for (Transform t = transform.parent; t != null; t = t.parent)
                {
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null && c.enabled) root = c;
                }
                return root;
            }
        }

        // The sorting order in effect: its own when root or overriding, else its parent canvas's.
        internal int effectiveSortingOrder
        {
            get
            {
                if (overrideSorting || isRootCanvas) return sortingOrder;
                for (Transform t = transform.parent; t != null; t = t.parent)
                {
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null && c.enabled) return c.effectiveSortingOrder;
                }
                return sortingOrder;
            }
        }

        // Places a screen-space root canvas as Unity does: an overlay canvas covers the screen in
        // pixels; a camera canvas faces its camera at planeDistance, scaled to fill the view.
        internal void UpdateRootTransform()
        {
            if (renderMode == RenderMode.WorldSpace || !isRootCanvas) return;
            RectTransform rt = transform as RectTransform;
            if (rt == null) return;
            float s = scaleFactor > 0f ? scaleFactor : 1f;
            float w = Screen.width, h = Screen.height;
            rt.anchorMin = Vector2.zero;
            rt.anchorMax = Vector2.zero;
            rt.pivot = new Vector2(0.5f, 0.5f);
            rt.sizeDelta = new Vector2(w / s, h / s);
            Camera cam = worldCamera;
            if (renderMode == RenderMode.ScreenSpaceOverlay || cam == null)
            {
                rt.rotation = Quaternion.identity;
                rt.position = new Vector3(w * 0.5f, h * 0.5f, 0f);
                rt.localScale = new Vector3(s, s, s);
                return;
            }
            float d = planeDistance;
            float worldHeight = cam.orthographic ? 2f * cam.orthographicSize : 2f * d * Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
            float scale = h > 0f ? worldHeight / h * s : 1f;
            rt.rotation = cam.transform.rotation;
            rt.position = cam.transform.position + cam.transform.forward * d;
            rt.localScale = new Vector3(scale, scale, scale);
        }

        public static void ForceUpdateCanvases()
        {
            UnityEngine.UI.CanvasScaler.HandleAll();
            UnityEngine.UI.LayoutRebuilder.RebuildPending();

            if (preWillRenderCanvases != null) preWillRenderCanvases();
            if (willRenderCanvases != null) willRenderCanvases();
        }

        /// <summary>
        /// Both material getters give null in this stub, whereas Unity returns its built-in default
        /// canvas materials.
        /// </summary>
        public static Material GetDefaultCanvasMaterial() { return null; }
        public static Material GetETC1SupportedCanvasMaterial() { return null; }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) { return blocksRaycasts; }
    }

    public sealed class CanvasRenderer : Component
    {
        private Color m_Color = Color.white;
        private float m_Alpha = 1f;
        public bool cull { get; set; }
        public bool cullTransparentMesh { get; set; }
        public bool hasPopInstruction { get; set; }
        public int materialCount { get; set; }
        public int popMaterialCount { get; set; }
        public int absoluteDepth { get { return 0; } }
        public bool hasMoved { get { return false; } }
        public void SetColor(Color color) { m_Color = color; }
        public Color GetColor() { return m_Color; }
        public void SetAlpha(float alpha) { m_Alpha = alpha; }
        public float GetAlpha() { return m_Alpha; }
        /// <summary>
        /// Gives only this renderer's own alpha in this stub; Unity multiplies in the alpha of
        /// enclosing CanvasGroups.
        /// </summary>
        public float GetInheritedAlpha() { return m_Alpha; }
        public void SetMaterial(Material material, int index) { }
        public void SetMaterial(Material material, Texture texture) { }
        public Material GetMaterial() { return null; }
        public Material GetMaterial(int index) { return null; }
        public void SetTexture(Texture texture) { }
        public void SetAlphaTexture(Texture texture) { }
        public void SetMesh(Mesh mesh) { }
        public void Clear() { }
        public void EnableRectClipping(Rect rect) { }
        public void DisableRectClipping() { }
    }

    public static class RectTransformUtility
    {
        // World corners of rect: bottom-left, top-left, top-right, bottom-right.
        private static Vector3[] Corners(RectTransform rect)
        {
            var c = new Vector3[4];
            rect.GetWorldCorners(c);
            return c;
        }

        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = (Vector3)screenPoint;
            if (rect == null) return false;
            // With no camera the stub hands back the screen point unchanged and reports success,
            // whereas Unity casts a ray from the screen point and intersects it with the rect's
            // plane, so a rotated or offset overlay rect can give a different point there.
            if (cam == null) return true;
            Ray ray = cam.ScreenPointToRay(screenPoint);
            Plane plane = new Plane(rect.rotation * Vector3.back, rect.position);
            float enter;
            if (!plane.Raycast(ray, out enter)) return false;
            worldPoint = ray.GetPoint(enter);
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 world;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out world)) return false;
            localPoint = (Vector2)rect.InverseTransformPoint(world);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint)
        {
            return RectangleContainsScreenPoint(rect, screenPoint, null);
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 local;
            if (!ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local)) return false;
            return rect.rect.Contains(local);
        }

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            if (cam == null) return new Vector2(worldPoint.x, worldPoint.y);
            return (Vector2)cam.WorldToScreenPoint(worldPoint);
        }

        public static Ray ScreenPointToRay(Camera cam, Vector2 screenPos)
        {
            if (cam != null) return cam.ScreenPointToRay(screenPos);
            return new Ray(new Vector3(screenPos.x, screenPos.y, -100f), Vector3.forward);
        }

        /// <summary>
        /// Both pixel-adjust helpers return their input unchanged here; Unity snaps to whole pixels
        /// when the canvas is pixel perfect.
        /// </summary>
        public static Vector2 PixelAdjustPoint(Vector2 point, Transform elementTransform, Canvas canvas) { return point; }
        public static Rect PixelAdjustRect(RectTransform rectTransform, Canvas canvas) { return rectTransform.rect; }

        public static Bounds CalculateRelativeRectTransformBounds(Transform root, Transform child)
        {
            RectTransform rt = child as RectTransform;
            if (rt == null) return new Bounds(Vector3.zero, Vector3.zero);
            Vector3[] c = Corners(rt);
            Vector3 min = root.InverseTransformPoint(c[0]), max = min;
            for (int i = 1; i < 4; i++)
            {
                Vector3 p = root.InverseTransformPoint(c[i]);
                min = Vector3.Min(min, p);
                max = Vector3.Max(max, p);
            }
            Bounds b = new Bounds(min, Vector3.zero);
            b.Encapsulate(max);
            return b;
        }

        public static Bounds CalculateRelativeRectTransformBounds(Transform trans) { return CalculateRelativeRectTransformBounds(trans, trans); }
    }
}
