// Replacement for NGUI's input: UICamera, UIEventListener, buttons, toggles, input field, progress bar/slider/scroll bar, popup list, key binding/navigation and the drag helpers.
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

/// <summary>
/// The UI event camera. No screen raycasts are made here: events reach objects through
/// Notify (a SendMessage of OnClick, OnPress, ... as NGUI sends them), which also fills the current touch.
/// </summary>
public class UICamera : MonoBehaviour
{
	public enum ControlScheme { Mouse, Touch, Controller }
	public enum ClickNotification { None, Always, BasedOnDelta }
	public enum EventType { World_3D, UI_3D, World_2D, UI_2D }

	public delegate bool GetKeyStateFunc(KeyCode key);
	public delegate float GetAxisFunc(string name);
	public delegate bool GetAnyKeyFunc();
	public delegate void OnScreenResize();
	public delegate void OnCustomInput();
	public delegate void OnSchemeChange();
	public delegate void MoveDelegate(Vector2 delta);
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void FloatDelegate(GameObject go, float delta);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject obj);
	public delegate void KeyCodeDelegate(GameObject go, KeyCode key);
	public delegate int GetTouchCountCallback();
	public delegate Touch GetTouchCallback(int index);

	/// <summary>State of one mouse button or finger.</summary>
	public class MouseOrTouch
	{
		public KeyCode key = KeyCode.None;
		public Vector2 pos;
		public Vector2 lastPos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public Camera pressedCam;
		public GameObject last;
		public GameObject current;
		public GameObject pressed;
		public GameObject dragged;
		public float pressTime = 0f;
		public float clickTime = 0f;
		public ClickNotification clickNotification = ClickNotification.Always;
		public bool touchBegan = true;
		public bool pressStarted = false;
		public bool dragStarted = false;
		public int ignoreDelta = 0;

		public float deltaTime { get { return Time.time - pressTime; } }
		public bool isOverUI { get { return current != null; } }
	}

	/// <summary>A touch as a custom input source reports it.</summary>
	public class Touch
	{
		public int fingerId;
		public TouchPhase phase = TouchPhase.Began;
		public Vector2 position;
		public int tapCount = 0;
	}

	public static BetterList<UICamera> list = new BetterList<UICamera>();
	public static GetKeyStateFunc GetKeyDown;
	public static GetKeyStateFunc GetKeyUp;
	public static GetKeyStateFunc GetKey;
	public static GetAxisFunc GetAxis;
	public static GetAnyKeyFunc GetAnyKeyDown;
	public static OnScreenResize onScreenResize;
	public static OnCustomInput onCustomInput;
	public static OnSchemeChange onSchemeChange;
	public static GetTouchCountCallback GetInputTouchCount;
	public static GetTouchCallback GetInputTouch;

	public static VoidDelegate onClick;
	public static VoidDelegate onDoubleClick;
	public static BoolDelegate onHover;
	public static BoolDelegate onPress;
	public static BoolDelegate onSelect;
	public static FloatDelegate onScroll;
	public static VectorDelegate onDrag;
	public static VoidDelegate onDragStart;
	public static ObjectDelegate onDragOver;
	public static ObjectDelegate onDragOut;
	public static VoidDelegate onDragEnd;
	public static ObjectDelegate onDrop;
	public static KeyCodeDelegate onKey;
	public static BoolDelegate onTooltip;

	// Project extension: toggles the draw-call overlay.
	public static bool showDrawCall = false;

	public static Vector2 lastTouchPosition = Vector2.zero;
	public static Vector2 lastEventPosition = Vector2.zero;
	public static UICamera current = null;
	public static Camera currentCamera = null;
	public static int currentTouchID = -100;
	public static MouseOrTouch currentTouch = null;
	public static GameObject genericEventHandler;
	public static List<MouseOrTouch> activeTouches = new List<MouseOrTouch>();
	public static bool isDragging = false;
	/// <summary>
	/// In this stub hoveredObject is a plain field, so assigning it (as UIKeyNavigation does) sends
	/// no OnHover to the old or the new object, unlike NGUI, where it is a property whose setter
	/// notifies both.
	/// </summary>
	public static GameObject hoveredObject;
	static GameObject mSelected;
	static MouseOrTouch[] mMouse = new MouseOrTouch[] { new MouseOrTouch(), new MouseOrTouch(), new MouseOrTouch() };


	public bool debug = false;

	Camera mCam;

	public static MouseOrTouch mouse0 { get { return mMouse[0]; } }

	public static GameObject selectedObject
	{
		get { return mSelected; }
		set
		{
			if (mSelected == value) return;
			GameObject old = mSelected;
			mSelected = value;
			if (old != null) Notify(old, "OnSelect", false);
			if (value != null) Notify(value, "OnSelect", true);
		}
	}

	public static int touchCount { get { return activeTouches.Count; } }
	public static UICamera eventHandler { get { return list.size > 0 ? list.buffer[0] : null; } }

	public Camera cachedCamera { get { if (mCam == null) mCam = GetComponent<Camera>(); return mCam; } }

	public static bool IsPressed(GameObject go)
	{
		for (int i = 0; i < 3; ++i) if (mMouse[i].pressed == go) return true;
		for (int i = 0; i < activeTouches.Count; ++i) if (activeTouches[i].pressed == go) return true;
		return false;
	}

	public static MouseOrTouch GetMouse(int button) { return mMouse[button]; }

	public static MouseOrTouch GetTouch(int id, bool createIfMissing)
	{
		for (int i = 0; i < activeTouches.Count; ++i) if (activeTouches[i].key == (KeyCode)id) return activeTouches[i];
		if (!createIfMissing) return null;
		MouseOrTouch t = new MouseOrTouch();
		t.key = (KeyCode)id;
		activeTouches.Add(t);
		return t;
	}

	public static void RemoveTouch(int id)
	{
		for (int i = 0; i < activeTouches.Count; ++i)
		{
			if (activeTouches[i].key == (KeyCode)id)
			{
				activeTouches.RemoveAt(i);
				return;
			}
		}
	}

	/// <summary>Sends funcName to go (and to the generic handler), as NGUI delivers its events.</summary>
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go == null || !go.activeInHierarchy) return;
		if (obj == null) go.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
		else go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
		if (genericEventHandler != null && genericEventHandler != go)
		{
			if (obj == null) genericEventHandler.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
			else genericEventHandler.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>A full press / release / click on go at a screen position (what a tap does).</summary>
	public static void SimulateClick(GameObject go, Vector2 screenPos)
	{
		MouseOrTouch t = mMouse[0];
		t.pos = screenPos;
		t.lastPos = screenPos;
		t.delta = Vector2.zero;
		t.totalDelta = Vector2.zero;
		t.current = go;
		t.pressed = go;
		t.pressTime = Time.time;
		currentTouch = t;
		currentTouchID = -1;
		lastTouchPosition = screenPos;
		lastEventPosition = screenPos;
		if (onPress != null) onPress(go, true);
		Notify(go, "OnPress", true);
		if (onPress != null) onPress(go, false);
		Notify(go, "OnPress", false);
		if (onClick != null) onClick(go);
		Notify(go, "OnClick", null);
		t.clickTime = Time.time;
		t.pressed = null;
		currentTouch = null;
		currentTouchID = -100;
	}

	public static bool IsHighlighted(GameObject go) { return hoveredObject == go; }

	public static UICamera FindCameraForLayer(int layer)
	{
		int layerMask = 1 << layer;
		for (int i = 0; i < list.size; ++i)
		{
			UICamera cam = list.buffer[i];
			Camera uc = cam.cachedCamera;
			if (uc != null && (uc.cullingMask & layerMask) != 0) return cam;
		}
		return null;
	}

	static int CompareFunc(UICamera a, UICamera b)
	{
		Camera ca = a.cachedCamera, cb = b.cachedCamera;
		float da = ca != null ? ca.depth : 0f, db = cb != null ? cb.depth : 0f;
		if (da < db) return 1;
		if (da > db) return -1;
		return 0;
	}

	void Awake()
	{
		if (!list.Contains(this))
		{
			list.Add(this);
			list.Sort(CompareFunc);
		}
	}

	void OnEnable()
	{
		if (!list.Contains(this))
		{
			list.Add(this);
			list.Sort(CompareFunc);
		}
	}

	void OnDisable() { list.Remove(this); }

	void OnDestroy() { list.Remove(this); }
}

