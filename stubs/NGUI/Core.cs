// Replacement for NGUI's core: UIRect (anchors), UIWidget (size, depth, pivot, colour), UIPanel, UIDrawCall, UIRoot.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Base of widgets and panels: cached transform, alpha and the four anchors.</summary>
public abstract class UIRect : MonoBehaviour
{
	[Serializable]
	public class AnchorPoint
	{
		public Transform target;
		public float relative = 0f;
		public int absolute = 0;
		[NonSerialized] public UIRect rect;
		[NonSerialized] public Camera targetCam;

		public AnchorPoint() { }
		public AnchorPoint(float relative) { this.relative = relative; }

		public void Set(float relative, float absolute)
		{
			this.relative = relative;
			this.absolute = Mathf.FloorToInt(absolute + 0.5f);
		}

		public void Set(Transform target, float relative, float absolute)
		{
			this.target = target;
			Set(relative, absolute);
		}
	}

	public enum AnchorUpdate { OnEnable, OnUpdate, OnStart }
	public enum AnchorType { None, Unified, Advanced }

	public AnchorPoint leftAnchor = new AnchorPoint(0f);
	public AnchorPoint rightAnchor = new AnchorPoint(1f);
	public AnchorPoint bottomAnchor = new AnchorPoint(0f);
	public AnchorPoint topAnchor = new AnchorPoint(1f);
	public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;
	public AnchorType anchorType = AnchorType.None;

	[NonSerialized] protected bool mChanged = true;
	[NonSerialized] protected bool mStarted = false;
	[NonSerialized] public float finalAlpha = 1f;
	protected bool mAnchorsCached;

	public GameObject cachedGameObject { get { return gameObject; } }
	public Transform cachedTransform { get { return transform; } }
	public abstract float alpha { get; set; }
	public abstract Vector3[] localCorners { get; }
	public abstract Vector3[] worldCorners { get; }

	public bool isAnchored
	{
		get { return leftAnchor.target != null || rightAnchor.target != null || bottomAnchor.target != null || topAnchor.target != null; }
	}

	public virtual bool isAnchoredHorizontally { get { return leftAnchor.target != null || rightAnchor.target != null; } }
	public virtual bool isAnchoredVertically { get { return bottomAnchor.target != null || topAnchor.target != null; } }

	public UIRect parent
	{
		get
		{
			Transform t = transform.parent;
			while (t != null)
			{
				UIRect r = t.GetComponent<UIRect>();
				if (r != null) return r;
				t = t.parent;
			}
			return null;
		}
	}

	public UIRoot root { get { return NGUITools.FindInParents<UIRoot>(gameObject); } }

	public abstract float CalculateFinalAlpha(int frameID);

	public virtual void Invalidate(bool includeChildren) { mChanged = true; }

	/// <summary>Sides of this rect in the space of relativeTo (left, top, right, bottom middles).</summary>
	public virtual Vector3[] GetSides(Transform relativeTo)
	{
		// The sides come from the local corners plus one offset from NGUIMath.OffsetBetween, so no
		// scale or rotation between the two transforms is applied, and with a null relativeTo they
		// stay in this rect's local space; NGUI's widget instead turns its world corners into
		// relativeTo's space and gives world positions for null.
		Vector3[] c = localCorners;
		Vector3[] s = new Vector3[4];
		s[0] = Vector3.Lerp(c[0], c[1], 0.5f);
		s[1] = Vector3.Lerp(c[1], c[2], 0.5f);
		s[2] = Vector3.Lerp(c[2], c[3], 0.5f);
		s[3] = Vector3.Lerp(c[3], c[0], 0.5f);
		if (relativeTo != null)
		{
			Vector3 off = NGUIMath.OffsetBetween(relativeTo, transform);
			for (int i = 0; i < 4; ++i) s[i] += off;
		}
		return s;
	}

	public void SetAnchor(Transform t)
	{
		leftAnchor.target = t; rightAnchor.target = t; topAnchor.target = t; bottomAnchor.target = t;
		ResetAnchors();
		UpdateAnchors();
	}

	public void SetAnchor(GameObject go) { SetAnchor(go != null ? go.transform : null); }

	public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
	{
		Transform t = go != null ? go.transform : null;
		leftAnchor.Set(t, 0f, left);
		rightAnchor.Set(t, 1f, right);
		bottomAnchor.Set(t, 0f, bottom);
		topAnchor.Set(t, 1f, top);
		ResetAnchors();
		UpdateAnchors();
	}

	public void ResetAnchors()
	{
		mAnchorsCached = true;
		leftAnchor.rect = leftAnchor.target != null ? leftAnchor.target.GetComponent<UIRect>() : null;
		rightAnchor.rect = rightAnchor.target != null ? rightAnchor.target.GetComponent<UIRect>() : null;
		bottomAnchor.rect = bottomAnchor.target != null ? bottomAnchor.target.GetComponent<UIRect>() : null;
		topAnchor.rect = topAnchor.target != null ? topAnchor.target.GetComponent<UIRect>() : null;
	}

