// Replacement for NGUI's layout: UIScrollView, UIGrid, UITable, UIWrapContent, UICenterOnChild/OnClick, UIAnchor, UIStretch, UIViewport, UIOrthoCamera, UISnapshotPoint.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>A draggable clipped panel: drags move the panel and its clip offset the other way.</summary>
public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
	public enum DragEffect { None, Momentum, MomentumAndSpring }
	public enum ShowCondition { Always, OnlyIfNeeded, WhenDragging }

	public delegate void OnDragNotification();
	public delegate void OnDragCallback(Vector2 delta);
	public delegate void OnPressCallback(bool pressed);
	// Project extension: the owner supplies the content bounds instead of measuring the widgets.
	public delegate void SimpleBounds(ref Vector3 min, ref Vector3 max);

	public static BetterList<UIScrollView> list = new BetterList<UIScrollView>();

	public Movement movement = Movement.Horizontal;
	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public bool restrictWithinPanel = true;
	public bool disableDragIfFits = false;
	public bool smoothDragStart = true;
	public bool iOSDragEmulation = true;
	public float scrollWheelFactor = 0.25f;
	public float momentumAmount = 35f;
	public float dampenStrength = 9f;
	public UIProgressBar horizontalScrollBar;
	public UIProgressBar verticalScrollBar;
	public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;
	public Vector2 customMovement = new Vector2(1f, 0f);
	public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
	public OnDragNotification onDragStarted;
	public OnDragNotification onDragFinished;
	public OnDragNotification onMomentumMove;
	public OnDragNotification onStoppedMoving;
	public OnDragCallback onDragCallback;
	public OnPressCallback onPressCallback;
	public SimpleBounds simpleBounds;

	[NonSerialized] public Vector3 currentMomentum = Vector3.zero;
	[NonSerialized] public bool centerOnChild = false;

	protected Transform mTrans;
	protected UIPanel mPanel;
	protected bool mPressed = false;
	protected bool mDragStarted = false;
	protected bool mCalculatedBounds = false;
	protected Bounds mBounds;
	protected bool mIgnoreCallbacks = false;
	protected bool mMoving = false;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null)
			{
				mPanel = GetComponent<UIPanel>();
				if (mPanel == null) mPanel = gameObject.AddComponent<UIPanel>();
			}
			return mPanel;
		}
	}

	public bool isDragging { get { return mPressed && mDragStarted; } }

	public virtual Bounds bounds
	{
		get
		{
			// With simpleBounds set, the bounds are rebuilt from the delegate on every read and
			// the cache flag is ignored. The box spans the two corners it writes: min (0,-300) and
			// max (200,0) give a size of 200 × 300. Without simpleBounds, the widgets are measured
			// once, until InvalidateBounds or ResetPosition clears the flag.
			if (!mCalculatedBounds || simpleBounds != null)
			{
				mCalculatedBounds = true;
				if (mTrans == null) mTrans = transform;
				if (simpleBounds != null)
				{
					Vector3 min = Vector3.zero, max = Vector3.zero;
					simpleBounds(ref min, ref max);
					mBounds = new Bounds(min, Vector3.zero);
					mBounds.Encapsulate(max);
				}
				else mBounds = NGUIMath.CalculateRelativeWidgetBounds(mTrans, mTrans);
			}
			return mBounds;
		}
	}

	public bool canMoveHorizontally { get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.x != 0f); } }
	public bool canMoveVertically { get { return movement == Movement.Vertical || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.y != 0f); } }

	public virtual bool shouldMoveHorizontally
	{
		get
		{
			float size = bounds.size.x;
			if (panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.x * 2f;
			return Mathf.RoundToInt(size - panel.width) > 0;
		}
	}

	public virtual bool shouldMoveVertically
	{
		get
		{
			float size = bounds.size.y;
			if (panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.y * 2f;
			return Mathf.RoundToInt(size - panel.height) > 0;
		}
	}

	protected virtual void Awake()
	{
		mTrans = transform;
		mPanel = GetComponent<UIPanel>();
		if (mPanel == null) mPanel = gameObject.AddComponent<UIPanel>();
		if (mPanel.clipping == UIDrawCall.Clipping.None) mPanel.clipping = UIDrawCall.Clipping.ConstrainButDontClip;
	}

	protected virtual void OnEnable() { list.Add(this); }
	protected virtual void OnDisable() { list.Remove(this); }

	public void InvalidateBounds() { mCalculatedBounds = false; }

	public void DisableSpring()
	{
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null) sp.enabled = false;
	}

	/// <summary>Springs (or snaps) the content back inside the panel.</summary>
	public bool RestrictWithinBounds(bool instant) { return RestrictWithinBounds(instant, true, true); }

	public bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical)
	{
		if (mPanel == null) return false;
		Bounds b = bounds;
		Vector3 constraint = mPanel.CalculateConstrainOffset(b.min, b.max);
		if (!horizontal) constraint.x = 0f;
		if (!vertical) constraint.y = 0f;
		if (constraint.sqrMagnitude > 0.1f)
		{
			if (!instant && dragEffect == DragEffect.MomentumAndSpring)
			{
				Vector3 pos = mTrans.localPosition + constraint;
				pos.x = Mathf.Round(pos.x);
				pos.y = Mathf.Round(pos.y);
				SpringPanel.Begin(mPanel.gameObject, pos, 8f);
			}
			else
			{
				MoveRelative(constraint);
				if (Mathf.Abs(constraint.x) > 0.01f) currentMomentum.x = 0;
				if (Mathf.Abs(constraint.y) > 0.01f) currentMomentum.y = 0;
				if (Mathf.Abs(constraint.z) > 0.01f) currentMomentum.z = 0;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// The updateScrollbars argument is ignored in this stub, whereas NGUI refreshes the scroll
	/// bars when it is true.
	/// </summary>
	public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		if (mPanel == null) mPanel = panel;
		DisableSpring();
		Bounds b = bounds;
		if (b.min.x == b.max.x || b.min.y == b.max.y) return;
		Vector4 clip = mPanel.finalClipRegion;
		float hx = clip.z * 0.5f;
		float hy = clip.w * 0.5f;
		float left = b.min.x + hx;
		float right = b.max.x - hx;
		float bottom = b.min.y + hy;
		float top = b.max.y - hy;
		float ox = Mathf.Lerp(left, right, x);
		float oy = Mathf.Lerp(top, bottom, y);
		if (!canMoveHorizontally) ox = clip.x;
		if (!canMoveVertically) oy = clip.y;
		MoveRelative(new Vector3(clip.x - ox, clip.y - oy, 0f));
	}

	public virtual void ResetPosition()
	{
		if (NGUITools.GetActive(this))
		{
			mCalculatedBounds = false;
			Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
			SetDragAmount(pv.x, 1f - pv.y, false);
			SetDragAmount(pv.x, 1f - pv.y, true);
		}
	}

	/// <summary>
	/// This body is empty in this stub, so calling it changes nothing, whereas NGUI's version
	/// applies the scroll bars' values to the content position.
	/// </summary>
	public void UpdatePosition() { }

	public virtual void UpdateScrollbars() { UpdateScrollbars(true); }

	/// <summary>
	/// In this stub the method only marks the bounds for remeasuring. The scroll bar fields and
	/// showScrollBars are never read, whereas NGUI sets the bars' values and visibility from the
	/// bounds and the clip region.
	/// </summary>
	public virtual void UpdateScrollbars(bool recalculateBounds)
	{
		if (recalculateBounds) mCalculatedBounds = false;
	}

	/// <summary>Moves the content by a local offset: the panel moves, its clip offset moves back.</summary>
	public virtual void MoveRelative(Vector3 relative)
	{
		if (mTrans == null) mTrans = transform;
		mTrans.localPosition += relative;
		Vector2 co = panel.clipOffset;
		co.x -= relative.x;
		co.y -= relative.y;
		panel.clipOffset = co;
		UpdateScrollbars(false);
	}

	public void MoveAbsolute(Vector3 absolute)
	{
		Vector3 a = mTrans.InverseTransformPoint(absolute);
		Vector3 b = mTrans.InverseTransformPoint(Vector3.zero);
		MoveRelative(a - b);
	}

	public void Press(bool pressed)
	{
		if (onPressCallback != null) onPressCallback(pressed);
		if (!enabled || !NGUITools.GetActive(gameObject)) return;
		if (pressed)
		{
			mPressed = true;
			mDragStarted = false;
			mMoving = false;
			currentMomentum = Vector3.zero;
			DisableSpring();
		}
		else if (mPressed)
		{
			mPressed = false;
			if (restrictWithinPanel && panel.clipping != UIDrawCall.Clipping.None)
				RestrictWithinBounds(dragEffect == DragEffect.None, canMoveHorizontally, canMoveVertically);
			if (mDragStarted)
			{
				mMoving = true;
				if (onDragFinished != null) onDragFinished();
			}
			mDragStarted = false;
		}
	}

	/// <summary>A drag by a screen delta (1 pixel = 1 UI unit here); builds up momentum.</summary>
	public void Drag(Vector2 delta)
	{
		if (!enabled || !NGUITools.GetActive(gameObject)) return;
		if (!mDragStarted)
		{
			mDragStarted = true;
			if (onDragStarted != null) onDragStarted();
		}
		Vector3 offset = new Vector3(delta.x, delta.y, 0f);
		if (movement == Movement.Horizontal) offset.y = 0f;
		else if (movement == Movement.Vertical) offset.x = 0f;
		else if (movement == Movement.Custom)
		{
			offset.x *= customMovement.x;
			offset.y *= customMovement.y;
		}
		currentMomentum = Vector3.Lerp(currentMomentum, currentMomentum + offset * (0.01f * momentumAmount), 0.67f);
		MoveRelative(offset);
		if (onDragCallback != null) onDragCallback(delta);
		if (restrictWithinPanel && panel.clipping != UIDrawCall.Clipping.None && dragEffect != DragEffect.MomentumAndSpring)
			RestrictWithinBounds(true, canMoveHorizontally, canMoveVertically);
	}

	/// <summary>After a release: momentum carries the content on, then onStoppedMoving fires once.</summary>
	protected virtual void LateUpdate()
	{
		if (mPressed || !mMoving) return;
		float delta = Time.unscaledDeltaTime;
		if (dragEffect != DragEffect.None && currentMomentum.magnitude > 0.0001f)
		{
			Vector3 offset = NGUIMath.SpringDampen(ref currentMomentum, dampenStrength, delta);
			MoveRelative(offset);
			if (restrictWithinPanel && panel.clipping != UIDrawCall.Clipping.None)
			{
				if (RestrictWithinBounds(dragEffect == DragEffect.Momentum, canMoveHorizontally, canMoveVertically)) currentMomentum = Vector3.zero;
			}
			if (onMomentumMove != null) onMomentumMove();
		}
		else
		{
			currentMomentum = Vector3.zero;
			SpringPanel sp = GetComponent<SpringPanel>();
			if (sp != null && sp.enabled) return;
			mMoving = false;
			if (onStoppedMoving != null) onStoppedMoving();
		}
	}

	public void Scroll(float delta)
	{
		if (enabled && NGUITools.GetActive(gameObject) && scrollWheelFactor != 0f)
		{
			DisableSpring();
			// Here the wheel moves the content at once through Drag. With the default factor 0.25,
			// a wheel delta of 1 gives 0.25 × 100 = 25 units. NGUI instead adds the wheel delta to
			// an amount that LateUpdate plays out as momentum.
			Vector2 d = canMoveVertically ? new Vector2(0f, delta * scrollWheelFactor * 100f) : new Vector2(delta * scrollWheelFactor * 100f, 0f);
			Drag(d);
		}
	}

	public virtual void OnPan(Vector2 delta) { Drag(delta); }
}

/// <summary>Lays its children out in a grid of cellWidth x cellHeight, maxPerLine per row/column.</summary>
public class UIGrid : UIWidgetContainer
{
	public enum Arrangement { Horizontal, Vertical, CellSnap }
	public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

	public delegate void OnReposition();

	public Arrangement arrangement = Arrangement.Horizontal;
	public Sorting sorting = Sorting.None;
	public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool animateSmoothly = false;
	public bool hideInactive = false;
	public bool keepWithinPanel = false;
	public OnReposition onReposition;
	public Comparison<Transform> onCustomSort;

	[SerializeField, HideInInspector] bool sorted = false;
	protected bool mReposition = false;
	protected UIPanel mPanel;
	protected bool mInitDone = false;

	public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

	public List<Transform> GetChildList()
	{
		Transform myTrans = transform;
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (!hideInactive || (t != null && t.gameObject.activeSelf)) list.Add(t);
		}
		if (sorting != Sorting.None && arrangement != Arrangement.CellSnap)
		{
			if (sorting == Sorting.Alphabetic) list.Sort(SortByName);
			else if (sorting == Sorting.Horizontal) list.Sort(SortHorizontal);
			else if (sorting == Sorting.Vertical) list.Sort(SortVertical);
			else if (onCustomSort != null) list.Sort(onCustomSort);
			else Sort(list);
		}
		return list;
	}

	public Transform GetChild(int index)
	{
		List<Transform> list = GetChildList();
		return (index < list.Count) ? list[index] : null;
	}

	public int GetIndex(Transform trans) { return GetChildList().IndexOf(trans); }

	public void AddChild(Transform trans) { AddChild(trans, true); }

	public void AddChild(Transform trans, bool sort)
	{
		if (trans != null)
		{
			trans.parent = transform;
			ResetPosition(GetChildList());
		}
	}

	public bool RemoveChild(Transform t)
	{
		List<Transform> list = GetChildList();
		if (list.Remove(t))
		{
			ResetPosition(list);
			return true;
		}
		return false;
	}

	protected virtual void Init()
	{
		mInitDone = true;
		mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
	}

	protected virtual void Start()
	{
		if (!mInitDone) Init();
		Reposition();
		enabled = false;
	}

	protected virtual void Update()
	{
		Reposition();
		enabled = false;
	}

	public static int SortByName(Transform a, Transform b) { return string.Compare(a.name, b.name); }
	public static int SortHorizontal(Transform a, Transform b) { return a.localPosition.x.CompareTo(b.localPosition.x); }
	public static int SortVertical(Transform a, Transform b) { return b.localPosition.y.CompareTo(a.localPosition.y); }

	protected virtual void Sort(List<Transform> list) { }

	/// <summary>Places the children by index: column x, row y (or the reverse for Vertical), then shifts for the pivot.</summary>
	public virtual void Reposition()
	{
		if (!mInitDone) Init();
		mReposition = false;
		List<Transform> list = GetChildList();
		ResetPosition(list);
		if (keepWithinPanel) ConstrainWithinPanel();
		if (onReposition != null) onReposition();
	}

	public void ConstrainWithinPanel()
	{
		if (mPanel != null) mPanel.ConstrainTargetToBounds(transform, true);
	}

	protected virtual void ResetPosition(List<Transform> list)
	{
		mReposition = false;
		int x = 0;
		int y = 0;
		int maxX = 0;
		int maxY = 0;

		for (int i = 0, imax = list.Count; i < imax; ++i)
		{
			Transform t = list[i];
			Vector3 pos = t.localPosition;
			float depth = pos.z;

			if (arrangement == Arrangement.CellSnap)
			{
				if (cellWidth > 0) pos.x = Mathf.Round(pos.x / cellWidth) * cellWidth;
				if (cellHeight > 0) pos.y = Mathf.Round(pos.y / cellHeight) * cellHeight;
			}
			else pos = (arrangement == Arrangement.Horizontal) ?
				new Vector3(cellWidth * x, -cellHeight * y, depth) :
				new Vector3(cellWidth * y, -cellHeight * x, depth);

			// Children are always placed at once and animateSmoothly is ignored, whereas NGUI
			// springs them into their cells when it is set.
			t.localPosition = pos;

			maxX = Mathf.Max(maxX, x);
			maxY = Mathf.Max(maxY, y);

			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}

		if (pivot != UIWidget.Pivot.TopLeft)
		{
			Vector2 po = NGUIMath.GetPivotOffset(pivot);
			float fx, fy;
			if (arrangement == Arrangement.Horizontal)
			{
				fx = Mathf.Lerp(0f, maxX * cellWidth, po.x);
				fy = Mathf.Lerp(-maxY * cellHeight, 0f, po.y);
			}
			else
			{
				fx = Mathf.Lerp(0f, maxY * cellWidth, po.x);
				fy = Mathf.Lerp(-maxX * cellHeight, 0f, po.y);
			}
			for (int i = 0; i < list.Count; ++i)
			{
				Transform t = list[i];
				Vector3 pos = t.localPosition;
				pos.x -= fx;
				pos.y -= fy;
				t.localPosition = pos;
			}
		}
	}
}