/// <summary>
/// Per-object event hooks: C# delegates and Lua functions. NGUI's messages (OnClick, OnPress, ...)
/// invoke them, so go.SendMessage("OnClick") clicks.
/// </summary>
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void FloatDelegate(GameObject go, float delta);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject obj);
	public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

	public object parameter;

	public VoidDelegate onSubmit;
	public VoidDelegate onClick;
	public VoidDelegate onDoubleClick;
	public BoolDelegate onHover;
	public BoolDelegate onPress;
	public BoolDelegate onSelect;
	public FloatDelegate onScroll;
	public VoidDelegate onDragStart;
	public VectorDelegate onDrag;
	public VoidDelegate onDragOver;
	public VoidDelegate onDragOut;
	public VoidDelegate onDragEnd;
	public ObjectDelegate onDrop;
	public KeyCodeDelegate onKey;
	public BoolDelegate onTooltip;

	// Project extension: the same hooks as Lua functions.
	public LuaFunction on_submit;
	public LuaFunction on_click;
	public LuaFunction on_doubleClick;
	public LuaFunction on_hover;
	public LuaFunction on_press;
	public LuaFunction on_select;
	public LuaFunction on_scroll;
	public LuaFunction on_dragStart;
	public LuaFunction on_drag;
	public LuaFunction on_dragOver;
	public LuaFunction on_dragOut;
	public LuaFunction on_dragEnd;
	public LuaFunction on_drop;
	public LuaFunction on_key;
	public LuaFunction on_tooltip;

	bool isColliderEnabled
	{
		get
		{
			Collider c = GetComponent<Collider>();
			return c == null || c.enabled;
		}
	}

	void OnSubmit() { if (isColliderEnabled) { if (onSubmit != null) onSubmit(gameObject); if (on_submit != null) on_submit.Call(gameObject); } }
	void OnClick() { if (isColliderEnabled) { if (onClick != null) onClick(gameObject); if (on_click != null) on_click.Call(gameObject); } }
	void OnDoubleClick() { if (isColliderEnabled) { if (onDoubleClick != null) onDoubleClick(gameObject); if (on_doubleClick != null) on_doubleClick.Call(gameObject); } }
	void OnHover(bool isOver) { if (isColliderEnabled) { if (onHover != null) onHover(gameObject, isOver); if (on_hover != null) on_hover.Call(gameObject, isOver); } }
	void OnPress(bool isPressed) { if (isColliderEnabled) { if (onPress != null) onPress(gameObject, isPressed); if (on_press != null) on_press.Call(gameObject, isPressed); } }
	void OnSelect(bool selected) { if (isColliderEnabled) { if (onSelect != null) onSelect(gameObject, selected); if (on_select != null) on_select.Call(gameObject, selected); } }
	void OnScroll(float delta) { if (isColliderEnabled) { if (onScroll != null) onScroll(gameObject, delta); if (on_scroll != null) on_scroll.Call(gameObject, delta); } }
	void OnDragStart() { if (onDragStart != null) onDragStart(gameObject); if (on_dragStart != null) on_dragStart.Call(gameObject); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); if (on_drag != null) on_drag.Call(gameObject, delta); }
	void OnDragOver() { if (isColliderEnabled) { if (onDragOver != null) onDragOver(gameObject); if (on_dragOver != null) on_dragOver.Call(gameObject); } }
	void OnDragOut() { if (isColliderEnabled) { if (onDragOut != null) onDragOut(gameObject); if (on_dragOut != null) on_dragOut.Call(gameObject); } }
	void OnDragEnd() { if (onDragEnd != null) onDragEnd(gameObject); if (on_dragEnd != null) on_dragEnd.Call(gameObject); }
	void OnDrop(GameObject go) { if (isColliderEnabled) { if (onDrop != null) onDrop(gameObject, go); if (on_drop != null) on_drop.Call(gameObject, go); } }
	void OnKey(KeyCode key) { if (isColliderEnabled) { if (onKey != null) onKey(gameObject, key); if (on_key != null) on_key.Call(gameObject, key); } }
	void OnTooltip(bool show) { if (isColliderEnabled) { if (onTooltip != null) onTooltip(gameObject, show); if (on_tooltip != null) on_tooltip.Call(gameObject, show); } }

	/// <summary>The listener on go, added if missing.</summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}

	void OnDestroy()
	{
		LuaFunction[] fns = { on_submit, on_click, on_doubleClick, on_hover, on_press, on_select, on_scroll, on_dragStart, on_drag, on_dragOver, on_dragOut, on_dragEnd, on_drop, on_key, on_tooltip };
		for (int i = 0; i < fns.Length; ++i) if (fns[i] != null) fns[i].Dispose();
	}
}