	public void UpdateAnchors() { if (isAnchored) OnAnchor(); }

	protected abstract void OnAnchor();

	public virtual void ParentHasChanged() { }

	protected virtual void Awake() { mChanged = true; }

	protected virtual void OnEnable()
	{
		mAnchorsCached = false;
		if (mStarted) OnInit();
	}

	protected virtual void OnInit() { mChanged = true; }

	protected virtual void Start()
	{
		mStarted = true;
		OnInit();
		OnStart();
	}

	protected virtual void OnStart() { }

	public void Update()
	{
		if (!mAnchorsCached) ResetAnchors();
		if (updateAnchors == AnchorUpdate.OnUpdate || mChanged) UpdateAnchors();
		OnUpdate();
	}

	protected virtual void OnUpdate() { }

	protected virtual void OnDisable() { mAnchorsCached = false; }

	protected virtual void OnDestroy() { OnRelease(); }

	/// <summary>Project hook: the widget's resources go back (pools, atlas references).</summary>
	protected virtual void OnRelease() { }
}

/// <summary>A rectangle of the UI: size, pivot, depth, colour; registers with the panel above it.</summary>
public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
	public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }

	public delegate void OnDimensionsChanged();
	public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols);
	public delegate bool HitCheck(Vector3 worldPos);
	public delegate void OnVisibleChange(bool visible);
	public delegate void OnDrawCallChanged(UIDrawCall dc);

	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected Pivot mPivot = Pivot.Center;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;
	[SerializeField] protected int mDepth = 0;

	public OnDimensionsChanged onChange;
	public OnPostFillCallback onPostFill;
	public OnVisibleChange onVisibleChange;
	public OnDrawCallChanged onDrawCallChanged;
	public UIDrawCall.OnRenderCallback mOnRender;
	public HitCheck hitCheck;
	public bool autoResizeBoxCollider = false;
	public bool hideIfOffScreen = false;
	public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;
	public float aspectRatio = 1f;
	public bool ignorCaculateVisible = false;

	[NonSerialized] public UIPanel panel;
	[NonSerialized] public UIDrawCall drawCall;
	[NonSerialized] public bool fillGeometry = true;
	[NonSerialized] protected bool mIsVisibleByAlpha = true;
	[NonSerialized] protected bool mIsVisibleByPanel = true;
	[NonSerialized] protected bool mIsInFront = true;
	[NonSerialized] protected Vector3[] mCorners = new Vector3[4];
	[NonSerialized] protected bool mMoved;

	public UIDrawCall.OnRenderCallback onRender
	{
		get { return mOnRender; }
		set { mOnRender = value; }
	}

	public int width
	{
		get { return mWidth; }
		set
		{
			int min = minWidth;
			if (value < min) value = min;
			if (mWidth != value)
			{
				mWidth = value;
				if (keepAspectRatio == AspectRatioSource.BasedOnWidth) mHeight = Mathf.RoundToInt(mWidth / aspectRatio);
				MarkAsChanged();
				DimensionsChanged();
			}
		}
	}

	public int height
	{
		get { return mHeight; }
		set
		{
			int min = minHeight;
			if (value < min) value = min;
			if (mHeight != value)
			{
				mHeight = value;
				if (keepAspectRatio == AspectRatioSource.BasedOnHeight) mWidth = Mathf.RoundToInt(mHeight * aspectRatio);
				MarkAsChanged();
				DimensionsChanged();
			}
		}
	}

	protected void DimensionsChanged()
	{
		if (autoResizeBoxCollider) ResizeCollider();
		OnDimensionsChangedInternal();
		if (onChange != null) onChange();
	}

	protected virtual void OnDimensionsChangedInternal() { }

	public Color color
	{
		get { return mColor; }
		set
		{
			if (mColor != value)
			{
				bool alphaChange = mColor.a != value.a;
				mColor = value;
				if (alphaChange) Invalidate(true);
				MarkAsChanged();
			}
		}
	}

	public override float alpha
	{
		get { return mColor.a; }
		set
		{
			if (mColor.a != value)
			{
				mColor.a = value;
				Invalidate(true);
				MarkAsChanged();
			}
		}
	}

	public bool isVisible { get { return mIsVisibleByAlpha && mIsVisibleByPanel && mIsInFront && finalAlpha > 0.001f && enabled && gameObject.activeInHierarchy; } }
	/// <summary>
	/// Always false in this stub; in NGUI it is true once the widget's geometry holds vertices.
	/// </summary>
	public bool hasVertices { get { return false; } }

	public Pivot rawPivot
	{
		get { return mPivot; }
		set { if (mPivot != value) { mPivot = value; MarkAsChanged(); } }
	}

	/// <summary>Changing the pivot keeps the widget where it is on screen.</summary>
	public Pivot pivot
	{
		get { return mPivot; }
		set
		{
			if (mPivot != value)
			{
				Vector3 before = worldCorners[0];
				mPivot = value;
				mChanged = true;
				Vector3 after = worldCorners[0];
				Transform t = transform;
				t.position = t.position + before - after;
			}
		}
	}

	public virtual int depth
	{
		get { return mDepth; }
		set
		{
			if (mDepth != value)
			{
				mDepth = value;
				if (panel != null) panel.SortWidgets();
			}
		}
	}

	public int raycastDepth { get { return (panel != null) ? mDepth + panel.depth * 1000 : mDepth; } }

	public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(pivot); } }

	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

	public override Vector3[] localCorners
	{
		get
		{
			Vector2 offset = pivotOffset;
			float x0 = -offset.x * mWidth;
			float y0 = -offset.y * mHeight;
			float x1 = x0 + mWidth;
			float y1 = y0 + mHeight;
			mCorners[0] = new Vector3(x0, y0);
			mCorners[1] = new Vector3(x0, y1);
			mCorners[2] = new Vector3(x1, y1);
			mCorners[3] = new Vector3(x1, y0);
			return mCorners;
		}
	}

	public override Vector3[] worldCorners
	{
		get
		{
			Vector3[] lc = localCorners;
			Transform t = transform;
			Vector3[] wc = new Vector3[4];
			for (int i = 0; i < 4; ++i) wc[i] = t.TransformPoint(lc[i]);
			return wc;
		}
	}

	/// <summary>x, y = bottom-left, z, w = top-right, in local space.</summary>
	public virtual Vector4 drawingDimensions
	{
		get
		{
			Vector2 offset = pivotOffset;
			float x0 = -offset.x * mWidth;
			float y0 = -offset.y * mHeight;
			return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
		}
	}

	public virtual Vector4 border { get { return Vector4.zero; } set { } }
	public virtual int minWidth { get { return 2; } }
	public virtual int minHeight { get { return 2; } }
	public virtual Material material { get { return null; } set { } }
	public virtual Texture mainTexture { get { Material mat = material; return mat != null ? mat.mainTexture : null; } set { } }
	public virtual Shader shader { get { Material mat = material; return mat != null ? mat.shader : null; } set { } }

	public bool hasBoxCollider { get { return GetComponent<BoxCollider>() != null; } }

	public void SetDimensions(int w, int h)
	{
		if (mWidth != w || mHeight != h)
		{
			mWidth = w;
			mHeight = h;
			MarkAsChanged();
			DimensionsChanged();
		}
	}

	public virtual void SetRect(float x, float y, float width, float height)
	{
		Vector2 po = pivotOffset;
		float fx = Mathf.Lerp(x, x + width, po.x);
		float fy = Mathf.Lerp(y, y + height, po.y);
		int finalWidth = Mathf.FloorToInt(width + 0.5f);
		int finalHeight = Mathf.FloorToInt(height + 0.5f);
		if (po.x == 0.5f) finalWidth = ((finalWidth >> 1) << 1);
		if (po.y == 0.5f) finalHeight = ((finalHeight >> 1) << 1);
		transform.localPosition = new Vector3(Mathf.Floor(fx + 0.5f), Mathf.Floor(fy + 0.5f));
		SetDimensions(Mathf.Max(finalWidth, minWidth), Mathf.Max(finalHeight, minHeight));
	}

	public void ResizeCollider()
	{
		if (NGUITools.GetActive(this)) NGUITools.UpdateWidgetCollider(gameObject);
	}

	public override float CalculateFinalAlpha(int frameID)
	{
		// Only the panel's own alpha is multiplied in, not its finalAlpha, so the alpha of panels
		// further up is left out and nothing is cached per frame; NGUI multiplies by the parent
		// rect's cumulative alpha.
		float a = mColor.a;
		if (panel != null) a *= panel.alpha;
		finalAlpha = a;
		return a;
	}

	public override void Invalidate(bool includeChildren)
	{
		// The includeChildren argument is ignored here; in NGUI a true value also invalidates the
		// child rects.
		mChanged = true;
		CalculateFinalAlpha(Time.frameCount);
	}

	public float CalculateCumulativeAlpha(int frameID) { return CalculateFinalAlpha(frameID); }

	public virtual void MarkAsChanged()
	{
		mChanged = true;
		if (panel != null && enabled && NGUITools.GetActive(gameObject)) panel.SetDirty();
	}

	public UIPanel CreatePanel()
	{
		if (panel == null && enabled && NGUITools.GetActive(gameObject))
		{
			panel = UIPanel.Find(transform, true);
			if (panel != null)
			{
				panel.AddWidget(this);
				CalculateFinalAlpha(Time.frameCount);
			}
		}
		return panel;
	}

	public void RemoveFromPanel()
	{
		if (panel != null)
		{
			panel.RemoveWidget(this);
			panel = null;
		}
		drawCall = null;
	}

	/// <summary>Project extension: re-find the panel after the material changed (grey mode).</summary>
	public void RebindPanel()
	{
		RemoveFromPanel();
		CreatePanel();
		MarkAsChanged();
	}

	public void CheckLayer()
	{
		if (panel != null && panel.gameObject.layer != gameObject.layer) gameObject.layer = panel.gameObject.layer;
	}

	public override void ParentHasChanged()
	{
		if (panel != null)
		{
			UIPanel p = UIPanel.Find(transform, true);
			if (panel != p)
			{
				RemoveFromPanel();
				CreatePanel();
			}
		}
	}

	public virtual void MakePixelPerfect()
	{
		Transform t = transform;
		Vector3 pos = t.localPosition;
		pos.z = Mathf.Round(pos.z);
		pos.x = Mathf.Round(pos.x);
		pos.y = Mathf.Round(pos.y);
		t.localPosition = pos;
		Vector3 ls = t.localScale;
		t.localScale = new Vector3(Mathf.Sign(ls.x), Mathf.Sign(ls.y), 1f);
	}

	/// <summary>Project extension: visibility driven by another widget (ignorCaculateVisible).</summary>
	public void SetVisibleByPanel(bool visible)
	{
		UpdateVisibility(mIsVisibleByAlpha, visible);
	}

	public bool UpdateVisibility(bool visibleByAlpha, bool visibleByPanel)
	{
		if (mIsVisibleByAlpha != visibleByAlpha || mIsVisibleByPanel != visibleByPanel)
		{
			bool was = isVisible;
			mChanged = true;
			mIsVisibleByAlpha = visibleByAlpha;
			mIsVisibleByPanel = visibleByPanel;
			if (onVisibleChange != null && was != isVisible) onVisibleChange(isVisible);
			return true;
		}
		return false;
	}

	public bool UpdateGeometry(int frame)
	{
		// No geometry is built here: the call only reports and clears the changed flag, where NGUI
		// fills the widget's vertices, UVs and colours.
		bool changed = mChanged;
		mChanged = false;
		return changed;
	}

	public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols) { }

	public static int FullCompareFunc(UIWidget left, UIWidget right)
	{
		int val = UIPanel.CompareFunc(left.panel, right.panel);
		return (val == 0) ? PanelCompareFunc(left, right) : val;
	}

	public static int PanelCompareFunc(UIWidget left, UIWidget right)
	{
		// Ties in depth give 0 here; NGUI's comparison goes on to the materials so that widgets
		// sharing a material sit next to each other.
		if (left.mDepth < right.mDepth) return -1;
		if (left.mDepth > right.mDepth) return 1;
		return 0;
	}

	protected override void Awake()
	{
		base.Awake();
	}

	protected override void OnInit()
	{
		base.OnInit();
		RemoveFromPanel();
		CreatePanel();
	}

	protected override void OnAnchor()
	{
		Transform t = transform;
		Transform parentT = t.parent;
		Vector3 pos = t.localPosition;
		Vector2 pvt = pivotOffset;
		float lt = pos.x - pvt.x * mWidth;
		float rt = lt + mWidth;
		float bt = pos.y - pvt.y * mHeight;
		float tt = bt + mHeight;

		if (leftAnchor.target != null) lt = AnchorValue(leftAnchor, parentT, true);
		if (rightAnchor.target != null) rt = AnchorValue(rightAnchor, parentT, true);
		if (bottomAnchor.target != null) bt = AnchorValue(bottomAnchor, parentT, false);
		if (topAnchor.target != null) tt = AnchorValue(topAnchor, parentT, false);

		int w = Mathf.FloorToInt(rt - lt + 0.5f);
		int h = Mathf.FloorToInt(tt - bt + 0.5f);
		Vector3 newPos = new Vector3(Mathf.Lerp(lt, rt, pvt.x), Mathf.Lerp(bt, tt, pvt.y), pos.z);
		if (newPos != pos) t.localPosition = newPos;
		if (w < minWidth) w = minWidth;
		if (h < minHeight) h = minHeight;
		SetDimensions(w, h);
	}

	/// <summary>Position of an anchored side in the parent's space, from the target's rect.</summary>
	static float AnchorValue(AnchorPoint ap, Transform parentT, bool horizontal)
	{
		Vector3 min, max;
		UIRect r = ap.rect != null ? ap.rect : ap.target.GetComponent<UIRect>();
		if (r != null)
		{
			Vector3[] c = r.localCorners;
			min = c[0];
			max = c[2];
		}
		else
		{
			min = max = Vector3.zero;
		}
		Vector3 off = parentT != null ? NGUIMath.OffsetBetween(parentT, ap.target) : ap.target.localPosition;
		float a = horizontal ? min.x : min.y;
		float b = horizontal ? max.x : max.y;
		float o = horizontal ? off.x : off.y;
		return Mathf.Lerp(a, b, ap.relative) + o + ap.absolute;
	}

	protected override void OnUpdate()
	{
		if (panel == null) CreatePanel();
	}

	protected override void OnDisable()
	{
		RemoveFromPanel();
		base.OnDisable();
	}

	protected override void OnDestroy()
	{
		RemoveFromPanel();
		base.OnDestroy();
	}
}

