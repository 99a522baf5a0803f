// Replacement for NGUI's tweens and callbacks: EventDelegate, UITweener and the Tween* family, SpringPanel, SpringPosition, the Animated* helpers, UIPlayTween/UIPlayAnimation/ActiveAnimation, TypewriterEffect.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>A callback: a C# delegate, or a method of a MonoBehaviour by name.</summary>
[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	[SerializeField] MonoBehaviour mTarget;
	[SerializeField] string mMethodName;
	public bool oneShot = false;
	[NonSerialized] Callback mCachedCallback;

	public EventDelegate() { }
	public EventDelegate(Callback call) { Set(call); }
	public EventDelegate(MonoBehaviour target, string methodName) { Set(target, methodName); }

	public MonoBehaviour target { get { return mTarget; } set { mTarget = value; mCachedCallback = null; } }
	public string methodName { get { return mMethodName; } set { mMethodName = value; mCachedCallback = null; } }

	public bool isValid
	{
		get { return mCachedCallback != null || (mTarget != null && !string.IsNullOrEmpty(mMethodName)); }
	}

	public bool isEnabled
	{
		get
		{
			if (mCachedCallback != null) return true;
			return mTarget != null && mTarget.enabled;
		}
	}

	void Set(Callback call)
	{
		Clear();
		if (call != null)
		{
			mCachedCallback = call;
			mTarget = call.Target as MonoBehaviour;
			mMethodName = call.Method.Name;
		}
	}

	public void Set(MonoBehaviour target, string methodName)
	{
		Clear();
		mTarget = target;
		mMethodName = methodName;
	}

	public void Clear()
	{
		mTarget = null;
		mMethodName = null;
		mCachedCallback = null;
	}

	public bool Execute()
	{
		if (mCachedCallback != null)
		{
			mCachedCallback();
			return true;
		}
		if (mTarget != null && !string.IsNullOrEmpty(mMethodName))
		{
			// Only a parameterless method is found, so a named method that takes arguments makes
			// Execute return false; NGUI's EventDelegate can also call methods with the parameters
			// it stores.
			MethodInfo mi = mTarget.GetType().GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (mi != null)
			{
				mi.Invoke(mTarget, null);
				return true;
			}
		}
		return false;
	}

	public override bool Equals(object obj)
	{
		if (obj == null) return !isValid;
		if (obj is Callback)
		{
			Callback callback = obj as Callback;
			if (callback.Equals(mCachedCallback)) return true;
			MonoBehaviour mb = callback.Target as MonoBehaviour;
			return (mTarget == mb && string.Equals(mMethodName, callback.Method.Name));
		}
		if (obj is EventDelegate)
		{
			EventDelegate del = obj as EventDelegate;
			if (mCachedCallback != null && del.mCachedCallback != null) return mCachedCallback.Equals(del.mCachedCallback);
			return (mTarget == del.mTarget && string.Equals(mMethodName, del.mMethodName));
		}
		return false;
	}

	public override int GetHashCode() { return 0; }

	public override string ToString()
	{
		if (mTarget != null) return mTarget.GetType() + "/" + mMethodName;
		return mMethodName;
	}

	/// <summary>Runs every delegate in the list; one-shot ones are removed after they ran.</summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count;)
		{
			EventDelegate del = list[i];
			if (del != null)
			{
				// There is no try/catch here, so an exception from one delegate stops the rest of
				// the list; NGUI's version catches it, logs it and goes on with the next delegate.
				del.Execute();
				if (i >= list.Count) break;
				if (list[i] != del) continue;
				if (del.oneShot)
				{
					list.RemoveAt(i);
					continue;
				}
			}
			++i;
		}
	}

	public static bool IsValid(List<EventDelegate> list)
	{
		if (list != null)
		{
			for (int i = 0, imax = list.Count; i < imax; ++i)
			{
				EventDelegate del = list[i];
				if (del != null && del.isValid) return true;
			}
		}
		return false;
	}

	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		if (list != null)
		{
			EventDelegate del = new EventDelegate(callback);
			list.Clear();
			list.Add(del);
			return del;
		}
		return null;
	}

	public static void Set(List<EventDelegate> list, EventDelegate del)
	{
		if (list != null)
		{
			list.Clear();
			list.Add(del);
		}
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list != null)
		{
			for (int i = 0, imax = list.Count; i < imax; ++i)
			{
				EventDelegate del = list[i];
				if (del != null && del.Equals(callback)) return del;
			}
			EventDelegate ed = new EventDelegate(callback);
			ed.oneShot = oneShot;
			list.Add(ed);
			return ed;
		}
		return null;
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev.oneShot); }

	public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
	{
		if (list == null) return;
		for (int i = 0, imax = list.Count; i < imax; ++i)
		{
			EventDelegate del = list[i];
			if (del != null && del.Equals(ev)) return;
		}
		EventDelegate copy = new EventDelegate();
		copy.mTarget = ev.mTarget;
		copy.mMethodName = ev.mMethodName;
		copy.mCachedCallback = ev.mCachedCallback;
		copy.oneShot = oneShot;
		list.Add(copy);
	}

	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		if (list != null)
		{
			for (int i = 0, imax = list.Count; i < imax; ++i)
			{
				EventDelegate del = list[i];
				if (del != null && del.Equals(callback))
				{
					list.RemoveAt(i);
					return true;
				}
			}
		}
		return false;
	}

	public static bool Remove(List<EventDelegate> list, EventDelegate ev)
	{
		if (list != null)
		{
			for (int i = 0, imax = list.Count; i < imax; ++i)
			{
				EventDelegate del = list[i];
				if (del != null && del.Equals(ev))
				{
					list.RemoveAt(i);
					return true;
				}
			}
		}
		return false;
	}
}