/// <summary>Tints its target with the state colour (normal, hover, pressed, disabled).</summary>
public class UIButtonColor : UIWidgetContainer
{
	public enum State { Normal, Hover, Pressed, Disabled }

	public GameObject tweenTarget;
	public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
	public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
	public Color disabledColor = Color.grey;
	public float duration = 0.2f;

	[NonSerialized] protected Color mStartingColor;
	[NonSerialized] protected Color mDefaultColor;
	[NonSerialized] protected bool mInitDone = false;
	[NonSerialized] protected UIWidget mWidget;
	[NonSerialized] protected State mState = State.Normal;

	public State state { get { return mState; } set { SetState(value, false); } }

	public Color defaultColor
	{
		get { if (!mInitDone) OnInit(); return mDefaultColor; }
		set { if (!mInitDone) OnInit(); mDefaultColor = value; }
	}

	public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }

	public void ResetDefaultColor() { defaultColor = mStartingColor; }

	protected virtual void OnInit()
	{
		mInitDone = true;
		if (tweenTarget == null) tweenTarget = gameObject;
		// The tint target is looked up only as a UIWidget here, unlike NGUI, which falls back to a
		// Renderer's material colour or a Light's colour when there is no widget, so such targets
		// are never tinted by this stub.
		if (tweenTarget != null) mWidget = tweenTarget.GetComponent<UIWidget>();
		if (mWidget != null) mDefaultColor = mWidget.color;
		mStartingColor = mDefaultColor;
	}

	protected virtual void Awake() { if (!mInitDone) OnInit(); }
	protected virtual void Start() { if (!mInitDone) OnInit(); if (!isEnabled) SetState(State.Disabled, true); }
	protected virtual void OnEnable() { if (mInitDone) OnHover(UICamera.IsHighlighted(gameObject)); }
	protected virtual void OnDisable() { if (mInitDone && tweenTarget != null) SetState(State.Normal, true); }

	protected virtual void OnHover(bool isOver) { if (isEnabled) SetState(isOver ? State.Hover : State.Normal, false); }

	protected virtual void OnPress(bool isPressed)
	{
		if (isEnabled) SetState(isPressed ? State.Pressed : State.Normal, false);
	}

	protected virtual void OnDragOver() { if (isEnabled) SetState(State.Pressed, false); }
	protected virtual void OnDragOut() { if (isEnabled) SetState(State.Normal, false); }

	public virtual void SetState(State state, bool instant)
	{
		if (!mInitDone) { mInitDone = true; OnInit(); }
		if (mState != state)
		{
			mState = state;
			UpdateColor(instant);
		}
	}

	/// <summary>
	/// The state colour is set at once in this stub and both instant and duration are ignored,
	/// unlike NGUI, which tweens the colour over duration with TweenColor unless instant is true.
	/// </summary>
	public void UpdateColor(bool instant)
	{
		if (mWidget == null) return;
		Color c;
		switch (mState)
		{
			case State.Hover: c = hover; break;
			case State.Pressed: c = pressed; break;
			case State.Disabled: c = disabledColor; break;
			default: c = mDefaultColor; break;
		}
		mWidget.color = c;
	}
}