/// <summary>Base of the NGUI containers (buttons, toggles, grids, progress bars).</summary>
public class UIWidgetContainer : MonoBehaviour { }

/// <summary>A draw call: here it draws nothing and only keeps its settings.</summary>
public class UIDrawCall : MonoBehaviour
{
	public enum Clipping { None = 0, TextureMask = 1, SoftClip = 3, ConstrainButDontClip = 4 }
	public enum ShadowMode { None, Receive, CastAndReceive }

	public delegate void OnRenderCallback(Material mat);
	public delegate void OnRenderQueueChanged(int renderQueue);

	static List<UIDrawCall> mActiveList = new List<UIDrawCall>();
	static List<UIDrawCall> mInactiveList = new List<UIDrawCall>();

	public static List<UIDrawCall> activeList { get { return mActiveList; } }
	public static List<UIDrawCall> inactiveList { get { return mInactiveList; } }

	// Project extension: tunables of the draw-call shrink pass that UpdateDc runs.
	public static int lowPoint = 0;
	public static int shrinkPoint = 0;
	public static float shrinkTime = 0f;

	public int widgetCount = 0;
	public int depthStart = int.MaxValue;
	public int depthEnd = int.MinValue;
	public UIPanel manager;
	public UIPanel panel;
	public Texture2D clipTexture;
	public bool alwaysOnScreen = false;
	public bool isDirty = false;
	public OnRenderCallback onRender;
	public OnRenderQueueChanged onRenderQueueChanged;
	public Material baseMaterial;
	public Texture mainTexture;
	public Shader shader;
	public int renderQueue;
	public int sortingOrder;