/// <summary>Lays its children out in rows of `columns`, each cell as big as its widgets' bounds plus padding.</summary>
public class UITable : UIWidgetContainer
{
	public delegate void OnReposition();
	public enum Direction { Down, Up }
	public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

	public int columns = 0;
	public Direction direction = Direction.Down;
	public Sorting sorting = Sorting.None;
	public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
	public UIWidget.Pivot cellAlignment = UIWidget.Pivot.TopLeft;
	public bool hideInactive = true;
	public bool keepWithinPanel = false;
	public Vector2 padding = Vector2.zero;
	public OnReposition onReposition;
	public Comparison<Transform> onCustomSort;

	protected UIPanel mPanel;
	protected bool mInitDone = false;
	protected bool mReposition = false;

	public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

	public List<Transform> GetChildList()
	{
		Transform myTrans = transform;
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (!hideInactive || (t != null && t.gameObject.activeSelf)) list.Add(t);
		}
		if (sorting != Sorting.None)
		{
			if (sorting == Sorting.Alphabetic) list.Sort(UIGrid.SortByName);
			else if (sorting == Sorting.Horizontal) list.Sort(UIGrid.SortHorizontal);
			else if (sorting == Sorting.Vertical) list.Sort(UIGrid.SortVertical);
			else if (onCustomSort != null) list.Sort(onCustomSort);
		}
		return list;
	}

	protected virtual void Start()
	{
		Init();
		Reposition();
		enabled = false;
	}

	protected virtual void Init()
	{
		mInitDone = true;
		mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
	}

	protected virtual void LateUpdate()
	{
		if (mReposition) Reposition();
		enabled = false;
	}

	protected void RepositionVariableSize(List<Transform> children)
	{
		float xOffset = 0;
		float yOffset = 0;
		int cols = columns > 0 ? children.Count / columns + 1 : 1;
		int rows = columns > 0 ? columns : children.Count;
		Bounds[,] bounds = new Bounds[cols, rows];
		Bounds[] boundsRows = new Bounds[rows];
		Bounds[] boundsCols = new Bounds[cols];
		int x = 0;
		int y = 0;

		for (int i = 0, imax = children.Count; i < imax; ++i)
		{
			Transform t = children[i];
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t, !hideInactive);
			Vector3 scale = t.localScale;
			b.min = Vector3.Scale(b.min, scale);
			b.max = Vector3.Scale(b.max, scale);
			bounds[y, x] = b;
			boundsRows[x].Encapsulate(b);
			boundsCols[y].Encapsulate(b);
			if (++x >= columns && columns > 0)
			{
				x = 0;
				++y;
			}
		}

		x = 0;
		y = 0;
		Vector2 po = NGUIMath.GetPivotOffset(cellAlignment);

		for (int i = 0, imax = children.Count; i < imax; ++i)
		{
			Transform t = children[i];
			Bounds b = bounds[y, x];
			Bounds br = boundsRows[x];
			Bounds bc = boundsCols[y];
			Vector3 pos = t.localPosition;
			pos.x = xOffset + b.extents.x - b.center.x;
			pos.x -= Mathf.Lerp(0f, b.max.x - b.min.x - br.max.x + br.min.x, po.x) - padding.x;
			if (direction == Direction.Down)
			{
				pos.y = -yOffset - b.extents.y - b.center.y;
				pos.y += Mathf.Lerp(b.max.y - b.min.y - bc.max.y + bc.min.y, 0f, po.y) - padding.y;
			}
			else
			{
				pos.y = yOffset + b.extents.y - b.center.y;
				pos.y -= Mathf.Lerp(0f, b.max.y - b.min.y - bc.max.y + bc.min.y, po.y) - padding.y;
			}
			xOffset += br.size.x + padding.x * 2f;
			t.localPosition = pos;
			if (++x >= columns && columns > 0)
			{
				x = 0;
				++y;
				xOffset = 0f;
				yOffset += bc.size.y + padding.y * 2f;
			}
		}

		if (pivot != UIWidget.Pivot.TopLeft)
		{
			po = NGUIMath.GetPivotOffset(pivot);
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform);
			float fx = Mathf.Lerp(0f, b.size.x, po.x);
			float fy = Mathf.Lerp(-b.size.y, 0f, po.y);
			Transform myTrans = transform;
			for (int i = 0; i < myTrans.childCount; ++i)
			{
				Transform t = myTrans.GetChild(i);
				Vector3 pos = t.localPosition;
				pos.x -= fx;
				pos.y -= fy;
				t.localPosition = pos;
			}
		}
	}

	public virtual void Reposition()
	{
		if (!mInitDone) Init();
		mReposition = false;
		List<Transform> ch = GetChildList();
		if (ch.Count > 0) RepositionVariableSize(ch);
		if (keepWithinPanel && mPanel != null) mPanel.ConstrainTargetToBounds(transform, true);
		if (onReposition != null) onReposition();
	}
}