/// <summary>A clickable button: on a click it runs its onClick EventDelegates.</summary>
public class UIButton : UIButtonColor
{
	public static UIButton current;

	public bool dragHighlight = false;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
	public Sprite hoverSprite2D;
	public Sprite pressedSprite2D;
	public Sprite disabledSprite2D;
	public bool pixelSnap = false;
	public List<EventDelegate> onClick = new List<EventDelegate>();

	[NonSerialized] UISprite mSprite;
	[NonSerialized] string mNormalSprite;

	/// <summary>
	/// Only a 3D Collider is checked in this stub, unlike NGUI, which also reads a Collider2D, so a
	/// button with just a Collider2D counts as enabled here whatever that collider's state, and the
	/// setter toggles the component instead.
	/// </summary>
	public override bool isEnabled
	{
		get
		{
			if (!enabled) return false;
			Collider col = GetComponent<Collider>();
			return col == null || col.enabled;
		}
		set
		{
			if (isEnabled != value)
			{
				Collider col = GetComponent<Collider>();
				if (col != null) col.enabled = value;
				else enabled = value;
				SetState(value ? State.Normal : State.Disabled, false);
			}
		}
	}

	public string normalSprite
	{
		get { if (!mInitDone) OnInit(); return mNormalSprite; }
		set
		{
			if (!mInitDone) OnInit();
			mNormalSprite = value;
			if (mSprite != null && mState == State.Normal) mSprite.spriteName = value;
		}
	}