	public static void UpdateDc() { }

	/// <summary>
	/// Empty in this stub; NGUI destroys the active draw calls and clears the active list here.
	/// </summary>
	public static void ClearAll() { }

	/// <summary>
	/// The lists are only cleared and no draw call object is destroyed, unlike NGUI, which destroys
	/// the active and inactive draw calls.
	/// </summary>
	public static void ReleaseAll() { mActiveList.Clear(); mInactiveList.Clear(); }

	public static int Count(UIPanel panel)
	{
		int count = 0;
		for (int i = 0; i < mActiveList.Count; ++i) if (mActiveList[i].manager == panel) ++count;
		return count;
	}
}

/// <summary>Collects widgets below it; depth, alpha and clipping of the region it draws.</summary>
public class UIPanel : UIRect
{
	public delegate void OnGeometryUpdated();
	public delegate void OnClippingMoved(UIPanel panel);
	public enum RenderQueue { Automatic, StartAt, Explicit }

	public static BetterList<UIPanel> list = new BetterList<UIPanel>();

	public OnGeometryUpdated onGeometryUpdated;
	public OnClippingMoved onClipMove;
	public bool showInPanelTool = true;
	public bool generateNormals = false;
	public bool widgetsAreStatic = false;
	public bool cullWhileDragging = true;
	public bool alwaysOnScreen = false;
	public bool anchorOffset = false;
	public bool softBorderPadding = true;
	public RenderQueue renderQueue = RenderQueue.Automatic;
	public int startingRenderQueue = 3000;
	[NonSerialized] public List<UIWidget> widgets = new List<UIWidget>();
	[NonSerialized] public List<UIDrawCall> drawCalls = new List<UIDrawCall>();
	[NonSerialized] public Matrix4x4 worldToLocal = Matrix4x4.identity;
	[NonSerialized] public Vector4 drawCallClipRange = new Vector4(0f, 0f, 1f, 1f);

