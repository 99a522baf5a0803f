// Replacement for NGUI's HUD Text add-on as the project calls it: a floating text animated by curves (scale, position, colour) over time.
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

/// <summary>Animates its object by curves from begin() and calls back when the longest curve ends.</summary>
public class HUDText : MonoBehaviour
{
	static List<HUDText> mActive = new List<HUDText>();

	public string animationName = string.Empty;
	public float animationStartTime = 0f;

	float mInterval;
	AnimationCurve mScaleX, mScaleY, mPosY, mPosX, mColorR, mColorG, mColorB, mColorA;
	LuaFunction mDone;
	Vector3 mStartPos;
	bool mRunning;

	public static HUDText begin(GameObject parent, float interval, AnimationCurve scaleCurveX, AnimationCurve scaleCurveY,
		AnimationCurve positionCurveY, AnimationCurve colorCurveA, LuaFunction pDoneCompleteCallBack)
	{
		return begin(parent, interval, scaleCurveX, scaleCurveY, positionCurveY, null, null, null, null, colorCurveA, pDoneCompleteCallBack);
	}

	public static HUDText begin(GameObject parent, float interval, AnimationCurve scaleCurveX, AnimationCurve scaleCurveY,
		AnimationCurve positionCurveY, AnimationCurve positionCurveX, AnimationCurve colorCurveG, AnimationCurve colorCurveB,
		AnimationCurve colorCurveR, AnimationCurve colorCurveA, LuaFunction pDoneCompleteCallBack)
	{
		if (parent == null) return null;
		HUDText hud = parent.GetComponent<HUDText>();
		if (hud == null) hud = parent.AddComponent<HUDText>();
		hud.mInterval = interval;
		hud.mScaleX = scaleCurveX;
		hud.mScaleY = scaleCurveY;
		hud.mPosY = positionCurveY;
		hud.mPosX = positionCurveX;
		hud.mColorR = colorCurveR;
		hud.mColorG = colorCurveG;
		hud.mColorB = colorCurveB;
		hud.mColorA = colorCurveA;
		hud.mDone = pDoneCompleteCallBack;
		hud.Restart();
		return hud;
	}

	/// <summary>Advances every running HUD text (when the owner drives them instead of Update).</summary>
	public static void UpdateHudText()
	{
		for (int i = mActive.Count - 1; i >= 0; --i)
		{
			if (i < mActive.Count && mActive[i] != null) mActive[i].Tick();
		}
	}

	public void Restart()
	{
		mStartPos = transform.localPosition;
		animationStartTime = Time.time;
		mRunning = true;
		if (!mActive.Contains(this)) mActive.Add(this);
		Apply(0f);
	}

	public void stop()
	{
		mRunning = false;
		mActive.Remove(this);
	}

	float Duration
	{
		get
		{
			float d = mInterval;
			AnimationCurve[] curves = { mScaleX, mScaleY, mPosY, mPosX, mColorR, mColorG, mColorB, mColorA };
			for (int i = 0; i < curves.Length; ++i)
			{
				AnimationCurve c = curves[i];
				if (c != null && c.keys != null && c.keys.Length > 0) d = Mathf.Max(d, c.keys[c.keys.Length - 1].time);
			}
			return d;
		}
	}

	void Update() { Tick(); }

	void Tick()
	{
		if (!mRunning) return;
		float t = Time.time - animationStartTime;
		Apply(t);
		if (t >= Duration)
		{
			stop();
			if (mDone != null) mDone.Call(gameObject);
		}
	}

	void Apply(float t)
	{
		Transform tr = transform;
		Vector3 s = tr.localScale;
		if (mScaleX != null) s.x = mScaleX.Evaluate(t);
		if (mScaleY != null) s.y = mScaleY.Evaluate(t);
		tr.localScale = s;
		Vector3 p = mStartPos;
		if (mPosX != null) p.x += mPosX.Evaluate(t);
		if (mPosY != null) p.y += mPosY.Evaluate(t);
		tr.localPosition = p;
		UIWidget w = GetComponent<UIWidget>();
		if (w != null)
		{
			Color c = w.color;
			if (mColorR != null) c.r = mColorR.Evaluate(t);
			if (mColorG != null) c.g = mColorG.Evaluate(t);
			if (mColorB != null) c.b = mColorB.Evaluate(t);
			if (mColorA != null) c.a = mColorA.Evaluate(t);
			w.color = c;
		}
	}

	void OnDestroy() { mActive.Remove(this); }
}