	protected override void OnInit()
	{
		base.OnInit();
		mSprite = (mWidget as UISprite);
		if (mSprite != null) mNormalSprite = mSprite.spriteName;
	}

	protected virtual void OnClick()
	{
		// This stub runs onClick for any currentTouchID, unlike NGUI, which skips clicks made with
		// the right or middle mouse button (touch IDs -2 and -3).
		if (current == null && isEnabled)
		{
			current = this;
			EventDelegate.Execute(onClick);
			current = null;
		}
	}

	public override void SetState(State state, bool immediate)
	{
		base.SetState(state, immediate);
		// Sprite swapping here works only on a UISprite, and hoverSprite2D, pressedSprite2D and
		// disabledSprite2D are never read, unlike NGUI, which swaps those on a UI2DSprite.
		if (mSprite != null)
		{
			switch (state)
			{
				case State.Normal: SetSprite(mNormalSprite); break;
				case State.Hover: SetSprite(string.IsNullOrEmpty(hoverSprite) ? mNormalSprite : hoverSprite); break;
				case State.Pressed: SetSprite(pressedSprite); break;
				case State.Disabled: SetSprite(disabledSprite); break;
			}
		}
	}

	protected void SetSprite(string sp)
	{
		if (mSprite != null && !string.IsNullOrEmpty(sp) && mSprite.spriteName != sp)
		{
			mSprite.spriteName = sp;
			if (pixelSnap) mSprite.MakePixelPerfect();
		}
	}
}

/// <summary>Activates a target on click (no caller: a shell).</summary>
public class UIButtonActivate : MonoBehaviour
{
}

/// <summary>Sends a message on a trigger (no caller: a shell).</summary>
public class UIButtonMessage : MonoBehaviour
{
}

/// <summary>Offsets a target while pressed (no caller: a shell).</summary>
public class UIButtonOffset : MonoBehaviour
{
}

/// <summary>Rotates a target while pressed (no caller: a shell).</summary>
public class UIButtonRotation : MonoBehaviour
{
}

/// <summary>Scales a target while pressed (no caller: a shell).</summary>
public class UIButtonScale : MonoBehaviour
{
}

/// <summary>Swaps sprites on a button by state (no caller: a shell).</summary>
public class UIImageButton : MonoBehaviour
{
}

/// <summary>A check box / radio button; only its validator type is used (ExUIToggle).</summary>
public class UIToggle : UIWidgetContainer
{
	public delegate bool Validate(bool choice);

	public static UIToggle current;
	/// <summary>
	/// value is a plain field in this stub, so setting it runs no onChange, updates no toggle group
	/// and shows or hides no checkmark, unlike NGUI, where value is a property that does all of
	/// these.
	/// </summary>
	public bool value;
}

/// <summary>Toggles components with a toggle.</summary>
public class UIToggledComponents : MonoBehaviour
{
	public List<MonoBehaviour> activate;
	public List<MonoBehaviour> deactivate;

	/// <summary>
	/// Nothing in this stub hooks Toggle to a toggle's onChange, so it runs only when something
	/// calls it, unlike NGUI, whose UIToggledComponents adds it to the onChange of the UIToggle on
	/// its own object in Awake.
	/// </summary>
	public void Toggle()
	{
		if (!enabled || UIToggle.current == null) return;
		bool val = UIToggle.current.value;
		if (activate != null) for (int i = 0; i < activate.Count; ++i) activate[i].enabled = val;
		if (deactivate != null) for (int i = 0; i < deactivate.Count; ++i) deactivate[i].enabled = !val;
	}
}

/// <summary>Toggles objects with a toggle (no caller: a shell).</summary>
public class UIToggledObjects : MonoBehaviour
{
}

/// <summary>An editable text field; only its validator type is used.</summary>
public class UIInput : MonoBehaviour
{
	public delegate char OnValidate(string text, int charIndex, char addedChar);
}

/// <summary>OnGUI input helper (no caller: a shell).</summary>
public class UIInputOnGUI : MonoBehaviour
{
}

/// <summary>A progress bar: value 0..1 drives the foreground widget's fill.</summary>
public class UIProgressBar : UIWidgetContainer
{
	public enum FillDirection { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

	public delegate void OnDragFinished();
	// Project extension: called when a bar starts, so effects can attach (UIProgressBarEffect).
	public delegate void OnEffectInit(UIProgressBar bar);