	[SerializeField] float mAlpha = 1f;
	[SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
	[SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
	[SerializeField] Vector2 mClipSoftness = new Vector2(4f, 4f);
	[SerializeField] int mDepth = 0;
	[SerializeField] int mSortingOrder = 0;
	[SerializeField] Vector2 mClipOffset = Vector2.zero;
	Vector3[] mCorners = new Vector3[4];
	bool mRebuild;
	int mAlphaFrameID = -1;

	public static int nextUnusedDepth
	{
		get
		{
			int highest = int.MinValue;
			for (int i = 0; i < list.size; ++i) highest = Mathf.Max(highest, list[i].depth);
			return (highest == int.MinValue) ? 0 : highest + 1;
		}
	}

	public override float alpha
	{
		get { return mAlpha; }
		set
		{
			float val = Mathf.Clamp01(value);
			if (mAlpha != val)
			{
				mAlpha = val;
				mAlphaFrameID = -1;
				for (int i = 0; i < widgets.Count; ++i) widgets[i].Invalidate(false);
				SetDirty();
			}
		}
	}

	public int depth
	{
		get { return mDepth; }
		set
		{
			if (mDepth != value)
			{
				mDepth = value;
				list.Sort(CompareFunc);
			}
		}
	}

	public int sortingOrder
	{
		get { return mSortingOrder; }
		set { mSortingOrder = value; }
	}

	public float width { get { return GetViewSize().x; } }
	public float height { get { return GetViewSize().y; } }

	public bool halfPixelOffset { get { return false; } }
	public bool usedForUI { get { return true; } }
	public bool hasClipping { get { return mClipping == UIDrawCall.Clipping.SoftClip || mClipping == UIDrawCall.Clipping.TextureMask; } }
	/// <summary>
	/// Only this panel's own clipping is checked; NGUI also counts clipping on the panels above it.
	/// </summary>
	public bool hasCumulativeClipping { get { return hasClipping; } }

	public UIDrawCall.Clipping clipping
	{
		get { return mClipping; }
		set { if (mClipping != value) { mClipping = value; mChanged = true; } }
	}

	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set
		{
			if (Mathf.Abs(mClipOffset.x - value.x) > 0.001f || Mathf.Abs(mClipOffset.y - value.y) > 0.001f)
			{
				mClipOffset = value;
				InvalidateClipping();
				if (onClipMove != null) onClipMove(this);
			}
		}
	}

	void InvalidateClipping()
	{
		mChanged = true;
		for (int i = 0; i < list.size; ++i)
		{
			UIPanel p = list[i];
			if (p != this && p.parentPanel == this) p.InvalidateClipping();
		}
	}

	public Vector4 baseClipRegion
	{
		get { return mClipRange; }
		set
		{
			if (Mathf.Abs(mClipRange.x - value.x) > 0.001f || Mathf.Abs(mClipRange.y - value.y) > 0.001f ||
				Mathf.Abs(mClipRange.z - value.z) > 0.001f || Mathf.Abs(mClipRange.w - value.w) > 0.001f)
			{
				mClipRange = value;
				mChanged = true;
				if (onClipMove != null) onClipMove(this);
			}
		}
	}

	/// <summary>Clip region moved by the clip offset: x, y centre, z, w size.</summary>
	public Vector4 finalClipRegion
	{
		get
		{
			Vector2 size = GetViewSize();
			if (mClipping != UIDrawCall.Clipping.None)
				return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, size.x, size.y);
			return new Vector4(0f, 0f, size.x, size.y);
		}
	}