/// <summary>
/// Base of the tweens: advances a factor 0..1 over duration (after delay), eases it with method
/// (the project's TweenType) and the animation curve, and applies it through OnUpdate.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }
	public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }

	// Project extension: called with the direction when a play finishes.
	public delegate void OnFinishedCallBack(bool forward);

	public static UITweener current;

	public TweenType method = TweenType.linear;
	public Style style = Style.Once;
	/// <summary>
	/// Defaults to null in this stub, so Sample passes the eased value straight through; NGUI's
	/// tweener defaults to a straight 0-to-1 curve.
	/// </summary>
	public AnimationCurve animationCurve = null;
	public bool ignoreTimeScale = true;
	public float delay = 0f;
	public float duration = 1f;
	public bool steeperCurves = false;
	public int tweenGroup = 0;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	public OnFinishedCallBack onfinishedCallBack;
	public GameObject eventReceiver;
	public string callWhenFinished;

	bool mStarted = false;
	float mStartTime = 0f;
	float mDuration = 0f;
	float mAmountPerDelta = 1000f;
	float mFactor = 0f;
	List<EventDelegate> mTemp = null;

	public float amountPerDelta
	{
		get
		{
			if (duration == 0f) return 1000f;
			if (mDuration != duration)
			{
				mDuration = duration;
				mAmountPerDelta = Mathf.Abs(1f / duration) * Mathf.Sign(mAmountPerDelta);
			}
			return mAmountPerDelta;
		}
	}

	public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); } }

	public Direction direction { get { return amountPerDelta < 0f ? Direction.Reverse : Direction.Forward; } }

	protected virtual void Reset()
	{
		if (!mStarted)
		{
			SetStartToCurrentValue();
			SetEndToCurrentValue();
		}
	}

	protected virtual void Start() { DoUpdate(); }

	protected void Update() { DoUpdate(); }

	protected void DoUpdate()
	{
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		float time = ignoreTimeScale ? Time.realtimeSinceStartup : Time.time;

		if (!mStarted)
		{
			delta = 0;
			mStarted = true;
			mStartTime = time + delay;
		}
		if (time < mStartTime) return;

		mFactor += (duration == 0f) ? 1f : amountPerDelta * delta;

		if (style == Style.Loop)
		{
			if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
		}
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f)
			{
				mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
				mAmountPerDelta = -mAmountPerDelta;
			}
			else if (mFactor < 0f)
			{
				mFactor = -mFactor;
				mFactor -= Mathf.Floor(mFactor);
				mAmountPerDelta = -mAmountPerDelta;
			}
		}

		if ((style == Style.Once) && (duration == 0f || mFactor > 1f || mFactor < 0f))
		{
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor, true);
			enabled = false;

			if (current != this)
			{
				UITweener before = current;
				current = this;
				bool forward = mAmountPerDelta > 0f || duration == 0f && mAmountPerDelta >= 0f;
				if (onfinishedCallBack != null) onfinishedCallBack(forward);
				if (onFinished != null)
				{
					mTemp = onFinished;
					onFinished = new List<EventDelegate>();
					EventDelegate.Execute(mTemp);
					for (int i = 0; i < mTemp.Count; ++i)
					{
						EventDelegate ed = mTemp[i];
						if (ed != null && !ed.oneShot) EventDelegate.Add(onFinished, ed, ed.oneShot);
					}
					mTemp = null;
				}
				if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
					eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
				current = before;
			}
		}
		else Sample(mFactor, false);
	}

	public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
	public void SetOnFinished(EventDelegate del) { EventDelegate.Set(onFinished, del); }
	public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }
	public void AddOnFinished(EventDelegate del) { EventDelegate.Add(onFinished, del); }
	public void RemoveOnFinished(EventDelegate del)
	{
		if (onFinished != null) onFinished.Remove(del);
		if (mTemp != null) mTemp.Remove(del);
	}

	void OnDisable() { mStarted = false; }

	/// <summary>Eases factor with method and the curve and applies it.</summary>
	public void Sample(float factor, bool isFinished)
	{
		float val = Mathf.Clamp01(factor);
		val = Tween.tweenTo(val, method);
		if (animationCurve != null) val = animationCurve.Evaluate(val);
		OnUpdate(val, isFinished);
	}

	public void Play() { Play(true); }
	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }

	public void Play(bool forward)
	{
		mAmountPerDelta = Mathf.Abs(amountPerDelta);
		if (!forward) mAmountPerDelta = -mAmountPerDelta;
		enabled = true;
		DoUpdate();
	}

	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = (amountPerDelta < 0f) ? 1f : 0f;
		Sample(mFactor, false);
	}

	public void Toggle()
	{
		if (mFactor > 0f) mAmountPerDelta = -amountPerDelta;
		else mAmountPerDelta = Mathf.Abs(amountPerDelta);
		enabled = true;
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	/// <summary>Adds (or reuses) a T on go and starts it from its current state.</summary>
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp != null && comp.tweenGroup != 0)
		{
			comp = null;
			T[] comps = go.GetComponents<T>();
			for (int i = 0, imax = comps.Length; i < imax; ++i)
			{
				comp = comps[i];
				if (comp != null && comp.tweenGroup == 0) break;
				comp = null;
			}
		}
		if (comp == null) comp = go.AddComponent<T>();
		// A reused tweener keeps its delay, animationCurve and onFinished list in this stub,
		// whereas NGUI's Begin sets delay to zero and clears onFinished before restarting.
		comp.mStarted = false;
		comp.duration = duration;
		comp.mFactor = 0f;
		comp.mAmountPerDelta = Mathf.Abs(comp.amountPerDelta);
		comp.style = Style.Once;
		comp.eventReceiver = null;
		comp.callWhenFinished = null;
		comp.enabled = true;
		return comp;
	}

	public virtual void SetStartToCurrentValue() { }
	public virtual void SetEndToCurrentValue() { }
}