	public static UIProgressBar current;
	public static OnEffectInit OnEffectInitFunc;

	public OnDragFinished onDragFinished;
	public Transform thumb;
	[SerializeField] protected UIWidget mBG;
	[SerializeField] protected UIWidget mFG;
	[SerializeField] protected float mValue = 1f;
	[SerializeField] protected FillDirection mFill = FillDirection.LeftToRight;
	protected int mLastValue = 0;
	public int numberOfSteps = 0;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	// Project extensions: the bar's effect names and where they sit.
	public bool isShowEffect = false;
	public string normalEffect = string.Empty;
	public string fullEffect = string.Empty;
	public string updateEffect = string.Empty;
	public Vector3 nEffectPos = Vector3.zero;
	public Vector3 fEffectPos = Vector3.zero;
	public Vector3 uEffectPos = Vector3.zero;


	public UIWidget foregroundWidget { get { return mFG; } set { if (mFG != value) { mFG = value; ForceUpdate(); } } }
	public UIWidget backgroundWidget { get { return mBG; } set { if (mBG != value) { mBG = value; ForceUpdate(); } } }
	public FillDirection fillDirection { get { return mFill; } set { if (mFill != value) { mFill = value; ForceUpdate(); } } }

	public float value
	{
		get
		{
			if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
			return mValue;
		}
		set
		{
			float val = Mathf.Clamp01(value);
			if (mValue != val)
			{
				float before = this.value;
				mValue = val;
				if (before != this.value)
				{
					ForceUpdate();
					if (current == null && NGUITools.GetActive(this) && EventDelegate.IsValid(onChange))
					{
						current = this;
						EventDelegate.Execute(onChange);
						current = null;
					}
				}
			}
		}
	}

	public float alpha
	{
		get
		{
			if (mFG != null) return mFG.alpha;
			if (mBG != null) return mBG.alpha;
			return 1f;
		}
		set
		{
			if (mFG != null) mFG.alpha = value;
			if (mBG != null) mBG.alpha = value;
		}
	}

	protected bool isHorizontal { get { return (mFill == FillDirection.LeftToRight || mFill == FillDirection.RightToLeft); } }
	protected bool isInverted { get { return (mFill == FillDirection.RightToLeft || mFill == FillDirection.TopToBottom); } }

	protected virtual void Start()
	{
		if (OnEffectInitFunc != null) OnEffectInitFunc(this);
		ForceUpdate();
	}

	protected virtual void Update()
	{
		if (mFG == null) return;
		int val = Mathf.RoundToInt(mValue * 1000f);
		if (val != mLastValue) ForceUpdate();
	}

	/// <summary>Applies the value: a filled sprite gets the fill amount, else the foreground width/height scales.</summary>
	public virtual void ForceUpdate()
	{
		mLastValue = Mathf.RoundToInt(mValue * 1000f);
		if (mFG != null)
		{
			// A foreground that is not a filled sprite is resized here to the background's width
			// or height times value, never below its minimum, the thumb is not moved, and a filled
			// sprite gets no direction or invert from fillDirection, unlike NGUI, which sets the
			// widget's drawRegion, places the thumb and sets the fill direction and inversion.
			UIBasicSprite sprite = mFG as UIBasicSprite;
			if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
			{
				sprite.fillAmount = value;
			}
			else if (mBG != null)
			{
				if (isHorizontal) mFG.width = Mathf.Max(mFG.minWidth, Mathf.RoundToInt(mBG.width * value));
				else mFG.height = Mathf.Max(mFG.minHeight, Mathf.RoundToInt(mBG.height * value));
			}
		}
	}

	protected virtual void OnStart() { }
}

/// <summary>A progress bar the user can drag.</summary>
public class UISlider : UIProgressBar
{
}

/// <summary>A scroll bar (no caller: a shell).</summary>
public class UIScrollBar : UISlider
{
}

/// <summary>Colours a sprite along a gradient by a slider value.</summary>
public class UISliderColors : MonoBehaviour
{
	public UISprite sprite;
	public Color[] colors = new Color[] { Color.red, Color.yellow, Color.green };
}

/// <summary>A drop-down list; only its legacy event type is used.</summary>
public class UIPopupList : UIWidgetContainer
{
	public delegate void LegacyEvent(string val);
}

/// <summary>Binds a key to a click / selection of this object.</summary>
public class UIKeyBinding : MonoBehaviour
{
	public enum Action { PressAndClick, Select, All }
	public enum Modifier { Any, Shift, Control, Alt, None }