	public Vector2 clipSoftness
	{
		get { return mClipSoftness; }
		set { mClipSoftness = value; }
	}

	public UIPanel parentPanel
	{
		get
		{
			Transform t = transform.parent;
			return t != null ? Find(t, false) : null;
		}
	}

	public override Vector3[] localCorners
	{
		get
		{
			Vector4 cr = finalClipRegion;
			float x0 = cr.x - 0.5f * cr.z;
			float y0 = cr.y - 0.5f * cr.w;
			float x1 = x0 + cr.z;
			float y1 = y0 + cr.w;
			mCorners[0] = new Vector3(x0, y0);
			mCorners[1] = new Vector3(x0, y1);
			mCorners[2] = new Vector3(x1, y1);
			mCorners[3] = new Vector3(x1, y0);
			return mCorners;
		}
	}

	public override Vector3[] worldCorners
	{
		get
		{
			Vector3[] lc = localCorners;
			Vector3[] wc = new Vector3[4];
			Transform t = transform;
			for (int i = 0; i < 4; ++i) wc[i] = t.TransformPoint(lc[i]);
			return wc;
		}
	}

	public static int CompareFunc(UIPanel a, UIPanel b)
	{
		if (a != null && b != null)
		{
			if (a == b) return 0;
			if (a.mSortingOrder < b.mSortingOrder) return -1;
			if (a.mSortingOrder > b.mSortingOrder) return 1;
			if (a.mDepth < b.mDepth) return -1;
			if (a.mDepth > b.mDepth) return 1;
			return a.GetInstanceID() < b.GetInstanceID() ? -1 : 1;
		}
		return 0;
	}

	/// <summary>Size of the visible region: the clip size when clipped, else the screen as the root scales it.</summary>
	public virtual Vector2 GetViewSize()
	{
		if (mClipping != UIDrawCall.Clipping.None) return new Vector2(mClipRange.z, mClipRange.w);
		return NGUITools.screenSize * GetPixelSizeAdjustment();
	}

	public Vector2 GetWindowSize() { return GetViewSize(); }

	public float GetPixelSizeAdjustment()
	{
		UIRoot rt = NGUITools.FindInParents<UIRoot>(gameObject);
		return rt != null ? rt.pixelSizeAdjustment : 1f;
	}

	public override float CalculateFinalAlpha(int frameID)
	{
		if (mAlphaFrameID != frameID)
		{
			mAlphaFrameID = frameID;
			UIRect pt = parent;
			finalAlpha = (pt != null) ? pt.CalculateFinalAlpha(frameID) * mAlpha : mAlpha;
		}
		return finalAlpha;
	}

	public void SetRect(float x, float y, float width, float height)
	{
		int finalWidth = Mathf.FloorToInt(width + 0.5f);
		int finalHeight = Mathf.FloorToInt(height + 0.5f);
		finalWidth = ((finalWidth >> 1) << 1);
		finalHeight = ((finalHeight >> 1) << 1);
		Transform t = transform;
		Vector3 pos = t.localPosition;
		pos.x = Mathf.Floor(x);
		pos.y = Mathf.Floor(y);
		if (finalWidth < 2) finalWidth = 2;
		if (finalHeight < 2) finalHeight = 2;
		baseClipRegion = new Vector4(pos.x, pos.y, finalWidth, finalHeight);
	}

