// Stand-in for the Unity engine: uGUI graphics (Graphic, MaskableGraphic, Image, RawImage, Text),
// mesh effects, masks and the GraphicRaycaster. Nothing is drawn; state and layout sizes are real.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public enum CanvasUpdate { Prelayout = 0, Layout = 1, PostLayout = 2, PreRender = 3, LatePreRender = 4, MaxUpdateValue = 5 }

    public interface ICanvasElement
    {
        void Rebuild(CanvasUpdate executing);
        Transform transform { get; }
        void LayoutComplete();
        void GraphicUpdateComplete();
        bool IsDestroyed();
    }

    public interface IMeshModifier
    {
        void ModifyMesh(Mesh mesh);
        void ModifyMesh(VertexHelper verts);
    }

    public interface IMaterialModifier { Material GetModifiedMaterial(Material baseMaterial); }
    public interface IClippable { void RecalculateClipping(); }
    public interface IMaskable { void RecalculateMasking(); }

    // Vertex lists a graphic would fill; kept so mesh effects can run on them.
    public class VertexHelper : IDisposable
    {
        private readonly List<UIVertex> m_Verts = new List<UIVertex>();
        private readonly List<int> m_Indices = new List<int>();
        public VertexHelper() { }
        /// <summary>
        /// The mesh argument is ignored in this stub, so the helper starts empty; Unity copies the
        /// mesh's vertices and indices in.
        /// </summary>
        public VertexHelper(Mesh m) { }
        public int currentVertCount { get { return m_Verts.Count; } }
        public int currentIndexCount { get { return m_Indices.Count; } }
        public void Clear() { m_Verts.Clear(); m_Indices.Clear(); }
        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Verts[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { m_Verts[i] = vertex; }
        /// <summary>
        /// Empty in this stub, so nothing reaches the mesh; Unity writes the stored vertices and
        /// indices into it.
        /// </summary>
        public void FillMesh(Mesh mesh) { }
        public void Dispose() { Clear(); }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
        {
            m_Verts.Add(new UIVertex { position = position, color = color, uv0 = uv0 });
        }
        public void AddVert(UIVertex v) { m_Verts.Add(v); }
        public void AddTriangle(int idx0, int idx1, int idx2) { m_Indices.Add(idx0); m_Indices.Add(idx1); m_Indices.Add(idx2); }
        public void AddUIVertexQuad(UIVertex[] verts)
        {
            int start = m_Verts.Count;
            for (int i = 0; i < 4; i++) m_Verts.Add(verts[i]);
            AddTriangle(start, start + 1, start + 2);
            AddTriangle(start + 2, start + 3, start);
        }
        public void AddUIVertexStream(List<UIVertex> verts, List<int> indices) { m_Verts.AddRange(verts); if (indices != null) m_Indices.AddRange(indices); }
        public void AddUIVertexTriangleStream(List<UIVertex> verts) { int s = m_Verts.Count; m_Verts.AddRange(verts); for (int i = 0; i < verts.Count; i++) m_Indices.Add(s + i); }
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in m_Indices) stream.Add(m_Verts[i]);
        }
    }

    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        private Graphic m_Graphic;
        protected Graphic graphic { get { if (m_Graphic == null) m_Graphic = GetComponent<Graphic>(); return m_Graphic; } }
        protected override void OnEnable() { base.OnEnable(); if (graphic != null) graphic.SetVerticesDirty(); }
        protected override void OnDisable() { if (graphic != null) graphic.SetVerticesDirty(); base.OnDisable(); }
        public virtual void ModifyMesh(Mesh mesh) { using (var vh = new VertexHelper(mesh)) { ModifyMesh(vh); vh.FillMesh(mesh); } }
        public abstract void ModifyMesh(VertexHelper vh);
    }

    public class Shadow : BaseMeshEffect
    {
        public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);
        public bool useGraphicAlpha { get; set; } = true;
        /// <summary>
        /// Adds nothing here, so Shadow and Outline leave the vertices untouched; Unity appends
        /// offset copies tinted with effectColor.
        /// </summary>
        public override void ModifyMesh(VertexHelper vh) { }
    }

    public class Outline : Shadow { }

    public class PositionAsUV1 : BaseMeshEffect
    {
        /// <summary>
        /// Does nothing in this stub; Unity copies each vertex position into uv1.
        /// </summary>
        public override void ModifyMesh(VertexHelper vh) { }
    }

    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour, ICanvasElement
    {
        protected static Material s_DefaultUI;
        protected static Texture2D s_WhiteTexture;
        public static Material defaultGraphicMaterial { get { if (s_DefaultUI == null) s_DefaultUI = new Material(Shader.Find("UI/Default")); return s_DefaultUI; } }

        [SerializeField] protected Material m_Material;
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private bool m_RaycastTarget = true;
        private RectTransform m_RectTransform;
        private CanvasRenderer m_CanvasRenderer;

        // Counts of dirty marks: there is no renderer, but callers and tests can see a rebuild was asked.
        internal int verticesDirtyCount, materialDirtyCount, layoutDirtyCount;

        public virtual Color color { get { return m_Color; } set { if (m_Color != value) { m_Color = value; SetVerticesDirty(); } } }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public Vector4 raycastPadding { get; set; }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Material material
        {
            get { return m_Material != null ? m_Material : defaultMaterial; }
            set { if (m_Material != value) { m_Material = value; SetMaterialDirty(); } }
        }
        public virtual Material materialForRendering { get { return material; } }
        public virtual Texture mainTexture { get { return s_WhiteTexture; } }
        /// <summary>
        /// Fixed at -1 here; Unity reports the renderer's absolute depth among the canvas's
        /// graphics.
        /// </summary>
        public int depth { get { return -1; } }
        public RectTransform rectTransform
        {
            get
            {
                if (m_RectTransform == null)
                {
                    m_RectTransform = GetComponent<RectTransform>();
                    if (m_RectTransform == null) m_RectTransform = gameObject.AddComponent<RectTransform>();
                }
                return m_RectTransform;
            }
        }
        public Canvas canvas
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    // The nearest canvas, even when switched off: its content is hidden then.
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null) return c;
                }
                return null;
            }
        }
        public CanvasRenderer canvasRenderer
        {
            get
            {
                if (m_CanvasRenderer == null)
                {
                    m_CanvasRenderer = GetComponent<CanvasRenderer>();
                    if (m_CanvasRenderer == null) m_CanvasRenderer = gameObject.AddComponent<CanvasRenderer>();
                }
                return m_CanvasRenderer;
            }
        }

        protected override void Awake() { base.Awake(); if (GetComponent<RectTransform>() == null) gameObject.AddComponent<RectTransform>(); }
        protected override void OnEnable() { base.OnEnable(); GraphicRegistry.RegisterGraphicForCanvas(canvas, this); SetAllDirty(); }
        /// <summary>
        /// Only marks layout dirty in this stub; Unity also unregisters the graphic from the
        /// registry and clears its renderer.
        /// </summary>
        protected override void OnDisable() { SetLayoutDirty(); base.OnDisable(); }

        public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); SetMaterialDirty(); }
        // Layout changes queue the layout root for the end-of-frame layout pass.
        public virtual void SetLayoutDirty() { layoutDirtyCount++; if (gameObject.activeInHierarchy) LayoutRebuilder.MarkLayoutForRebuild(rectTransform); }
        public virtual void SetVerticesDirty() { verticesDirtyCount++; }
        public virtual void SetMaterialDirty() { materialDirtyCount++; }
        /// <summary>
        /// Empty here, so no geometry or material is ever rebuilt; Unity regenerates the mesh and
        /// material on the matching update stage.
        /// </summary>
        public virtual void Rebuild(CanvasUpdate update) { }
        public virtual void LayoutComplete() { }
        public virtual void GraphicUpdateComplete() { }
        public virtual void SetNativeSize() { }
        public virtual void OnCullingChanged() { }
        protected virtual void UpdateGeometry() { }
        protected virtual void UpdateMaterial() { }
        protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }
        protected override void OnRectTransformDimensionsChange() { SetVerticesDirty(); }

        // True when this graphic takes a raycast at sp: every ICanvasRaycastFilter on it and its
        // parents agrees, and no CanvasGroup above blocks raycasts.
        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            if (!isActiveAndEnabled) return false;
            bool ignoreParentGroups = false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                foreach (Component c in t.GetComponents<Component>())
                {
                    Behaviour b = c as Behaviour;
                    if (b != null && !b.isActiveAndEnabled) continue;
                    CanvasGroup group = c as CanvasGroup;
                    if (group != null)
                    {
                        if (!ignoreParentGroups)
                        {
                            if (!group.blocksRaycasts) return false;
                            if (group.ignoreParentGroups) ignoreParentGroups = true;
                        }
                        continue;
                    }
                    ICanvasRaycastFilter filter = c as ICanvasRaycastFilter;
                    if (filter != null && !filter.IsRaycastLocationValid(sp, eventCamera)) return false;
                }
                // A canvas that overrides sorting ends the walk, as in Unity.
                Canvas own = t.GetComponent<Canvas>();
                if (own != null && own.overrideSorting) break;
            }
            return true;
        }

        public Vector2 PixelAdjustPoint(Vector2 point) { return point; }
        public Rect GetPixelAdjustedRect() { return rectTransform.rect; }

        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha, true); }
        /// <summary>
        /// Applied at once in this stub, ignoring duration and ignoreTimeScale; Unity tweens the
        /// renderer colour over the duration.
        /// </summary>
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB)
        {
            Color c = canvasRenderer.GetColor();
            canvasRenderer.SetColor(new Color(useRGB ? targetColor.r : c.r, useRGB ? targetColor.g : c.g, useRGB ? targetColor.b : c.b, useAlpha ? targetColor.a : c.a));
        }
        /// <summary>
        /// Sets the alpha at once, ignoring duration and ignoreTimeScale; Unity fades it over time.
        /// </summary>
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { canvasRenderer.SetAlpha(alpha); }

        /// <summary>
        /// These register nothing in this stub, so the callbacks never fire; Unity stores them and
        /// invokes them when the graphic is dirtied.
        /// </summary>
        public void RegisterDirtyLayoutCallback(UnityAction action) { }
        public void UnregisterDirtyLayoutCallback(UnityAction action) { }
        public void RegisterDirtyVerticesCallback(UnityAction action) { }
        public void UnregisterDirtyVerticesCallback(UnityAction action) { }
        public void RegisterDirtyMaterialCallback(UnityAction action) { }
        public void UnregisterDirtyMaterialCallback(UnityAction action) { }

        Transform ICanvasElement.transform { get { return transform; } }
    }

    public abstract class MaskableGraphic : Graphic, IClippable, IMaskable, IMaterialModifier
    {
        [Serializable] public class CullStateChangedEvent : UnityEvent<bool> { }
        public CullStateChangedEvent onCullStateChanged { get; set; } = new CullStateChangedEvent();
        public bool maskable { get; set; } = true;
        public bool isMaskingGraphic { get; set; }
        /// <summary>
        /// Returns the base material unchanged here; Unity swaps in a stencil material when the
        /// graphic sits under a Mask.
        /// </summary>
        public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }
        public virtual void Cull(Rect clipRect, bool validRect) { }
        public virtual void SetClipRect(Rect clipRect, bool validRect) { }
        public virtual void SetClipSoftness(Vector2 clipSoftness) { }
        public virtual void RecalculateClipping() { }
        public virtual void RecalculateMasking() { }
    }

    // Layout sizes shared by Image/RawImage/Text (ILayoutElement).
    public interface ILayoutElement
    {
        void CalculateLayoutInputHorizontal();
        void CalculateLayoutInputVertical();
        float minWidth { get; }
        float preferredWidth { get; }
        float flexibleWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        float flexibleHeight { get; }
        int layoutPriority { get; }
    }

    public class Image : MaskableGraphic, ILayoutElement, ICanvasRaycastFilter
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        public enum OriginHorizontal { Left, Right }
        public enum OriginVertical { Bottom, Top }
        public enum Origin90 { BottomLeft, TopLeft, TopRight, BottomRight }
        public enum Origin180 { Bottom, Left, Top, Right }
        public enum Origin360 { Bottom, Right, Top, Left }

        [SerializeField] private Sprite m_Sprite;
        private Sprite m_OverrideSprite;
        private float m_FillAmount = 1f;

        public Sprite sprite { get { return m_Sprite; } set { if (m_Sprite != value) { m_Sprite = value; SetAllDirty(); } } }
        public Sprite overrideSprite { get { return m_OverrideSprite != null ? m_OverrideSprite : sprite; } set { m_OverrideSprite = value; SetAllDirty(); } }
        public Type type { get; set; }
        public bool preserveAspect { get; set; }
        public bool fillCenter { get; set; } = true;
        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }
        public bool fillClockwise { get; set; } = true;
        public int fillOrigin { get; set; }
        public float alphaHitTestMinimumThreshold { get; set; }
        public bool useSpriteMesh { get; set; }
        public float pixelsPerUnitMultiplier { get; set; } = 1f;
        public bool hasBorder { get { return overrideSprite != null && overrideSprite.border.sqrMagnitude > 0f; } }
        public float pixelsPerUnit
        {
            get
            {
                float spritePPU = overrideSprite != null ? overrideSprite.pixelsPerUnit : 100f;
                Canvas c = canvas;
                float refPPU = c != null ? c.referencePixelsPerUnit : 100f;
                return spritePPU / refPPU;
            }
        }
        public override Texture mainTexture { get { return overrideSprite != null ? overrideSprite.texture : s_WhiteTexture; } }

        public override void SetNativeSize()
        {
            Sprite s = overrideSprite;
            if (s == null) return;
            float ppu = pixelsPerUnit;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(s.rect.width / ppu, s.rect.height / ppu);
            SetAllDirty();
        }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return 0f; } }
        /// <summary>
        /// Always measured as a simple sprite here; Unity uses the border size for sliced and tiled
        /// images.
        /// </summary>
        public virtual float preferredWidth { get { return overrideSprite == null ? 0f : overrideSprite.rect.size.x / pixelsPerUnit; } }
        public virtual float flexibleWidth { get { return -1f; } }
        public virtual float minHeight { get { return 0f; } }
        public virtual float preferredHeight { get { return overrideSprite == null ? 0f : overrideSprite.rect.size.y / pixelsPerUnit; } }
        public virtual float flexibleHeight { get { return -1f; } }
        public virtual int layoutPriority { get { return 0; } }
        /// <summary>
        /// Always true in this stub, so alphaHitTestMinimumThreshold has no effect; Unity rejects
        /// points where the sprite's alpha is below that threshold.
        /// </summary>
        public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera) { return true; }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] private Texture m_Texture;
        [SerializeField] private Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

        public Texture texture { get { return m_Texture; } set { if (m_Texture != value) { m_Texture = value; SetVerticesDirty(); SetMaterialDirty(); } } }
        public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; SetVerticesDirty(); } }
        public override Texture mainTexture { get { return m_Texture != null ? m_Texture : s_WhiteTexture; } }

        public override void SetNativeSize()
        {
            Texture tex = mainTexture;
            if (tex == null) return;
            int w = Mathf.RoundToInt(tex.width * uvRect.width);
            int h = Mathf.RoundToInt(tex.height * uvRect.height);
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(w, h);
        }
    }

    public class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] protected string m_Text = string.Empty;
        private Font m_Font;
        private int m_FontSize = 14;
        private float m_LineSpacing = 1f;

        public Font font { get { return m_Font; } set { if (m_Font != value) { m_Font = value; SetAllDirty(); } } }
        public virtual string text
        {
            get { return m_Text; }
            set
            {
                if (string.IsNullOrEmpty(value)) { if (string.IsNullOrEmpty(m_Text)) return; m_Text = string.Empty; SetVerticesDirty(); }
                else if (m_Text != value) { m_Text = value; SetVerticesDirty(); SetLayoutDirty(); }
            }
        }
        public int fontSize { get { return m_FontSize; } set { if (m_FontSize != value) { m_FontSize = value; SetAllDirty(); } } }
        public FontStyle fontStyle { get; set; }
        public float lineSpacing { get { return m_LineSpacing; } set { if (m_LineSpacing != value) { m_LineSpacing = value; SetAllDirty(); } } }
        public bool supportRichText { get; set; } = true;
        public TextAnchor alignment { get; set; }
        public bool alignByGeometry { get; set; }
        public bool resizeTextForBestFit { get; set; }
        public int resizeTextMinSize { get; set; } = 10;
        public int resizeTextMaxSize { get; set; } = 40;
        public HorizontalWrapMode horizontalOverflow { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }
        /// <summary>
        /// Fixed at 1 here; Unity derives it from the canvas scale factor.
        /// </summary>
        public float pixelsPerUnit { get { return 1f; } }
        public override Texture mainTexture { get { return font != null ? font.material != null ? font.material.mainTexture : null : null; } }

        private TextGenerator m_LayoutGenerator;
        public TextGenerator cachedTextGeneratorForLayout { get { return m_LayoutGenerator ?? (m_LayoutGenerator = new TextGenerator()); } }
        /// <summary>
        /// Shares the layout generator in this stub, whereas Unity keeps a separate generator for
        /// rendering.
        /// </summary>
        public TextGenerator cachedTextGenerator { get { return cachedTextGeneratorForLayout; } }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            return new TextGenerationSettings
            {
                font = font, color = color, fontSize = fontSize, lineSpacing = lineSpacing, richText = supportRichText,
                scaleFactor = 1f, fontStyle = fontStyle, textAnchor = alignment, alignByGeometry = alignByGeometry,
                resizeTextForBestFit = resizeTextForBestFit, resizeTextMinSize = resizeTextMinSize, resizeTextMaxSize = resizeTextMaxSize,
                updateBounds = false, verticalOverflow = verticalOverflow, horizontalOverflow = horizontalOverflow,
                generationExtents = extents, pivot = rectTransform.pivot, generateOutOfBounds = false
            };
        }

        // The text as measured: rich-text tags removed when supportRichText is on.
        private string MeasuredText
        {
            get
            {
                string s = m_Text ?? string.Empty;
                return supportRichText ? System.Text.RegularExpressions.Regex.Replace(s, "</?(b|i|size|color|material|quad)(=[^<>]*)?>", string.Empty) : s;
            }
        }

        // Sizes come from the stand-in's TextGenerator (one glyph metric for the whole engine);
        // the preferred height wraps at the rect width when horizontalOverflow is Wrap.
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return 0f; } }
        public virtual float preferredWidth { get { return cachedTextGeneratorForLayout.GetPreferredWidth(MeasuredText, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit; } }
        public virtual float flexibleWidth { get { return -1f; } }
        public virtual float minHeight { get { return 0f; } }
        public virtual float preferredHeight
        {
            get
            {
                var settings = GetGenerationSettings(new Vector2(rectTransform.rect.size.x, 0f));
                return cachedTextGeneratorForLayout.GetPreferredHeight(MeasuredText, settings) / pixelsPerUnit;
            }
        }
        public virtual float flexibleHeight { get { return -1f; } }
        public virtual int layoutPriority { get { return 0; } }

        public void FontTextureChanged() { SetAllDirty(); }
    }

    public class Mask : UIBehaviour, ICanvasRaycastFilter, IMaterialModifier
    {
        public bool showMaskGraphic { get; set; } = true;
        public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        public virtual bool MaskEnabled() { return IsActive() && graphic != null; }
        public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return !isActiveAndEnabled || RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);
        }
        /// <summary>
        /// Returns the base material here; Unity builds stencil materials for the masked content.
        /// </summary>
        public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }
    }

    public class RectMask2D : UIBehaviour, ICanvasRaycastFilter, IClipper
    {
        public Vector4 padding { get; set; }
        public Vector2Int softness { get; set; }
        public Rect canvasRect { get { return rectTransform.rect; } }
        public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
        public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return !isActiveAndEnabled || RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);
        }
        /// <summary>
        /// The clipping calls do nothing in this stub, so children are never clipped or culled;
        /// only the raycast filter above acts.
        /// </summary>
        public virtual void PerformClipping() { }
        public void AddClippable(IClippable clippable) { }
        public void RemoveClippable(IClippable clippable) { }
    }

    public interface IClipper { void PerformClipping(); }

    // Which graphics of a canvas take raycasts. Every active graphic under the canvas counts unless it
    // was unregistered; unregistering while the canvas is off lasts until the canvas is on again,
    // as Unity re-registers a canvas's graphics when it is re-enabled.
    public static class GraphicRegistry
    {
        private static readonly Dictionary<Canvas, Dictionary<Graphic, bool>> s_Excluded = new Dictionary<Canvas, Dictionary<Graphic, bool>>();

        public static void RegisterGraphicForCanvas(Canvas c, Graphic graphic)
        {
            Dictionary<Graphic, bool> ex;
            if (c != null && s_Excluded.TryGetValue(c, out ex)) ex.Remove(graphic);
        }

        public static void RegisterRaycastGraphicForCanvas(Canvas c, Graphic graphic) { RegisterGraphicForCanvas(c, graphic); }

        public static void UnregisterGraphicForCanvas(Canvas c, Graphic graphic)
        {
            if (c == null || graphic == null) return;
            Dictionary<Graphic, bool> ex;
            if (!s_Excluded.TryGetValue(c, out ex)) s_Excluded[c] = ex = new Dictionary<Graphic, bool>();
            ex[graphic] = !c.enabled;
        }

        public static void UnregisterRaycastGraphicForCanvas(Canvas c, Graphic graphic) { UnregisterGraphicForCanvas(c, graphic); }

        public static IList<Graphic> GetGraphicsForCanvas(Canvas canvas)
        {
            var list = new List<Graphic>();
            if (canvas == null) return list;
            Dictionary<Graphic, bool> ex;
            if (s_Excluded.TryGetValue(canvas, out ex) && canvas.enabled)
            {
                foreach (Graphic g in new List<Graphic>(ex.Keys)) if (ex[g]) ex.Remove(g);
            }
            foreach (Graphic g in canvas.GetComponentsInChildren<Graphic>())
                if (g.canvas == canvas && (ex == null || !ex.ContainsKey(g))) list.Add(g);
            return list;
        }

        public static IList<Graphic> GetRaycastableGraphicsForCanvas(Canvas canvas) { return GetGraphicsForCanvas(canvas); }
    }

    // Hit-tests the graphics of its canvas against the pointer position.
    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : BaseRaycaster
    {
        [Flags]
        public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }

        public bool ignoreReversedGraphics { get; set; } = true;
        public BlockingObjects blockingObjects { get; set; }
        public LayerMask blockingMask { get; set; } = -1;

        private Canvas m_Canvas;
        private Canvas canvas { get { if (m_Canvas == null) m_Canvas = GetComponent<Canvas>(); return m_Canvas; } }

        public override int sortOrderPriority
        {
            get { return canvas != null && canvas.renderMode == RenderMode.ScreenSpaceOverlay ? canvas.effectiveSortingOrder : int.MinValue; }
        }
        public override int renderOrderPriority
        {
            get { return canvas != null && canvas.renderMode == RenderMode.ScreenSpaceOverlay ? canvas.rootCanvas.renderOrder : int.MinValue; }
        }
        public override Camera eventCamera
        {
            get
            {
                Canvas c = canvas;
                if (c == null) return null;
                c = c.rootCanvas;
                if (c.renderMode == RenderMode.ScreenSpaceOverlay || (c.renderMode == RenderMode.ScreenSpaceCamera && c.worldCamera == null)) return null;
                return c.worldCamera != null ? c.worldCamera : Camera.main;
            }
        }

        /// <summary>
        /// ignoreReversedGraphics, blockingObjects and blockingMask are never read here, so
        /// back-facing graphics still hit and no collider blocks a hit, unlike Unity. depth is set
        /// to the graphic's index in the registry list rather than Unity's render depth, and
        /// results are not sorted by depth.
        /// </summary>
        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            Canvas c = canvas;
            if (c == null || !c.isActiveAndEnabled) return;
            c.rootCanvas.UpdateRootTransform();
            Camera cam = eventCamera;
            IList<Graphic> graphics = GraphicRegistry.GetGraphicsForCanvas(c);
            for (int i = 0; i < graphics.Count; i++)
            {
                Graphic g = graphics[i];
                if (!g.raycastTarget || !g.isActiveAndEnabled) continue;
                if (!RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, eventData.position, cam)) continue;
                if (!g.Raycast(eventData.position, cam)) continue;
                float distance = 0f;
                if (cam != null)
                {
                    Vector3 fwd = g.transform.rotation * Vector3.forward;
                    distance = Vector3.Dot(fwd, g.transform.position - cam.transform.position) / Vector3.Dot(fwd, cam.transform.forward);
                    if (distance < 0f) continue;
                }
                resultAppendList.Add(new RaycastResult
                {
                    gameObject = g.gameObject,
                    module = this,
                    distance = distance,
                    screenPosition = eventData.position,
                    index = resultAppendList.Count,
                    depth = i,
                    sortingLayer = c.sortingLayerID,
                    sortingOrder = c.effectiveSortingOrder,
                    worldPosition = g.transform.position,
                    worldNormal = -(g.transform.rotation * Vector3.forward)
                });
            }
        }
    }
}

namespace UnityEngine
{
    public interface ICanvasRaycastFilter { bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera); }

    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector4 tangent;
        public Color32 color;
        public Vector4 uv0;
        public Vector4 uv1;
        public Vector4 uv2;
        public Vector4 uv3;
        public static UIVertex simpleVert = new UIVertex { color = new Color32(255, 255, 255, 255), normal = Vector3.back, tangent = new Vector4(1f, 0f, 0f, -1f) };
    }
}