	static List<UIKeyBinding> mList = new List<UIKeyBinding>();

	/// <summary>
	/// This stub has no Update, so the bound key and modifier are never polled and nothing is
	/// pressed, clicked or selected, unlike NGUI, which checks them each frame and acts by action;
	/// here the list only serves IsBound.
	/// </summary>
	public KeyCode keyCode = KeyCode.None;
	public Modifier modifier = Modifier.None;
	public Action action = Action.PressAndClick;

	public static bool IsBound(KeyCode key)
	{
		for (int i = 0, imax = mList.Count; i < imax; ++i)
		{
			UIKeyBinding kb = mList[i];
			if (kb != null && kb.keyCode == key) return true;
		}
		return false;
	}

	protected virtual void OnEnable() { mList.Add(this); }
	protected virtual void OnDisable() { mList.Remove(this); }
}

/// <summary>Keyboard / controller navigation between widgets.</summary>
public class UIKeyNavigation : MonoBehaviour
{
	public enum Constraint { None, Vertical, Horizontal, Explicit }

	public static BetterList<UIKeyNavigation> list = new BetterList<UIKeyNavigation>();

	public Constraint constraint = Constraint.None;
	public GameObject onUp;
	public GameObject onDown;
	public GameObject onLeft;
	public GameObject onRight;
	public GameObject onClick;
	public GameObject onTab;
	public bool startsSelected = false;

	public static UIKeyNavigation current
	{
		get
		{
			GameObject hover = UICamera.hoveredObject;
			if (hover == null) return null;
			return hover.GetComponent<UIKeyNavigation>();
		}
	}

	public bool isColliderEnabled
	{
		get
		{
			if (enabled && gameObject.activeInHierarchy)
			{
				Collider c = GetComponent<Collider>();
				return c == null || c.enabled;
			}
			return false;
		}
	}

	protected virtual void OnEnable() { list.Add(this); }
	protected virtual void OnDisable() { list.Remove(this); }

	public GameObject GetLeft() { return onLeft != null ? onLeft : (constraint == Constraint.Vertical || constraint == Constraint.Explicit ? null : Get(Vector3.left, 1f, 2f)); }
	public GameObject GetRight() { return onRight != null ? onRight : (constraint == Constraint.Vertical || constraint == Constraint.Explicit ? null : Get(Vector3.right, 1f, 2f)); }
	public GameObject GetUp() { return onUp != null ? onUp : (constraint == Constraint.Horizontal || constraint == Constraint.Explicit ? null : Get(Vector3.up, 2f, 1f)); }
	public GameObject GetDown() { return onDown != null ? onDown : (constraint == Constraint.Horizontal || constraint == Constraint.Explicit ? null : Get(Vector3.down, 2f, 1f)); }

	/// <summary>The nearest navigable object in direction myDir (distances weighted by x/y).</summary>
	public GameObject Get(Vector3 myDir, float x, float y)
	{
		Transform t = transform;
		myDir = t.TransformDirection(myDir);
		Vector3 myCenter = t.position;
		GameObject go = null;
		float min = float.MaxValue;
		for (int i = 0; i < list.size; ++i)
		{
			UIKeyNavigation nav = list[i];
			if (nav == this || nav.constraint == Constraint.Explicit || !nav.isColliderEnabled) continue;
			Vector3 dir = nav.transform.position - myCenter;
			float dot = Vector3.Dot(myDir, dir.normalized);
			if (dot < 0.707f) continue;
			dir = t.InverseTransformDirection(dir);
			dir.x *= x;
			dir.y *= y;
			float mag = dir.sqrMagnitude;
			if (mag > min) continue;
			go = nav.gameObject;
			min = mag;
		}
		return go;
	}

	public virtual void OnNavigate(KeyCode key)
	{
		GameObject go = null;
		switch (key)
		{
			case KeyCode.LeftArrow: go = GetLeft(); break;
			case KeyCode.RightArrow: go = GetRight(); break;
			case KeyCode.UpArrow: go = GetUp(); break;
			case KeyCode.DownArrow: go = GetDown(); break;
		}
		if (go != null) UICamera.hoveredObject = go;
	}

	public virtual void OnKey(KeyCode key)
	{
		if (key == KeyCode.Tab)
		{
			GameObject go = onTab;
			if (go == null) go = GetRight();
			if (go == null) go = GetDown();
			if (go != null) UICamera.hoveredObject = go;
		}
	}