	public bool IsVisible(Vector3 a, Vector3 b, Vector3 c, Vector3 d)
	{
		if (mClipping == UIDrawCall.Clipping.None || mClipping == UIDrawCall.Clipping.ConstrainButDontClip) return true;
		Vector4 cr = finalClipRegion;
		Transform t = transform;
		a = t.InverseTransformPoint(a); b = t.InverseTransformPoint(b);
		c = t.InverseTransformPoint(c); d = t.InverseTransformPoint(d);
		float minX = Mathf.Min(Mathf.Min(a.x, b.x), Mathf.Min(c.x, d.x));
		float maxX = Mathf.Max(Mathf.Max(a.x, b.x), Mathf.Max(c.x, d.x));
		float minY = Mathf.Min(Mathf.Min(a.y, b.y), Mathf.Min(c.y, d.y));
		float maxY = Mathf.Max(Mathf.Max(a.y, b.y), Mathf.Max(c.y, d.y));
		float cx0 = cr.x - cr.z * 0.5f, cx1 = cr.x + cr.z * 0.5f;
		float cy0 = cr.y - cr.w * 0.5f, cy1 = cr.y + cr.w * 0.5f;
		return !(maxX < cx0 || maxY < cy0 || minX > cx1 || minY > cy1);
	}

	public bool IsVisible(Vector3 worldPos)
	{
		return IsVisible(worldPos, worldPos, worldPos, worldPos);
	}

	public bool IsVisible(UIWidget w)
	{
		Vector3[] c = w.worldCorners;
		return IsVisible(c[0], c[1], c[2], c[3]);
	}

	public bool Affects(UIWidget w)
	{
		return w != null && w.panel == this;
	}

	public void AddWidget(UIWidget w)
	{
		if (w == null || widgets.Contains(w)) return;
		widgets.Add(w);
		SortWidgets();
		SetDirty();
	}

	public void RemoveWidget(UIWidget w)
	{
		if (widgets.Remove(w)) SetDirty();
	}

	public void SortWidgets()
	{
		widgets.Sort(UIWidget.PanelCompareFunc);
	}

	public void SetDirty() { mRebuild = true; }

	/// <summary>Project extension: marks the panel for a rebuild.</summary>
	public void DirtyPanel() { mRebuild = true; }

	public void Refresh() { mRebuild = true; LateUpdate(); }

	public void RebuildAllDrawCalls() { mRebuild = true; }

	/// <summary>
	/// Only clears the rebuild flag; NGUI fills the geometry of all the panel's draw calls here.
	/// </summary>
	public void FillAllDrawCalls() { mRebuild = false; }

	public static void ClearAllDrawCalls() { }

	/// <summary>The panel a transform draws into: the nearest UIPanel up the tree, created at the top if asked.</summary>
	public static UIPanel Find(Transform trans, bool createIfMissing, int layer)
	{
		UIPanel panel = null;
		Transform t = trans;
		while (panel == null && t != null)
		{
			panel = t.GetComponent<UIPanel>();
			if (panel != null) return panel;
			if (t.parent == null) break;
			t = t.parent;
		}
		// The layer argument is ignored, and just a bare UIPanel is added to the topmost object;
		// NGUI uses the layer for the UI it creates there.
		if (createIfMissing && panel == null && trans != t)
		{
			panel = t.gameObject.AddComponent<UIPanel>();
		}
		return panel;
	}

	public static UIPanel Find(Transform trans, bool createIfMissing) { return Find(trans, createIfMissing, -1); }

	public static UIPanel Find(Transform trans) { return Find(trans, false, -1); }

	public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
	{
		Vector4 cr = finalClipRegion;
		float offsetX = cr.z * 0.5f;
		float offsetY = cr.w * 0.5f;
		Vector2 minRect = new Vector2(min.x, min.y);
		Vector2 maxRect = new Vector2(max.x, max.y);
		Vector2 minArea = new Vector2(cr.x - offsetX, cr.y - offsetY);
		Vector2 maxArea = new Vector2(cr.x + offsetX, cr.y + offsetY);
		if (softBorderPadding && mClipping == UIDrawCall.Clipping.SoftClip)
		{
			minArea.x += mClipSoftness.x; minArea.y += mClipSoftness.y;
			maxArea.x -= mClipSoftness.x; maxArea.y -= mClipSoftness.y;
		}
		return NGUIMath.ConstrainRect(minRect, maxRect, minArea, maxArea);
	}

