/*
 * Holds the settings AttachedFX.Create reads to spawn an attached particle effect: effect name,
 * stick mode, delays, weight, Lua callback, hide strategy and layer.
 */
using LuaInterface;
using UnityEngine;

public class AttachFxBuildInfo
{
	public string PSName;

	public FxStickMode StickMode;

	public AttachedFX.TAttachedFxType FxType;

	public float PlayDelay;

	public float PlayForwardTime;

	public float BreakTime;

	public FxWeight FxWeight;

	public LuaFunction SucCallBack;

	public bool ForceCreate;

	public bool IgnoreCount;

	public FxHideStrategy HideFxStrategy;

	public int RepeatTimes;

	public bool IsMainRole;

	public int LayerType;

	public AttachFxBuildInfo()
	{
		StickMode = new FxStickMode();
	}

	/// <summary>
	/// Restores defaults in place; StickMode is reset rather than reallocated, so one instance can
	/// be refilled for each build.
	/// </summary>
	public void Reset()
	{
		PSName = string.Empty;
		StickMode.Reset();
		FxType = AttachedFX.TAttachedFxType.None;
		PlayDelay = 0f;
		PlayForwardTime = 0f;
		BreakTime = 0f;
		FxWeight = global::FxWeight.DestroyOnLoad;
		SucCallBack = null;
		ForceCreate = false;
		IgnoreCount = false;
		IsMainRole = false;
		RepeatTimes = 0;
		HideFxStrategy = FxHideStrategy.HideMiddleLevel;
		LayerType = CommonConst.DefaultLayer;
	}
}
