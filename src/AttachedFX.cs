/*
 * Wraps one particle instance attached to a model. Create copies the build settings, spawns the
 * instance through FxManager and places or parents it according to the stick mode. Update, called
 * each frame, waits for loading to finish and then fires the success callbacks once. It also
 * counts down the play delay and does per-frame work for the modes that need it. IsTimeOut reports
 * when there is no instance or its lifetime has passed, and Clear hands the instance back to
 * FxManager. The remaining public methods forward rotation, lightning, distortion, hiding, scale
 * and playback calls to the instance only when it exists.
 */
using System;
using LuaInterface;
using UnityEngine;

public class AttachedFX : IPooledObjSupporter, IDisposable
{
	/// <summary>
	/// One mutable build info for all AttachedFX; its fields keep their values between uses until
	/// Reset is called.
	/// </summary>
	public static AttachFxBuildInfo mStaticBuildInfo = new AttachFxBuildInfo();

	[DoNotToLua]
	public ParticleInstance FX;

	/// <summary>
	/// Own copy of the build stick mode, filled by Clone in Create. Its Mode can change later: to
	/// Follow when a bone is missing, and to Spawn when PartFollow breaks off.
	/// </summary>
	private FxStickMode StickMode;

	private Vector3 SpawnPos = default(Vector3);

	private TAttachedFxType mFxType = TAttachedFxType.None;

	private float SpawnTime;

	/// <summary>
	/// Time.time after which IsTimeOut returns true. It is 0 when there is no instance or the
	/// instance uses a fake object.
	/// </summary>
	private float TimeOutDate;

	private Vector3 Offset = default(Vector3);

	/// <summary>
	/// Seconds left before playing. TryStartPlay counts it down and Play sets it to -1.
	/// </summary>
	private float mPlayDelay;

	private float mPlayForwardTime;

	/// <summary>
	/// Seconds a PartFollow effect stays parented before Update detaches it.
	/// </summary>
	private float mBreakTime;

	private bool mIsPlaying;

	private bool mHasCalledLuaCB;

	private bool mForceCreate;

	private bool mIgnoreCount;

	/// <summary>
	/// World rotation that Update re-applies each frame in UserBoneNoRotation mode. SetRotate,
	/// SetRotateZ and SetAbsoluteZ keep it current.
	/// </summary>
	private Vector3 mFixedEulerAngle = Vector3.zero;

	private ModelData mModelParent;

	/// <summary>
	/// While true, Update skips TryStartPlay, so the play delay stops counting down.
	/// </summary>
	private bool mIsHided;

	[DoNotToLua]
	public mSuccessCallBack mSuccCallBack;

	/// <summary>
	/// Only StaticFx changes behaviour here: Create forces it to loop.
	/// </summary>
	public enum TAttachedFxType
	{
		AnimFx = 0,
		StaticFx = 1,
		DynamicFx = 2,
		PlayOnceFx = 3,
		None = 4
	}

	[DoNotToLua]
	public delegate void mSuccessCallBack(AttachedFX fx);

	[DoNotToLua]
	public AttachedFX()
	{
		StickMode = new FxStickMode();
		Reset();
		Clear();
	}

	[DoNotToLua]
	public void Reset()
	{
		this.SpawnPos.Set(0f, 0f, 0f);
		this.mFxType = TAttachedFxType.None;
		this.SpawnTime = 0f;
		this.TimeOutDate = 0f;
		this.mPlayDelay = 0f;
		this.mPlayForwardTime = 0f;
		this.mBreakTime = 0f;
		this.mIsPlaying = false;
		this.mHasCalledLuaCB = false;
		this.mForceCreate = false;
		this.mFixedEulerAngle = Vector3.zero;
		this.mModelParent = null;
		this.mIsHided = false;
	}

	[DoNotToLua]
	public void Dispose()
	{
		Clear();
	}