/// <summary>Recycles children over a long list; only its callback type is used.</summary>
public class UIWrapContent : MonoBehaviour
{
	/// <summary>
	/// No item is ever recycled and no item callback is raised, because this stub holds only the
	/// delegate type. NGUI's version repositions its children as the scroll view moves.
	/// </summary>
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);
}

/// <summary>Centres the scroll view on a child; only its callback type is used.</summary>
public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);
}

/// <summary>Centres the scroll view on a clicked child (no caller: a shell).</summary>
public class UICenterOnClick : MonoBehaviour
{
}

/// <summary>Keeps an object at a side of its container; the settings its binding reads.</summary>
public class UIAnchor : MonoBehaviour
{
	/// <summary>
	/// Nothing here moves the object, because this stub has no update logic, whereas NGUI's
	/// UIAnchor places the object from these settings.
	/// </summary>
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

	public Camera uiCamera = null;
	public GameObject container = null;
	public Side side = Side.Center;
	public bool runOnlyOnce = true;
	public Vector2 relativeOffset = Vector2.zero;
	public Vector2 pixelOffset = Vector2.zero;
}

/// <summary>Stretches a widget to its container; the settings its binding reads.</summary>
public class UIStretch : MonoBehaviour
{
	/// <summary>
	/// No resizing happens, because this stub only holds the settings, whereas NGUI's UIStretch
	/// resizes the widget from them.
	/// </summary>
	public enum Style { None, Horizontal, Vertical, Both, BasedOnHeight, FillKeepingRatio, FitInternalKeepingRatio }

	public Camera uiCamera = null;
	public GameObject container = null;
	public Style style = Style.None;
	public bool runOnlyOnce = true;
	public Vector2 relativeSize = Vector2.one;
	public Vector2 initialSize = Vector2.one;
	public Vector2 borderPadding = Vector2.zero;
}

/// <summary>Camera viewport from two corners (no caller: a shell).</summary>
public class UIViewport : MonoBehaviour
{
}

/// <summary>Orthographic UI camera helper (no caller: a shell).</summary>
public class UIOrthoCamera : MonoBehaviour
{
}

/// <summary>Where a prefab snapshot is taken from (editor data).</summary>
public class UISnapshotPoint : MonoBehaviour
{
	public bool isOrthographic = true;
	public float nearClip = -100f;
	public float farClip = 100f;
	[Range(10, 80)] public int fieldOfView = 35;
	public float orthoSize = 30f;
	public Texture2D thumbnail;
}
