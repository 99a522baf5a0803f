// Stand-in for the Unity engine: uGUI auto layout (layout groups, LayoutElement, ContentSizeFitter,
// AspectRatioFitter, CanvasScaler, LayoutRebuilder, LayoutUtility). Sizes and positions are computed.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface ILayoutController { void SetLayoutHorizontal(); void SetLayoutVertical(); }
    public interface ILayoutGroup : ILayoutController { }
    public interface ILayoutSelfController : ILayoutController { }
    public interface ILayoutIgnorer { bool ignoreLayout { get; } }

    internal static class RectLayout
    {
        public static float Get(Vector2 v, int axis) { return axis == 0 ? v.x : v.y; }
        public static Vector2 Set(Vector2 v, int axis, float value) { if (axis == 0) v.x = value; else v.y = value; return v; }

        // RectTransform.SetSizeWithCurrentAnchors for one axis.
        public static void SetSize(RectTransform rect, int axis, float size)
        {
            RectTransform parent = rect.parent as RectTransform;
            float parentSize = parent != null ? Get(parent.rect.size, axis) : 0f;
            float anchorSpan = Get(rect.anchorMax, axis) - Get(rect.anchorMin, axis);
            rect.sizeDelta = Set(rect.sizeDelta, axis, size - parentSize * anchorSpan);
        }

        // RectTransform.SetInsetAndSizeFromParentEdge(Left/Top, pos, size).
        public static void SetInset(RectTransform rect, int axis, float inset, float size)
        {
            float anchor = axis == 0 ? 0f : 1f;
            rect.anchorMin = Set(rect.anchorMin, axis, anchor);
            rect.anchorMax = Set(rect.anchorMax, axis, anchor);
            rect.sizeDelta = Set(rect.sizeDelta, axis, size);
            float pivot = Get(rect.pivot, axis);
            float p = axis == 0 ? inset + size * pivot : -inset - size * (1f - pivot);
            rect.anchoredPosition = Set(rect.anchoredPosition, axis, p);
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class LayoutElement : UIBehaviour, ILayoutElement, ILayoutIgnorer
    {
        private bool m_ignoreLayout;
        public virtual bool ignoreLayout { get { return m_ignoreLayout; } set { m_ignoreLayout = value; SetDirty(); } }
        private float m_minWidth = -1f;
        public virtual float minWidth { get { return m_minWidth; } set { m_minWidth = value; SetDirty(); } }
        private float m_minHeight = -1f;
        public virtual float minHeight { get { return m_minHeight; } set { m_minHeight = value; SetDirty(); } }
        private float m_preferredWidth = -1f;
        public virtual float preferredWidth { get { return m_preferredWidth; } set { m_preferredWidth = value; SetDirty(); } }
        private float m_preferredHeight = -1f;
        public virtual float preferredHeight { get { return m_preferredHeight; } set { m_preferredHeight = value; SetDirty(); } }
        private float m_flexibleWidth = -1f;
        public virtual float flexibleWidth { get { return m_flexibleWidth; } set { m_flexibleWidth = value; SetDirty(); } }
        private float m_flexibleHeight = -1f;
        public virtual float flexibleHeight { get { return m_flexibleHeight; } set { m_flexibleHeight = value; SetDirty(); } }
        private int m_layoutPriority = 1;
        public virtual int layoutPriority { get { return m_layoutPriority; } set { m_layoutPriority = value; SetDirty(); } }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        protected override void OnEnable() { base.OnEnable(); SetDirty(); }
        protected override void OnDisable() { SetDirty(); base.OnDisable(); }
        protected void SetDirty()
        {
            if (!isActiveAndEnabled) return;
            RectTransform rt = GetComponent<RectTransform>();
            // The element's parent group lays it out again.
            LayoutRebuilder.MarkLayoutForRebuild(rt != null && rt.parent is RectTransform ? (RectTransform)rt.parent : rt);
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutGroup
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();
        [SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;
        private Vector2 m_TotalMin, m_TotalPreferred, m_TotalFlexible;
        private readonly List<RectTransform> m_RectChildren = new List<RectTransform>();

        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; SetDirty(); } }
        public TextAnchor childAlignment { get { return m_ChildAlignment; } set { m_ChildAlignment = value; SetDirty(); } }
        protected override void OnEnable() { base.OnEnable(); SetDirty(); }
        protected override void OnDisable() { SetDirty(); base.OnDisable(); }
        protected RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
        protected List<RectTransform> rectChildren { get { return m_RectChildren; } }

        public virtual void CalculateLayoutInputHorizontal()
        {
            m_RectChildren.Clear();
            Transform t = transform;
            for (int i = 0; i < t.childCount; i++)
            {
                RectTransform rect = t.GetChild(i) as RectTransform;
                if (rect == null || !rect.gameObject.activeInHierarchy) continue;
                bool ignore = false;
                foreach (ILayoutIgnorer ig in rect.GetComponents<ILayoutIgnorer>())
                {
                    Behaviour b = ig as Behaviour;
                    if (ig.ignoreLayout && (b == null || b.isActiveAndEnabled)) { ignore = true; break; }
                }
                if (!ignore) m_RectChildren.Add(rect);
            }
        }
        public abstract void CalculateLayoutInputVertical();
        public virtual float minWidth { get { return GetTotalMinSize(0); } }
        public virtual float preferredWidth { get { return GetTotalPreferredSize(0); } }
        public virtual float flexibleWidth { get { return GetTotalFlexibleSize(0); } }
        public virtual float minHeight { get { return GetTotalMinSize(1); } }
        public virtual float preferredHeight { get { return GetTotalPreferredSize(1); } }
        public virtual float flexibleHeight { get { return GetTotalFlexibleSize(1); } }
        public virtual int layoutPriority { get { return 0; } }
        public abstract void SetLayoutHorizontal();
        public abstract void SetLayoutVertical();

        protected float GetTotalMinSize(int axis) { return RectLayout.Get(m_TotalMin, axis); }
        protected float GetTotalPreferredSize(int axis) { return RectLayout.Get(m_TotalPreferred, axis); }
        protected float GetTotalFlexibleSize(int axis) { return RectLayout.Get(m_TotalFlexible, axis); }

        protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
        {
            m_TotalMin = RectLayout.Set(m_TotalMin, axis, totalMin);
            m_TotalPreferred = RectLayout.Set(m_TotalPreferred, axis, totalPreferred);
            m_TotalFlexible = RectLayout.Set(m_TotalFlexible, axis, totalFlexible);
        }

        protected float GetAlignmentOnAxis(int axis)
        {
            return axis == 0 ? ((int)childAlignment % 3) * 0.5f : ((int)childAlignment / 3) * 0.5f;
        }

        protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
        {
            float required = requiredSpaceWithoutPadding + (axis == 0 ? padding.horizontal : padding.vertical);
            float available = RectLayout.Get(rectTransform.rect.size, axis);
            return (axis == 0 ? padding.left : padding.top) + (available - required) * GetAlignmentOnAxis(axis);
        }

        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos)
        {
            if (rect == null) return;
            SetChildAlongAxisWithScale(rect, axis, pos, 1f);
        }
        /// <summary>
        /// The scaleFactor argument is ignored in this stub: the child is placed at pos with its
        /// unscaled sizeDelta size. Unity's LayoutGroup multiplies the child's size by the scale
        /// factor when it works out the position.
        /// </summary>
        protected void SetChildAlongAxisWithScale(RectTransform rect, int axis, float pos, float scaleFactor)
        {
            if (rect == null) return;
            RectLayout.SetInset(rect, axis, pos, RectLayout.Get(rect.sizeDelta, axis));
        }
        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size)
        {
            if (rect == null) return;
            RectLayout.SetInset(rect, axis, pos, size);
        }
        /// <summary>
        /// The scaleFactor argument is ignored here too, so pos and size are applied as if the
        /// scale were 1. Unity scales the size by it when it positions the child.
        /// </summary>
        protected void SetChildAlongAxisWithScale(RectTransform rect, int axis, float pos, float size, float scaleFactor)
        {
            if (rect == null) return;
            RectLayout.SetInset(rect, axis, pos, size);
        }
        protected void SetDirty() { if (isActiveAndEnabled) LayoutRebuilder.MarkLayoutForRebuild(rectTransform); }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        private float m_spacing;
        public float spacing { get { return m_spacing; } set { m_spacing = value; SetDirty(); } }
        private bool m_childForceExpandWidth = true;
        public bool childForceExpandWidth { get { return m_childForceExpandWidth; } set { m_childForceExpandWidth = value; SetDirty(); } }
        private bool m_childForceExpandHeight = true;
        public bool childForceExpandHeight { get { return m_childForceExpandHeight; } set { m_childForceExpandHeight = value; SetDirty(); } }
        private bool m_childControlWidth = true;
        public bool childControlWidth { get { return m_childControlWidth; } set { m_childControlWidth = value; SetDirty(); } }
        private bool m_childControlHeight = true;
        public bool childControlHeight { get { return m_childControlHeight; } set { m_childControlHeight = value; SetDirty(); } }
        /// <summary>
        /// childScaleWidth and childScaleHeight are stored and mark the layout dirty, but
        /// GetChildSizes and SetChildrenAlongAxis never read them. In this stub a child's
        /// localScale therefore never enters the sizes or positions. Unity multiplies child sizes
        /// by the child's scale when these flags are set.
        /// </summary>
        private bool m_childScaleWidth;
        public bool childScaleWidth { get { return m_childScaleWidth; } set { m_childScaleWidth = value; SetDirty(); } }
        private bool m_childScaleHeight;
        public bool childScaleHeight { get { return m_childScaleHeight; } set { m_childScaleHeight = value; SetDirty(); } }
        private bool m_reverseArrangement;
        public bool reverseArrangement { get { return m_reverseArrangement; } set { m_reverseArrangement = value; SetDirty(); } }

        private void GetChildSizes(RectTransform child, int axis, bool controlSize, bool childForceExpand, out float min, out float preferred, out float flexible)
        {
            if (!controlSize)
            {
                min = RectLayout.Get(child.sizeDelta, axis);
                preferred = min;
                flexible = 0f;
            }
            else
            {
                min = LayoutUtility.GetMinSize(child, axis);
                preferred = LayoutUtility.GetPreferredSize(child, axis);
                flexible = LayoutUtility.GetFlexibleSize(child, axis);
            }
            if (childForceExpand) flexible = Mathf.Max(flexible, 1f);
        }

        protected void CalcAlongAxis(int axis, bool isVertical)
        {
            float combinedPadding = axis == 0 ? padding.horizontal : padding.vertical;
            bool controlSize = axis == 0 ? childControlWidth : childControlHeight;
            bool childForceExpandSize = axis == 0 ? childForceExpandWidth : childForceExpandHeight;
            float totalMin = combinedPadding, totalPreferred = combinedPadding, totalFlexible = 0f;
            bool alongOtherAxis = isVertical ^ (axis == 1);
            int count = rectChildren.Count;
            for (int i = 0; i < count; i++)
            {
                float min, preferred, flexible;
                GetChildSizes(rectChildren[i], axis, controlSize, childForceExpandSize, out min, out preferred, out flexible);
                if (alongOtherAxis)
                {
                    totalMin = Mathf.Max(min + combinedPadding, totalMin);
                    totalPreferred = Mathf.Max(preferred + combinedPadding, totalPreferred);
                    totalFlexible = Mathf.Max(flexible, totalFlexible);
                }
                else
                {
                    totalMin += min + spacing;
                    totalPreferred += preferred + spacing;
                    totalFlexible += flexible;
                }
            }
            if (!alongOtherAxis && count > 0)
            {
                totalMin -= spacing;
                totalPreferred -= spacing;
            }
            totalPreferred = Mathf.Max(totalMin, totalPreferred);
            SetLayoutInputForAxis(totalMin, totalPreferred, totalFlexible, axis);
        }

        protected void SetChildrenAlongAxis(int axis, bool isVertical)
        {
            float size = RectLayout.Get(rectTransform.rect.size, axis);
            bool controlSize = axis == 0 ? childControlWidth : childControlHeight;
            bool childForceExpandSize = axis == 0 ? childForceExpandWidth : childForceExpandHeight;
            float alignmentOnAxis = GetAlignmentOnAxis(axis);
            bool alongOtherAxis = isVertical ^ (axis == 1);
            int count = rectChildren.Count;
            if (alongOtherAxis)
            {
                float innerSize = size - (axis == 0 ? padding.horizontal : padding.vertical);
                for (int i = 0; i < count; i++)
                {
                    RectTransform child = rectChildren[i];
                    float min, preferred, flexible;
                    GetChildSizes(child, axis, controlSize, childForceExpandSize, out min, out preferred, out flexible);
                    float requiredSpace = Mathf.Clamp(innerSize, min, flexible > 0 ? size : preferred);
                    float startOffset = GetStartOffset(axis, requiredSpace);
                    if (controlSize) SetChildAlongAxis(child, axis, startOffset, requiredSpace);
                    else
                    {
                        float offsetInCell = (requiredSpace - RectLayout.Get(child.sizeDelta, axis)) * alignmentOnAxis;
                        SetChildAlongAxis(child, axis, startOffset + offsetInCell);
                    }
                }
            }
            else
            {
                float pos = axis == 0 ? padding.left : padding.top;
                float itemFlexibleMultiplier = 0f;
                float surplus = size - GetTotalPreferredSize(axis);
                if (surplus > 0f)
                {
                    if (GetTotalFlexibleSize(axis) == 0f)
                        pos = GetStartOffset(axis, GetTotalPreferredSize(axis) - (axis == 0 ? padding.horizontal : padding.vertical));
                    else if (GetTotalFlexibleSize(axis) > 0f)
                        itemFlexibleMultiplier = surplus / GetTotalFlexibleSize(axis);
                }
                float minMaxLerp = 0f;
                if (GetTotalMinSize(axis) != GetTotalPreferredSize(axis))
                    minMaxLerp = Mathf.Clamp01((size - GetTotalMinSize(axis)) / (GetTotalPreferredSize(axis) - GetTotalMinSize(axis)));
                for (int k = 0; k < count; k++)
                {
                    RectTransform child = rectChildren[reverseArrangement ? count - 1 - k : k];
                    float min, preferred, flexible;
                    GetChildSizes(child, axis, controlSize, childForceExpandSize, out min, out preferred, out flexible);
                    float childSize = Mathf.Lerp(min, preferred, minMaxLerp) + flexible * itemFlexibleMultiplier;
                    if (controlSize) SetChildAlongAxis(child, axis, pos, childSize);
                    else
                    {
                        float offsetInCell = (childSize - RectLayout.Get(child.sizeDelta, axis)) * alignmentOnAxis;
                        SetChildAlongAxis(child, axis, pos + offsetInCell);
                    }
                    pos += childSize + spacing;
                }
            }
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void CalculateLayoutInputHorizontal() { base.CalculateLayoutInputHorizontal(); CalcAlongAxis(0, false); }
        public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, false); }
        // The inputs are recomputed first, so a direct call (as the project makes) lays out fresh sizes.
        public override void SetLayoutHorizontal() { CalculateLayoutInputHorizontal(); SetChildrenAlongAxis(0, false); }
        public override void SetLayoutVertical() { if (rectChildren.Count == 0) base.CalculateLayoutInputHorizontal(); CalculateLayoutInputVertical(); SetChildrenAlongAxis(1, false); }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void CalculateLayoutInputHorizontal() { base.CalculateLayoutInputHorizontal(); CalcAlongAxis(0, true); }
        public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, true); }
        public override void SetLayoutHorizontal() { CalculateLayoutInputHorizontal(); SetChildrenAlongAxis(0, true); }
        public override void SetLayoutVertical() { if (rectChildren.Count == 0) base.CalculateLayoutInputHorizontal(); CalculateLayoutInputVertical(); SetChildrenAlongAxis(1, true); }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft, UpperRight, LowerLeft, LowerRight }
        public enum Axis { Horizontal, Vertical }
        public enum Constraint { Flexible, FixedColumnCount, FixedRowCount }

        private Corner m_startCorner;
        public Corner startCorner { get { return m_startCorner; } set { m_startCorner = value; SetDirty(); } }
        private Axis m_startAxis;
        public Axis startAxis { get { return m_startAxis; } set { m_startAxis = value; SetDirty(); } }
        private Vector2 m_cellSize = new Vector2(100f, 100f);
        public Vector2 cellSize { get { return m_cellSize; } set { m_cellSize = value; SetDirty(); } }
        private Vector2 m_spacing;
        public Vector2 spacing { get { return m_spacing; } set { m_spacing = value; SetDirty(); } }
        private Constraint m_constraint;
        public Constraint constraint { get { return m_constraint; } set { m_constraint = value; SetDirty(); } }
        private int m_constraintCount = 2;
        public int constraintCount { get { return m_constraintCount; } set { m_constraintCount = value; SetDirty(); } }

        private int Columns()
        {
            int n = rectChildren.Count;
            if (constraint == Constraint.FixedColumnCount) return Math.Max(1, constraintCount);
            if (constraint == Constraint.FixedRowCount) return Math.Max(1, (n + constraintCount - 1) / Math.Max(1, constraintCount));
            float width = rectTransform.rect.size.x;
            return Math.Max(1, Mathf.FloorToInt((width - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
        }

        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            // In this stub a Flexible constraint gives one column for both the min and the
            // preferred width. Unity keeps one column for the min width but takes
            // ceil(sqrt(childCount)) columns for the preferred width. For 9 children Unity's
            // preferred width spans 3 cells, while here it spans 1, so a ContentSizeFitter set to
            // PreferredSize sizes a Flexible grid narrower than Unity does.
            int cols = constraint == Constraint.Flexible ? 1 : Columns();
            float w = padding.horizontal + (cellSize.x + spacing.x) * cols - spacing.x;
            SetLayoutInputForAxis(w, w, -1f, 0);
        }

        public override void CalculateLayoutInputVertical()
        {
            int cols = Columns();
            int rows = (rectChildren.Count + cols - 1) / cols;
            float h = padding.vertical + (cellSize.y + spacing.y) * rows - spacing.y;
            SetLayoutInputForAxis(h, h, -1f, 1);
        }

        public override void SetLayoutHorizontal() { CalculateLayoutInputHorizontal(); SetCells(0); }
        public override void SetLayoutVertical() { CalculateLayoutInputVertical(); SetCells(1); }

        private void SetCells(int axis)
        {
            int cols = Columns();
            int n = rectChildren.Count;
            int rows = Math.Max(1, (n + cols - 1) / cols);
            if (startAxis == Axis.Vertical) { int r = Math.Min(rows, n); cols = Math.Max(1, (n + Math.Max(1, r) - 1) / Math.Max(1, r)); rows = r; }
            int cornerX = (int)startCorner % 2, cornerY = (int)startCorner / 2;
            int actualCols = Math.Min(cols, Math.Max(1, n));
            int actualRows = Math.Max(1, (n + actualCols - 1) / actualCols);
            Vector2 required = new Vector2(actualCols * cellSize.x + (actualCols - 1) * spacing.x, actualRows * cellSize.y + (actualRows - 1) * spacing.y);
            float start = GetStartOffset(axis, RectLayout.Get(required, axis));
            for (int i = 0; i < n; i++)
            {
                int x, y;
                if (startAxis == Axis.Horizontal) { x = i % actualCols; y = i / actualCols; }
                else { x = i / actualRows; y = i % actualRows; }
                if (cornerX == 1) x = actualCols - 1 - x;
                if (cornerY == 1) y = actualRows - 1 - y;
                if (axis == 0) SetChildAlongAxis(rectChildren[i], 0, start + (cellSize.x + spacing.x) * x, cellSize.x);
                else SetChildAlongAxis(rectChildren[i], 1, start + (cellSize.y + spacing.y) * y, cellSize.y);
            }
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class ContentSizeFitter : UIBehaviour, ILayoutSelfController
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }
        private FitMode m_HorizontalFit, m_VerticalFit;
        public FitMode horizontalFit { get { return m_HorizontalFit; } set { m_HorizontalFit = value; SetDirty(); } }
        public FitMode verticalFit { get { return m_VerticalFit; } set { m_VerticalFit = value; SetDirty(); } }
        protected override void OnEnable() { base.OnEnable(); SetDirty(); }
        protected override void OnDisable() { SetDirty(); base.OnDisable(); }
        protected void SetDirty() { if (isActiveAndEnabled) LayoutRebuilder.MarkLayoutForRebuild(GetComponent<RectTransform>()); }

        private void HandleSelfFittingAlongAxis(int axis)
        {
            FitMode fit = axis == 0 ? horizontalFit : verticalFit;
            if (fit == FitMode.Unconstrained) return;
            RectTransform rect = GetComponent<RectTransform>();
            if (axis == 0) foreach (ILayoutElement e in GetComponents<ILayoutElement>()) e.CalculateLayoutInputHorizontal();
            else foreach (ILayoutElement e in GetComponents<ILayoutElement>()) e.CalculateLayoutInputVertical();
            float size = fit == FitMode.MinSize ? LayoutUtility.GetMinSize(rect, axis) : LayoutUtility.GetPreferredSize(rect, axis);
            RectLayout.SetSize(rect, axis, size);
        }

        public virtual void SetLayoutHorizontal() { HandleSelfFittingAlongAxis(0); }
        public virtual void SetLayoutVertical() { HandleSelfFittingAlongAxis(1); }
    }

    [RequireComponent(typeof(RectTransform))]
    public class AspectRatioFitter : UIBehaviour, ILayoutSelfController
    {
        public enum AspectMode { None, WidthControlsHeight, HeightControlsWidth, FitInParent, EnvelopeParent }
        /// <summary>
        /// Setting aspectMode or aspectRatio here only stores the value and marks nothing dirty.
        /// </summary>
        public AspectMode aspectMode { get; set; }
        public float aspectRatio { get; set; } = 1f;
        /// <summary>
        /// Both layout methods have empty bodies in this stub, so the RectTransform is never
        /// resized for any aspect mode. Unity's AspectRatioFitter drives the width, the height or
        /// both from aspectRatio (or from the parent rect for FitInParent and EnvelopeParent).
        /// </summary>
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
        /// <summary>
        /// This returns true without checking the object, unlike Unity, which reports false in some
        /// setups.
        /// </summary>
        public bool IsComponentValidOnObject() { return true; }
        public bool IsAspectModeValid() { return true; }
    }

    // Sets the canvas scale factor from the screen size, and sizes the root canvas rect to match.
    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
        public enum Unit { Centimeters, Millimeters, Inches, Points, Picas }

        public ScaleMode uiScaleMode { get; set; }
        public float referencePixelsPerUnit { get; set; } = 100f;
        public float scaleFactor { get; set; } = 1f;
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
        public ScreenMatchMode screenMatchMode { get; set; }
        public float matchWidthOrHeight { get; set; }
        public Unit physicalUnit { get; set; } = Unit.Points;
        public float fallbackScreenDPI { get; set; } = 96f;
        public float defaultSpriteDPI { get; set; } = 96f;
        /// <summary>
        /// dynamicPixelsPerUnit is stored but never read, because Handle returns before reaching
        /// any world-space handling. Unity applies it to world-space canvases.
        /// </summary>
        public float dynamicPixelsPerUnit { get; set; } = 1f;

        private static readonly List<CanvasScaler> s_Enabled = new List<CanvasScaler>();
        internal static void HandleAll() { foreach (CanvasScaler c in s_Enabled.ToArray()) c.Handle(); }

        protected override void OnEnable() { base.OnEnable(); if (!s_Enabled.Contains(this)) s_Enabled.Add(this); Handle(); }
        /// <summary>
        /// In this stub the canvas keeps its last scale factor and reference pixels per unit after
        /// the scaler is disabled. Unity's CanvasScaler resets them to 1 and 100 when it is
        /// disabled.
        /// </summary>
        protected override void OnDisable() { s_Enabled.Remove(this); base.OnDisable(); }
        protected virtual void Update() { Handle(); }

        // The scale factor Unity's CanvasScaler would choose for the current screen size.
        internal float ComputeScaleFactor()
        {
            Vector2 screen = new Vector2(Screen.width, Screen.height);
            switch (uiScaleMode)
            {
                case ScaleMode.ScaleWithScreenSize:
                    if (referenceResolution.x <= 0f || referenceResolution.y <= 0f || screen.x <= 0f || screen.y <= 0f) return 1f;
                    switch (screenMatchMode)
                    {
                        case ScreenMatchMode.Expand: return Mathf.Min(screen.x / referenceResolution.x, screen.y / referenceResolution.y);
                        case ScreenMatchMode.Shrink: return Mathf.Max(screen.x / referenceResolution.x, screen.y / referenceResolution.y);
                        default:
                            float logW = Mathf.Log(screen.x / referenceResolution.x, 2f);
                            float logH = Mathf.Log(screen.y / referenceResolution.y, 2f);
                            return Mathf.Pow(2f, Mathf.Lerp(logW, logH, matchWidthOrHeight));
                    }
                case ScaleMode.ConstantPhysicalSize:
                    // This stub always divides by 72, whatever physicalUnit is set to. Unity
                    // divides by the DPI of the chosen unit and so gives a different factor for
                    // Centimeters, Millimeters, Inches or Picas. Unity also sets
                    // referencePixelsPerUnit to referencePixelsPerUnit times that DPI divided by
                    // defaultSpriteDPI, whereas Handle here copies referencePixelsPerUnit as is
                    // for every mode.
                    return Screen.dpi > 0 ? Screen.dpi / 72f : fallbackScreenDPI / 72f;
                default:
                    return scaleFactor;
            }
        }

        // Sets the canvas scale factor, then places and sizes the root canvas for it.
        protected virtual void Handle()
        {
            Canvas canvas = GetComponent<Canvas>();
            if (canvas == null || !canvas.isRootCanvas) return;
            canvas.scaleFactor = ComputeScaleFactor();
            canvas.referencePixelsPerUnit = referencePixelsPerUnit;
            canvas.UpdateRootTransform();
        }
    }

    public static class LayoutUtility
    {
        public static float GetMinSize(RectTransform rect, int axis) { return axis == 0 ? GetMinWidth(rect) : GetMinHeight(rect); }
        public static float GetPreferredSize(RectTransform rect, int axis) { return axis == 0 ? GetPreferredWidth(rect) : GetPreferredHeight(rect); }
        public static float GetFlexibleSize(RectTransform rect, int axis) { return axis == 0 ? GetFlexibleWidth(rect) : GetFlexibleHeight(rect); }
        public static float GetMinWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.minWidth, 0f); }
        public static float GetPreferredWidth(RectTransform rect) { return Mathf.Max(GetLayoutProperty(rect, e => e.minWidth, 0f), GetLayoutProperty(rect, e => e.preferredWidth, 0f)); }
        public static float GetFlexibleWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleWidth, 0f); }
        public static float GetMinHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.minHeight, 0f); }
        public static float GetPreferredHeight(RectTransform rect) { return Mathf.Max(GetLayoutProperty(rect, e => e.minHeight, 0f), GetLayoutProperty(rect, e => e.preferredHeight, 0f)); }
        public static float GetFlexibleHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleHeight, 0f); }

        public static float GetLayoutProperty(RectTransform rect, Func<ILayoutElement, float> property, float defaultValue)
        {
            ILayoutElement dummy;
            return GetLayoutProperty(rect, property, defaultValue, out dummy);
        }

        // The highest-priority element's non-negative value wins; ties take the largest.
        public static float GetLayoutProperty(RectTransform rect, Func<ILayoutElement, float> property, float defaultValue, out ILayoutElement source)
        {
            source = null;
            if (rect == null) return 0f;
            float min = defaultValue;
            int maxPriority = int.MinValue;
            foreach (ILayoutElement e in rect.GetComponents<ILayoutElement>())
            {
                Behaviour b = e as Behaviour;
                if (b != null && !b.isActiveAndEnabled) continue;
                int priority = e.layoutPriority;
                if (priority < maxPriority) continue;
                float prop = property(e);
                if (prop < 0f) continue;
                if (priority > maxPriority) { min = prop; maxPriority = priority; source = e; }
                else if (prop > min) { min = prop; source = e; }
            }
            return min;
        }
    }

    public class LayoutRebuilder
    {
        private static readonly List<RectTransform> s_Pending = new List<RectTransform>();
        private static bool s_Rebuilding;

        // Calculates the layout inputs bottom-up, then lets the controllers set sizes top-down,
        // horizontal first, then vertical, as Unity's rebuild does.
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            if (layoutRoot == null) return;
            bool outer = !s_Rebuilding;
            s_Rebuilding = true;
            try
            {
                Calculate(layoutRoot, true);
                Control(layoutRoot, true);
                Calculate(layoutRoot, false);
                Control(layoutRoot, false);
            }
            finally { if (outer) s_Rebuilding = false; }
        }

        // Queues the topmost layout root above rect for the end-of-frame layout pass.
        public static void MarkLayoutForRebuild(RectTransform rect)
        {
            if (rect == null || s_Rebuilding || !rect.gameObject.activeInHierarchy) return;
            RectTransform root = rect;
            while (true)
            {
                RectTransform parent = root.parent as RectTransform;
                if (parent == null || !HasEnabled<ILayoutGroup>(parent)) break;
                root = parent;
            }
            if (root == rect && !HasEnabled<ILayoutController>(root)) return;
            if (!s_Pending.Contains(root)) s_Pending.Add(root);
            CanvasUpdateDriver.Ensure();
        }

        // Runs the queued layout rebuilds (each frame after LateUpdate, and on ForceUpdateCanvases).
        internal static void RebuildPending()
        {
            if (s_Pending.Count == 0) return;
            RectTransform[] roots = s_Pending.ToArray();
            s_Pending.Clear();
            foreach (RectTransform r in roots)
                if (r != null && r.gameObject.activeInHierarchy) ForceRebuildLayoutImmediate(r);
        }

        private static bool HasEnabled<T>(RectTransform rect)
        {
            foreach (T c in rect.GetComponents<T>())
            {
                Behaviour b = c as Behaviour;
                if (b == null || b.isActiveAndEnabled) return true;
            }
            return false;
        }

        private static void Calculate(RectTransform rect, bool horizontal)
        {
            if (rect == null || !rect.gameObject.activeInHierarchy) return;
            for (int i = 0; i < rect.childCount; i++) Calculate(rect.GetChild(i) as RectTransform, horizontal);
            foreach (ILayoutElement e in rect.GetComponents<ILayoutElement>())
            {
                Behaviour b = e as Behaviour;
                if (b != null && !b.isActiveAndEnabled) continue;
                if (horizontal) e.CalculateLayoutInputHorizontal(); else e.CalculateLayoutInputVertical();
            }
        }

        private static void Control(RectTransform rect, bool horizontal)
        {
            if (rect == null || !rect.gameObject.activeInHierarchy) return;
            var controllers = new List<ILayoutController>();
            foreach (ILayoutController c in rect.GetComponents<ILayoutController>())
            {
                Behaviour b = c as Behaviour;
                if (b != null && !b.isActiveAndEnabled) continue;
                controllers.Add(c);
            }
            // Self controllers first, then the group that positions the children.
            foreach (ILayoutController c in controllers) if (c is ILayoutSelfController) { if (horizontal) c.SetLayoutHorizontal(); else c.SetLayoutVertical(); }
            foreach (ILayoutController c in controllers) if (!(c is ILayoutSelfController)) { if (horizontal) c.SetLayoutHorizontal(); else c.SetLayoutVertical(); }
            for (int i = 0; i < rect.childCount; i++) Control(rect.GetChild(i) as RectTransform, horizontal);
        }
    }

    // Hidden object whose LateUpdate runs the layout pass Unity makes before rendering.
    internal sealed class CanvasUpdateDriver : MonoBehaviour
    {
        private static CanvasUpdateDriver s_Instance;

        internal static void Ensure()
        {
            if (s_Instance != null) return;
            GameObject go = new GameObject("[CanvasUpdate]");
            go.hideFlags = HideFlags.HideAndDontSave;
            Object.DontDestroyOnLoad(go);
            s_Instance = go.AddComponent<CanvasUpdateDriver>();
        }

        private void LateUpdate() { LayoutRebuilder.RebuildPending(); }
    }
}