	[DoNotToLua]
	public void Clear()
	{
		if (FX != null)
		{
			if (FX.InstanceObject != null)
			{
				// Detach from the bone or model first so a cached instance is not left under that
				// transform.
				FX.InstanceObject.transform.parent = null;
			}
			FX.DestroyOrCacheObject();
			FX = null;
		}
	}

	[DoNotToLua]
	public bool Create(ModelData parent, AttachFxBuildInfo buildInfo)
	{
		mModelParent = parent;
		mPlayDelay = buildInfo.PlayDelay;
		mPlayForwardTime = buildInfo.PlayForwardTime;
		mBreakTime = buildInfo.BreakTime;
		StickMode.Clone(buildInfo.StickMode);
		Offset = StickMode.Offset;
		mFxType = buildInfo.FxType;
		switch (StickMode.Mode)
		{
		case FxStickMode.TStickMode.Spawn:
		case FxStickMode.TStickMode.FollowNoRotation:
		case FxStickMode.TStickMode.SpawnNoPerspective:
		case FxStickMode.TStickMode.FollowNoRotationNoPerspective:
		case FxStickMode.TStickMode.SpawnNoRotation:
			// These modes are placed once at model position plus offset and are not parented. The
			// FollowNoRotation modes are then moved each frame by Update.
			SpawnPos = parent.GetPosition() + Offset;
			FX = Singleton<FxManager>.GetInstance().CreateParticleInstance(buildInfo.PSName, SpawnPos, buildInfo.FxWeight, buildInfo.SucCallBack, buildInfo.ForceCreate, buildInfo.HideFxStrategy, false);
			break;
		case FxStickMode.TStickMode.UserBone:
		case FxStickMode.TStickMode.UserBoneNoRotation:
		case FxStickMode.TStickMode.UserBoneFixedZeroRotation:
		case FxStickMode.TStickMode.UserBoneNoFixedLocalScale:
			// Model not loaded yet: spawn at model position plus offset without parenting.
			if (parent.GetInstance() == null || parent.GetInstance().InstanceObject == null)
			{
				SpawnPos = parent.GetPosition() + Offset;
				FX = Singleton<FxManager>.GetInstance().CreateParticleInstance(buildInfo.PSName, SpawnPos, buildInfo.FxWeight, buildInfo.SucCallBack, buildInfo.ForceCreate, buildInfo.HideFxStrategy, false);
				break;
			}
			Transform bone = parent.GetInstance().GetBoneByName(StickMode.BoneName, false);
			if (bone != null)
			{
				SpawnPos = Offset + bone.position;
				FX = Singleton<FxManager>.GetInstance().CreateParticleInstance(buildInfo.PSName, SpawnPos, buildInfo.FxWeight, buildInfo.SucCallBack, buildInfo.ForceCreate, buildInfo.HideFxStrategy, false);
				if (FX != null)
				{
					// UserBoneNoFixedLocalScale parents normally; the other bone modes keep a
					// fixed scale.
					if (StickMode.Mode == FxStickMode.TStickMode.UserBoneNoFixedLocalScale)
					{
						FX.Parent(bone, Offset);
					}
					else
					{
						FX.ParentFixedScale(bone, Offset);
					}
				}
			}
			else
			{
				QLog.LogWarning("Not find stick bone, stickBone={0}, sceneKey={1}, fxName={2}", StickMode.BoneName, parent.GetSceneKey(), buildInfo.PSName);
				// From here on the effect is treated as Follow and is parented to the model root
				// instead of the bone.
				StickMode.Mode = FxStickMode.TStickMode.Follow;
				FX = Singleton<FxManager>.GetInstance().CreateParticleInstance(buildInfo.PSName, SpawnPos, buildInfo.FxWeight, buildInfo.SucCallBack, buildInfo.ForceCreate, buildInfo.HideFxStrategy, false);
				if (FX != null)
				{
					FX.Parent(parent.GetInstance().GetTransform(), Offset);
				}
			}
			break;
		case FxStickMode.TStickMode.Follow:
		case FxStickMode.TStickMode.PartFollow:
		case FxStickMode.TStickMode.FollowFixedLocalScale:
			// With no loaded model nothing is created, so Create returns false for these modes.
			if (parent.GetInstance() != null && parent.GetInstance().InstanceObject != null)
			{
				FX = Singleton<FxManager>.GetInstance().CreateParticleInstance(buildInfo.PSName, SpawnPos, buildInfo.FxWeight, buildInfo.SucCallBack, buildInfo.ForceCreate, buildInfo.HideFxStrategy, false);
				if (FX != null)
				{
					if (StickMode.Mode == FxStickMode.TStickMode.FollowFixedLocalScale)
					{
						FX.ParentFixedScale(parent.GetInstance().GetTransform(), Offset);
					}
					else
					{
						FX.Parent(parent.GetInstance().GetTransform(), Offset);
					}
				}
			}
			break;
		case FxStickMode.TStickMode.BoxColiderTop:
			if (parent.GetInstance() == null || parent.GetInstance().InstanceObject == null)
			{
				SpawnPos = parent.GetPosition() + Offset;
				FX = Singleton<FxManager>.GetInstance().CreateParticleInstance(buildInfo.PSName, SpawnPos, buildInfo.FxWeight, buildInfo.SucCallBack, buildInfo.ForceCreate, buildInfo.HideFxStrategy, false);
				break;
			}
			BoxCollider boxcollider = parent.GetInstance().Boxcollider;
			if (boxcollider != null)
			{
				// Raises the offset by the collider's full height so the effect sits on top of the
				// box.
				Offset.y += boxcollider.size.y;
			}
			SpawnPos = parent.GetPosition() + Offset;
			FX = Singleton<FxManager>.GetInstance().CreateParticleInstance(buildInfo.PSName, SpawnPos, buildInfo.FxWeight, buildInfo.SucCallBack, buildInfo.ForceCreate, buildInfo.HideFxStrategy, false);
			if (FX != null)
			{
				FX.Parent(parent.GetInstance().GetTransform(), Offset);
			}
			break;
		}
		if (FX == null)
		{
			return false;
		}
		if (mFxType == TAttachedFxType.StaticFx)
		{
			FX.SetForceLoop(true);
		}
		// Only FightingHideEffectLayer is kept; any other LayerType value gives AttachEffectLayer.
		if (buildInfo.LayerType == CommonConst.FightingHideEffectLayer)
		{
			FX.SetLayer(CommonConst.FightingHideEffectLayer);
		}
		else
		{
			FX.SetLayer(CommonConst.AttachEffectLayer);
		}
		return true;
	}