/// <summary>Tweens the alpha of a widget / panel (UIRect) on the same object.</summary>
public class TweenAlpha : UITweener
{
	[Range(0f, 1f)] public float from = 1f;
	[Range(0f, 1f)] public float to = 1f;

	bool mCached = false;
	UIRect mRect;
	Material mMat;

	void Cache()
	{
		mCached = true;
		mRect = GetComponent<UIRect>();
		if (mRect == null)
		{
			Renderer ren = GetComponent<Renderer>();
			if (ren != null) mMat = ren.material;
			if (mMat == null) mRect = GetComponentInChildren<UIRect>();
		}
	}

	public float value
	{
		get
		{
			if (!mCached) Cache();
			if (mRect != null) return mRect.alpha;
			if (mMat != null) return mMat.color.a;
			return 1f;
		}
		set
		{
			if (!mCached) Cache();
			if (mRect != null) mRect.alpha = value;
			else if (mMat != null)
			{
				Color c = mMat.color;
				c.a = value;
				mMat.color = c;
			}
		}
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = UITweener.Begin<TweenAlpha>(go, duration);
		comp.from = comp.value;
		comp.to = alpha;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}

	public override void SetStartToCurrentValue() { from = value; }
	public override void SetEndToCurrentValue() { to = value; }
}