	protected virtual void OnClick()
	{
		if (onClick != null) UICamera.hoveredObject = onClick;
	}
}

/// <summary>Old name of the key navigation (no caller: a shell).</summary>
public class UIButtonKeys : UIKeyNavigation
{
}

/// <summary>Forwards the events it gets to a target object.</summary>
public class UIForwardEvents : MonoBehaviour
{
	public GameObject target;
	public bool onHover = false;
	public bool onPress = false;
	public bool onClick = false;
	public bool onDoubleClick = false;
	public bool onSelect = false;
	public bool onDrag = false;
	public bool onDrop = false;
	public bool onSubmit = false;
	public bool onScroll = false;

	void OnHover(bool isOver) { if (onHover && target != null) target.SendMessage("OnHover", isOver, SendMessageOptions.DontRequireReceiver); }
	void OnPress(bool pressed) { if (onPress && target != null) target.SendMessage("OnPress", pressed, SendMessageOptions.DontRequireReceiver); }
	void OnClick() { if (onClick && target != null) target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver); }
	void OnDoubleClick() { if (onDoubleClick && target != null) target.SendMessage("OnDoubleClick", SendMessageOptions.DontRequireReceiver); }
	void OnSelect(bool selected) { if (onSelect && target != null) target.SendMessage("OnSelect", selected, SendMessageOptions.DontRequireReceiver); }
	void OnDrag(Vector2 delta) { if (onDrag && target != null) target.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver); }
	void OnDrop(GameObject go) { if (onDrop && target != null) target.SendMessage("OnDrop", go, SendMessageOptions.DontRequireReceiver); }
	void OnSubmit() { if (onSubmit && target != null) target.SendMessage("OnSubmit", SendMessageOptions.DontRequireReceiver); }
	void OnScroll(float delta) { if (onScroll && target != null) target.SendMessage("OnScroll", delta, SendMessageOptions.DontRequireReceiver); }
}

/// <summary>Runs EventDelegate lists on events (no caller: a shell).</summary>
public class UIEventTrigger : MonoBehaviour
{
}

/// <summary>Plays a sound on a trigger (no caller: a shell).</summary>
public class UIPlaySound : MonoBehaviour
{
}

/// <summary>Drives the NGUI sound volume from a slider.</summary>
public class UISoundVolume : MonoBehaviour { }

/// <summary>Saves an option in PlayerPrefs (no caller: a shell).</summary>
public class UISavedOption : MonoBehaviour
{
}

/// <summary>Drags its target (no caller: a shell).</summary>
public class UIDragObject : MonoBehaviour
{
}

/// <summary>Resizes a widget when dragged (no caller: a shell).</summary>
public class UIDragResize : MonoBehaviour
{
}

/// <summary>Passes drags on this object to its scroll view.</summary>
public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
	[SerializeField, HideInInspector] UIScrollView draggablePanel;

	void OnEnable()
	{
		if (scrollView == null && draggablePanel != null) scrollView = draggablePanel;
		if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
	}

	void OnPress(bool pressed)
	{
		if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (scrollView != null && enabled && NGUITools.GetActive(gameObject)) scrollView.Press(pressed);
	}

	void OnDrag(Vector2 delta)
	{
		if (scrollView != null && NGUITools.GetActive(this)) scrollView.Drag(delta);
	}

	void OnScroll(float delta)
	{
		if (scrollView != null && NGUITools.GetActive(this)) scrollView.Scroll(delta);
	}
}

/// <summary>Drags a camera when dragged (only its field is used).</summary>
public class UIDragCamera : MonoBehaviour
{
	public UIDraggableCamera draggableCamera;
}

/// <summary>A draggable camera (no caller: a shell).</summary>
public class UIDraggableCamera : MonoBehaviour
{
}

/// <summary>A drag-and-drop item (no caller: a shell).</summary>
public class UIDragDropItem : MonoBehaviour
{
}

/// <summary>Root for dragged items (no caller: a shell).</summary>
public class UIDragDropRoot : MonoBehaviour
{
}

/// <summary>A drop target; reparentTarget is where dropped items go.</summary>
public class UIDragDropContainer : MonoBehaviour
{
	public Transform reparentTarget;
}

/// <summary>A tooltip (no caller: a shell).</summary>
public class UITooltip : MonoBehaviour
{
}

/// <summary>A scrolling text list (no caller: a shell).</summary>
public class UITextList : MonoBehaviour
{
}