	/// <summary>
	/// Subtracts frame time from the delay. When the delay reaches 0 it sets the mode's starting
	/// rotation and plays; before that it keeps an active instance stopped. Example: a delay of 0.1
	/// with 0.05 s frames stops on the first call and plays on the second.
	/// </summary>
	public void TryStartPlay()
	{
		if (!mIsPlaying)
		{
			mPlayDelay -= Time.deltaTime;
			if (mPlayDelay <= 0f)
			{
				if (FX != null)
				{
					if (StickMode.Mode == FxStickMode.TStickMode.Spawn || StickMode.Mode == FxStickMode.TStickMode.FollowNoRotation)
					{
						// These modes take the model's rotation only once, at start.
						FX.GetTransform().eulerAngles = mModelParent.GetWantedEulerAngle();
					}
					else if (StickMode.Mode == FxStickMode.TStickMode.SpawnNoPerspective || StickMode.Mode == FxStickMode.TStickMode.FollowNoRotationNoPerspective)
					{
						FX.GetTransform().eulerAngles = mModelParent.GetWantedEulerAngleWithoutAdjustAngle();
					}
					else if (StickMode.Mode == FxStickMode.TStickMode.UserBoneFixedZeroRotation)
					{
						FX.GetTransform().localEulerAngles = Vector3.zero;
					}
				}
				Play();
			}
			else if (FX != null && FX.IsActive())
			{
				FX.Stop();
			}
		}
	}