	public bool ConstrainTargetToBounds(Transform target, ref Bounds targetBounds, bool immediate)
	{
		Vector3 offset = CalculateConstrainOffset(targetBounds.min, targetBounds.max);
		if (offset.sqrMagnitude > 0f)
		{
			if (immediate)
			{
				target.localPosition += offset;
				targetBounds.center += offset;
				SpringPosition sp = target.GetComponent<SpringPosition>();
				if (sp != null) sp.enabled = false;
			}
			else
			{
				SpringPosition sp = SpringPosition.Begin(target.gameObject, target.localPosition + offset, 13f);
				sp.ignoreTimeScale = true;
				sp.worldSpace = false;
			}
			return true;
		}
		return false;
	}

	public bool ConstrainTargetToBounds(Transform target, bool immediate)
	{
		Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(transform, target);
		return ConstrainTargetToBounds(target, ref bounds, immediate);
	}

	protected override void OnAnchor() { }

	protected override void Awake()
	{
		base.Awake();
	}

	protected override void OnEnable()
	{
		if (!list.Contains(this))
		{
			list.Add(this);
			list.Sort(CompareFunc);
		}
		base.OnEnable();
	}

	protected override void OnInit()
	{
		if (!list.Contains(this))
		{
			list.Add(this);
			list.Sort(CompareFunc);
		}
		base.OnInit();
	}

	protected override void OnDisable()
	{
		list.Remove(this);
		base.OnDisable();
	}

	/// <summary>Refreshes alpha and visibility (clipping culls widgets outside the clip region) of its widgets.</summary>
	void LateUpdate()
	{
		// Each panel refreshes only its own widgets' alpha and visibility and builds no draw calls
		// or meshes, whereas NGUI drives the update and filling of all panels from a single
		// panel's LateUpdate.
		if (mRebuild || mChanged)
		{
			bool rebuilt = mRebuild;
			mRebuild = false;
			mChanged = false;
			int frame = Time.frameCount;
			bool clipped = hasClipping;
			for (int i = 0; i < widgets.Count; ++i)
			{
				UIWidget w = widgets[i];
				if (w == null) continue;
				float a = w.CalculateFinalAlpha(frame);
				if (!w.ignorCaculateVisible) w.UpdateVisibility(a > 0.001f, !clipped || IsVisible(w));
				w.UpdateGeometry(frame);
			}
			if (rebuilt && onGeometryUpdated != null) onGeometryUpdated();
		}
	}
}

/// <summary>Top of an NGUI hierarchy: scales the UI to a fixed virtual height.</summary>
public class UIRoot : MonoBehaviour
{
	public enum Scaling { PixelPerfect, FixedSize, FixedSizeOnMobiles }
	public enum Constraint { Fit, Fill, FitWidth, FitHeight }

	public static List<UIRoot> list = new List<UIRoot>();

	public Scaling scalingStyle = Scaling.PixelPerfect;
	public int manualWidth = 1280;
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;
	public bool fitWidth = false;
	public bool fitHeight = true;
	public bool adjustByDPI = false;
	public bool shrinkPortraitUI = false;

	public int activeHeight
	{
		get
		{
			// FixedSizeOnMobiles is treated as FixedSize on every platform, and fitWidth,
			// fitHeight, adjustByDPI and shrinkPortraitUI are never read; NGUI applies the manual
			// height for FixedSizeOnMobiles only on mobile platforms.
			if (scalingStyle == Scaling.FixedSize || scalingStyle == Scaling.FixedSizeOnMobiles) return manualHeight;
			int h = Mathf.Max(2, NGUITools.screenSize.y > 0 ? (int)NGUITools.screenSize.y : manualHeight);
			if (h < minimumHeight) return minimumHeight;
			if (h > maximumHeight) return maximumHeight;
			return h;
		}
	}

	public float pixelSizeAdjustment
	{
		get
		{
			int h = Mathf.RoundToInt(NGUITools.screenSize.y);
			return h <= 0 ? 1f : GetPixelSizeAdjustment(h);
		}
	}

	public static float GetPixelSizeAdjustment(GameObject go)
	{
		UIRoot root = NGUITools.FindInParents<UIRoot>(go);
		return (root != null) ? root.pixelSizeAdjustment : 1f;
	}

	public float GetPixelSizeAdjustment(int height)
	{
		height = Mathf.Max(2, height);
		if (scalingStyle == Scaling.FixedSize || scalingStyle == Scaling.FixedSizeOnMobiles) return (float)manualHeight / height;
		if (height < minimumHeight) return (float)minimumHeight / height;
		if (height > maximumHeight) return (float)maximumHeight / height;
		return 1f;
	}

	protected virtual void OnEnable() { if (!list.Contains(this)) list.Add(this); }
	protected virtual void OnDisable() { list.Remove(this); }

	protected virtual void Start() { UpdateScale(); }

	void Update() { UpdateScale(); }

	public void UpdateScale()
	{
		float size = 2f / activeHeight;
		Transform t = transform;
		Vector3 ls = t.localScale;
		if (!(Mathf.Abs(ls.x - size) <= float.Epsilon) || !(Mathf.Abs(ls.y - size) <= float.Epsilon) || !(Mathf.Abs(ls.z - size) <= float.Epsilon))
			t.localScale = new Vector3(size, size, size);
	}
}