/// <summary>Tweens a widget's colour (no caller: a shell with its real base).</summary>
public class TweenColor : UITweener
{
	protected override void OnUpdate(float factor, bool isFinished) { }
}

/// <summary>Tweens the local (or world) position.</summary>
public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;
	public bool worldSpace = false;

	public Vector3 value
	{
		get { return worldSpace ? transform.position : transform.localPosition; }
		set
		{
			if (worldSpace) transform.position = value;
			else transform.localPosition = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = UITweener.Begin<TweenPosition>(go, duration);
		comp.from = comp.value;
		comp.to = pos;
		if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
		return comp;
	}
}

/// <summary>Tweens the local rotation (no caller: a shell with its real base).</summary>
public class TweenRotation : UITweener
{
	protected override void OnUpdate(float factor, bool isFinished) { }
}

/// <summary>Tweens the local scale.</summary>
public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;
	public bool updateTable = false;

	public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = from * (1f - factor) + to * factor;
		if (updateTable)
		{
			UITable table = NGUITools.FindInParents<UITable>(gameObject);
			if (table != null) table.repositionNow = true;
		}
	}

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		comp.from = comp.value;
		comp.to = scale;
		if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
		return comp;
	}

	public override void SetStartToCurrentValue() { from = value; }
	public override void SetEndToCurrentValue() { to = value; }
}

/// <summary>Tweens between two transforms (no caller: a shell with its real base).</summary>
public class TweenTransform : UITweener
{
	protected override void OnUpdate(float factor, bool isFinished) { }
}

/// <summary>Tweens a widget's width (no caller: a shell with its real base).</summary>
public class TweenWidth : UITweener
{
	protected override void OnUpdate(float factor, bool isFinished) { }
}

/// <summary>Tweens a widget's height (no caller: a shell with its real base).</summary>
public class TweenHeight : UITweener
{
	protected override void OnUpdate(float factor, bool isFinished) { }
}

/// <summary>Tweens a sprite's fill amount (no caller: a shell with its real base).</summary>
public class TweenFillAmount : UITweener
{
	protected override void OnUpdate(float factor, bool isFinished) { }
}

/// <summary>Tweens a camera's field of view (no caller: a shell with its real base).</summary>
public class TweenFOV : UITweener
{
	protected override void OnUpdate(float factor, bool isFinished) { }
}

/// <summary>Tweens a camera's orthographic size (no caller: a shell with its real base).</summary>
public class TweenOrthoSize : UITweener
{
	protected override void OnUpdate(float factor, bool isFinished) { }
}

/// <summary>Tweens an audio source's volume (no caller: a shell with its real base).</summary>
public class TweenVolume : UITweener
{
	protected override void OnUpdate(float factor, bool isFinished) { }
}