	/// <summary>
	/// CalcTimeOut runs before the delay becomes -1, so the leftover delay (0 or slightly below) is
	/// included. Example: delay at -0.02, lifetime 2 and time 10 give a timeout of 11.98.
	/// </summary>
	private void Play()
	{
		if (FX != null)
		{
			FX.Play(mPlayForwardTime, false);
		}
		CalcTimeOut();
		mIsPlaying = true;
		mPlayDelay = -1f;
	}

	private void CalcTimeOut()
	{
		// A fake object gets timeout 0, so it times out as soon as it is playing and complete.
		if (FX != null && !FX.IsUsingFakeObject)
		{
			SpawnTime = Time.time;
			TimeOutDate = SpawnTime + mPlayDelay + FX.LifeTime;
		}
		else
		{
			TimeOutDate = 0f;
		}
	}

	[DoNotToLua]
	public bool IsTimeOut()
	{
		if (FX == null)
		{
			return true;
		}
		if (!FX.IsCreateComplete || !mIsPlaying)
		{
			return false;
		}
		if (Time.time > TimeOutDate)
		{
			return true;
		}
		return false;
	}

	[DoNotToLua]
	public void Update(ModelData parent)
	{
		if (mModelParent == null || FX == null || !FX.IsCreateComplete || FX.Empty())
		{
			return;
		}
		if (!mHasCalledLuaCB && FX.IsCreateComplete)
		{
			mHasCalledLuaCB = true;
			FX.CallLuaSucCallBack();
		}
		if (mSuccCallBack != null && FX.IsCreateComplete)
		{
			mSuccCallBack(this);
			mSuccCallBack = null;
		}
		if (!mIsHided)
		{
			TryStartPlay();
		}
		switch (StickMode.Mode)
		{
		case FxStickMode.TStickMode.Spawn:
		case FxStickMode.TStickMode.UserBone:
		case FxStickMode.TStickMode.UserBoneFixedZeroRotation:
		case FxStickMode.TStickMode.Follow:
		case FxStickMode.TStickMode.BoxColiderTop:
		case FxStickMode.TStickMode.SpawnNoPerspective:
		case FxStickMode.TStickMode.UserBoneNoFixedLocalScale:
		case FxStickMode.TStickMode.FollowFixedLocalScale:
		case FxStickMode.TStickMode.SpawnNoRotation:
			break;
		case FxStickMode.TStickMode.UserBoneNoRotation:
			// Re-applies the stored world rotation each frame so the bone's turning does not
			// rotate the effect.
			FX.GetTransform().eulerAngles = mFixedEulerAngle;
			break;
		case FxStickMode.TStickMode.FollowNoRotation:
		case FxStickMode.TStickMode.FollowNoRotationNoPerspective:
			// Follows the model's position each frame without parenting, so the model's rotation
			// is not inherited.
			FX.Pos = mModelParent.GetPosition() + Offset;
			break;
		case FxStickMode.TStickMode.PartFollow:
			// When the break time runs out, the effect detaches and becomes Spawn, staying where
			// it was.
			mBreakTime -= Time.deltaTime;
			if (mBreakTime <= 0f)
			{
				FX.UnParent();
				StickMode.Mode = FxStickMode.TStickMode.Spawn;
			}
			break;
		}
	}

	public void SetRotate(Vector3 axis, float angle, Space relativeTo)
	{
		if (FX != null && FX.IsInstanceObjValid())
		{
			FX.GetTransform().Rotate(axis, angle, relativeTo);
			if (StickMode.Mode == FxStickMode.TStickMode.UserBoneNoRotation)
			{
				mFixedEulerAngle = FX.GetTransform().eulerAngles;
			}
		}
	}

	public void SetRotateZ(float angle)
	{
		if (FX != null && FX.IsInstanceObjValid())
		{
			FX.GetTransform().Rotate(Vector3.up, angle);
			if (StickMode.Mode == FxStickMode.TStickMode.UserBoneNoRotation)
			{
				mFixedEulerAngle = FX.GetTransform().eulerAngles;
			}
		}
	}

	public void SetAbsoluteZ(float angle)
	{
		if (FX != null && FX.IsInstanceObjValid())
		{
			Vector3 eulerAngles = (FX.GetTransform().eulerAngles = new Vector3(0f, angle, 0f));
			if (StickMode.Mode == FxStickMode.TStickMode.UserBoneNoRotation)
			{
				mFixedEulerAngle = eulerAngles;
			}
		}
	}

	public void LookAtTarget(Vector3 worldPosTarget, bool onlyParent)
	{
		if (FX != null && FX.IsInstanceObjValid())
		{
			FX.LookAtTarget(worldPosTarget, onlyParent);
		}
	}

	public void SetLightningEffect(Vector3 dstPos)
	{
		if (FX != null && FX.IsInstanceObjValid())
		{
			FX.SetLightningEffect(dstPos, null, Vector3.zero, Color.clear, 0f, 0f, 0, 0f);
		}
	}

	public void SetLightningEffect(Vector3 dstPos, Color clr, float width, int segmentFac, float noiseFac)
	{
		if (FX != null && FX.IsInstanceObjValid())
		{
			FX.SetLightningEffect(dstPos, null, Vector3.zero, clr, width, width, segmentFac, noiseFac);
		}
	}

	public void SetLightningEffect(Transform targetTra, Vector3 offset)
	{
		if (FX != null && FX.IsInstanceObjValid())
		{
			FX.SetLightningEffect(Vector3.zero, targetTra, offset, Color.clear, 0f, 0f, 0, 0f);
		}
	}

	public void SetLightningEffect(Transform targetTra, Vector3 offset, Color clr, float width, int segmentFac, float noiseFac)
	{
		if (FX != null && FX.IsInstanceObjValid())
		{
			FX.SetLightningEffect(Vector3.zero, targetTra, offset, clr, width, width, segmentFac, noiseFac);
		}
	}

	public void SetMaskDistortionEffect(string nodeName, float timeFactor, float strength, float delayTime, float duration, bool useAlphaMask, string noiseTexture, float maskDownSample, float mainDownSample)
	{
		if (FX != null && FX.IsInstanceObjValid())
		{
			FX.SetMaskDistortionEffect(nodeName, timeFactor, strength, delayTime, duration, useAlphaMask, noiseTexture, maskDownSample, mainDownSample);
		}
	}

	public void SetHideObject(bool hide)
	{
		if (FX != null && FX.IsInstanceObjValid())
		{
			FX.SetHideObject(hide);
		}
		mIsHided = hide;
	}

	public GameObject GetGameobject()
	{
		if (FX != null)
		{
			return FX.InstanceObject;
		}
		return null;
	}

	public void SetLayer(int layer)
	{
		if (FX != null)
		{
			FX.SetLayer(layer);
		}
	}

	public void SetScale(float scale)
	{
		if (StickMode.Mode == FxStickMode.TStickMode.Spawn || StickMode.Mode == FxStickMode.TStickMode.SpawnNoPerspective || StickMode.Mode == FxStickMode.TStickMode.SpawnNoRotation)
		{
			GameObject gameobject = GetGameobject();
			if (gameobject != null)
			{
				gameobject.transform.localScale = new Vector3(scale, scale, scale);
			}
		}
		if (FX != null)
		{
			FX.SetScale(scale);
		}
	}

	public void EnableEmission(bool flag)
	{
		if (FX != null)
		{
			FX.EnableEmission(flag);
		}
	}

	public void Pause()
	{
		if (FX != null)
		{
			FX.Pause();
		}
	}

	public void Resume()
	{
		if (FX != null)
		{
			FX.Resume();
		}
	}

	public void SetPlaySpeed(float speed)
	{
		if (FX != null)
		{
			FX.SetPlaySpeed(speed);
		}
	}

	[DoNotToLua]
	public FxStickMode GetStickMode()
	{
		return StickMode;
	}
}