/// <summary>Springs a panel's position to a target, moving its clip offset the other way.</summary>
public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public static SpringPanel current;

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;
	// Project extension: an extra offset the owner keeps with the spring.
	public Vector3 offset = Vector3.zero;

	UIPanel mPanel;
	Transform mTrans;
	UIScrollView mDrag;

	protected virtual void Start()
	{
		mPanel = GetComponent<UIPanel>();
		mDrag = GetComponent<UIScrollView>();
		mTrans = transform;
	}

	protected virtual void Update() { AdvanceTowardsPosition(); }

	protected virtual void AdvanceTowardsPosition()
	{
		if (mTrans == null) Start();
		float delta = Time.unscaledDeltaTime;
		bool trigger = false;
		Vector3 before = mTrans.localPosition;
		Vector3 after = NGUIMath.SpringLerp(mTrans.localPosition, target, strength, delta);

		if ((after - target).sqrMagnitude < 0.01f)
		{
			after = target;
			enabled = false;
			trigger = true;
		}
		mTrans.localPosition = after;

		Vector3 offset = after - before;
		if (mPanel != null)
		{
			Vector2 cr = mPanel.clipOffset;
			cr.x -= offset.x;
			cr.y -= offset.y;
			mPanel.clipOffset = cr;
		}
		if (mDrag != null) mDrag.UpdateScrollbars(false);

		if (trigger && onFinished != null)
		{
			current = this;
			onFinished();
			current = null;
		}
	}

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}
}

/// <summary>Springs a transform's position to a target.</summary>
public class SpringPosition : MonoBehaviour
{
	public delegate void OnFinished();

	public static SpringPosition current;

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public bool worldSpace = false;
	public bool ignoreTimeScale = false;
	/// <summary>
	/// updateScrollView is never read in this stub; NGUI's SpringPosition uses it to find the
	/// parent scroll view and update its scrollbars while moving.
	/// </summary>
	public bool updateScrollView = false;
	public OnFinished onFinished;

	Transform mTrans;

	void Start() { mTrans = transform; }

	void Update()
	{
		if (mTrans == null) mTrans = transform;
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		Vector3 pos = worldSpace ? mTrans.position : mTrans.localPosition;
		pos = NGUIMath.SpringLerp(pos, target, strength, delta);
		// A fixed threshold of 0.01 squared units ends the spring here; NGUI's version derives its
		// threshold from the squared distance to the target when the spring starts.
		bool done = (pos - target).sqrMagnitude < 0.01f;
		if (done) pos = target;
		if (worldSpace) mTrans.position = pos;
		else mTrans.localPosition = pos;
		if (done)
		{
			enabled = false;
			current = this;
			if (onFinished != null) onFinished();
			current = null;
		}
	}

	public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition>();
		if (sp == null) sp = go.AddComponent<SpringPosition>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		if (!sp.enabled) sp.enabled = true;
		return sp;
	}
}

/// <summary>Keeps a widget's alpha at an animated value (no caller: a shell).</summary>
public class AnimatedAlpha : MonoBehaviour
{
}

/// <summary>Keeps a widget's colour at an animated value (no caller: a shell).</summary>
public class AnimatedColor : MonoBehaviour
{
}

/// <summary>Keeps a widget's size at animated values (no caller: a shell).</summary>
public class AnimatedWidget : MonoBehaviour
{
}

/// <summary>Plays an animation and reports its end (no caller: a shell).</summary>
public class ActiveAnimation : MonoBehaviour
{
}

/// <summary>Plays an animation on a trigger (no caller: a shell).</summary>
public class UIPlayAnimation : MonoBehaviour
{
}

/// <summary>Plays the tweens of a target on a trigger (no caller: a shell).</summary>
public class UIPlayTween : MonoBehaviour
{
}

/// <summary>Reveals a label's text a few characters at a time (no caller: a shell).</summary>
public class TypewriterEffect : MonoBehaviour
{
}
