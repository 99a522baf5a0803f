/*
 * Wraps one ParticleInstance as a scene effect that plays once and is then destroyed or hidden, or
 * that loops. Create copies settings from a SceneFxBuildInfo, asks FxManager for the instance and
 * registers with it when one comes back. Update, once the instance is created, runs the Lua and C#
 * success callbacks, starts play and checks the timeout taken from the effect lifetime. Clear
 * releases the instance and calls the Lua destroy callback; Destroy and DestroyPlayOnceFx also
 * unregister from FxManager and pass this object to CSceneFxManager. Most other methods forward to
 * the instance when it exists.
 */
using System;
using UnityEngine;
using LuaInterface;

public class SceneFx : IDisposable, IPooledObjSupporter
{
	[LuaInterface.DoNotToLua]
	public ParticleInstance FX;

	private Vector3 SpawnPos;
	private float SpawnTime;
	/// <summary>
	/// Time.time at which a play-once effect counts as timed out.
	/// </summary>
	private float TimeOutDate;

	private SceneFxType FxType;

	/// <summary>
	/// Makes the success callbacks fire once per life of this object.
	/// </summary>
	private bool mHasCalledLuaCB;
	
    private LuaFunction mDestroyLuaCB;

    public delegate void mSuccessCallBack(SceneFx fx);
    public mSuccessCallBack mSuccCallBack;

    private bool mIsPlaying;

    /// <summary>
    /// PlayOnceDestroy is torn down and PlayOnceHide hidden after the effect lifetime; PlayLoop
    /// forces looping; None takes none of these branches.
    /// </summary>
    public enum SceneFxType
    {
        PlayOnceDestroy,
        PlayOnceHide,
        PlayLoop,
        None,
    }

    /// <summary>
    /// One shared instance; callers filling it share its state.
    /// </summary>
    static public SceneFxBuildInfo mSceneBuildInfo = new SceneFxBuildInfo();

    private string m_effectName = string.Empty;

	[LuaInterface.DoNotToLua]
	public void Reset()
	{
		SpawnPos.Set(0, 0, 0);
		SpawnTime = 0;
		TimeOutDate = 0;
		
		// Unlike Clear, this disposes the Lua destroy callback without calling it; FX, FxType and
		// the effect name are left as they are.
		mHasCalledLuaCB = false;
        if (mDestroyLuaCB != null)
        {
            mDestroyLuaCB.Dispose();
        }
        mDestroyLuaCB = null;
		
        mSuccCallBack = null;
        mIsPlaying = false;
	}

	[LuaInterface.DoNotToLua]
    public void Dispose()
    {
        Clear();
    }

    public void Clear()
    {
        // An instance that reports Empty stays in FX instead of being released.
        if (FX != null && !FX.Empty())
        {
            FX.DestroyOrCacheObject();
            FX = null;
        }

        if (mDestroyLuaCB != null)
        {
            mDestroyLuaCB.Call();

            // Checked again after Call, so if the field was cleared while the callback ran it is
            // not disposed again.
            if (mDestroyLuaCB != null)
            {
                mDestroyLuaCB.Dispose();
                mDestroyLuaCB = null;
            }
		}
	
    }

    public void Destroy()
    {
        // Play-once-destroy effects ignore this call; Update ends them through DestroyPlayOnceFx
        // once timed out.
        if (FxType == SceneFxType.PlayOnceDestroy)
            return;

        Clear();

        bool isDestroy = FxManager.GetInstance().RemoveSceneFx(this);
        // Passed to CSceneFxManager only when FxManager reports it removed this object.
        if (isDestroy)
        {
            CSceneFxManager.GetInstance().DestroySceneFx(this);
        }
    }

    private void DestroyPlayOnceFx()
    {
        Clear();
        // Here CSceneFxManager is called first and regardless of the FxManager removal.
        CSceneFxManager.GetInstance().DestroySceneFx(this);
        FxManager.GetInstance().RemoveSceneFx(this);
    }

    public void Create(SceneFxBuildInfo sceneFxBuildInfo)
    {
	    mDestroyLuaCB = sceneFxBuildInfo.destroyCallBack;
	    SpawnTime = Time.time;
	    SpawnPos = sceneFxBuildInfo.spawnPos;
	    FxType = sceneFxBuildInfo.fxType;
        mSuccCallBack = sceneFxBuildInfo.mSuccessCallBack;

        FX = FxManager.GetInstance().CreateParticleInstance(
            sceneFxBuildInfo.fxName,
            SpawnPos,
            sceneFxBuildInfo.fxWeight,
            sceneFxBuildInfo.sucCallBack,
            sceneFxBuildInfo.forceCreate ,
            sceneFxBuildInfo.hideFxStrategy,
            sceneFxBuildInfo.isFitScale);
        // When no instance comes back, the effect is not added to FxManager.
        if (FX == null)
            return;

        if (FxType == SceneFxType.PlayLoop)
            FX.SetForceLoop(true);

        FxManager.GetInstance().AddSceneFx(this);
    }

    public void CalcTimeOut()
    {
        if (FxType == SceneFxType.PlayOnceDestroy || FxType == SceneFxType.PlayOnceHide)
        {
            SpawnTime = Time.time;
            // Example: played at Time.time 10 with LifeTime 2.5 gives 12.5. PlayLoop keeps the old
            // TimeOutDate.
            TimeOutDate = SpawnTime + FX.LifeTime;
        }
    }

    public bool IsTimeOut()
    {
        // A missing instance counts as timed out; otherwise only a playing effect can time out.
        return FX == null || (FX.IsCreateComplete && mIsPlaying && Time.time > TimeOutDate);
    }

    public bool IsOnceTimeOut(float addInterval)
    {
        // Applies to an effect that is not playing, such as a hidden PlayOnceHide one, with
        // addInterval as grace. Example: TimeOutDate 12.5 with addInterval 3 is true after 15.5.
        return FX == null || (FX.IsCreateComplete && !mIsPlaying && Time.time > TimeOutDate + addInterval);
    }

	[LuaInterface.DoNotToLua]
    public void Update()
    {
        // Nothing happens until the instance has finished creating.
        if (FX == null || !FX.IsCreateComplete || FX.Empty())
            return;

		if(!mHasCalledLuaCB)
		{
			mHasCalledLuaCB = true;

            FX.CallLuaSucCallBack();
            // Rechecked because the Lua callback may have released the instance.
            if (FX == null || FX.Empty())
                return;

            if (mSuccCallBack != null)
            {
                mSuccCallBack(this);
                // With a C# callback set, this frame ends after it; play starts on the next Update
                // because the flag is already set.
                return;
            }
		}

        if (FX.IsHide())
            return;

        // Play sets mIsPlaying and recomputes the timeout, so this runs once per play.
        if (!mIsPlaying)
        {
            Play();
        }
        if (FxType == SceneFxType.PlayOnceDestroy)
        {
            if (IsTimeOut())
            {
                DestroyPlayOnceFx();
            }
        }
        else if (FxType == SceneFxType.PlayOnceHide)
        {
            if (IsTimeOut())
            {
                // Hides rather than destroys, and clears mIsPlaying so IsOnceTimeOut can apply.
                FX.MyFxSetActive(false, true);
                mIsPlaying = false;
            }
        }
    }

    public void Play()
    {
        if (FX != null && FX.IsCreateComplete)
        {
            mIsPlaying = true;

            if (FxType == SceneFxType.PlayOnceHide)
            {
                // Only PlayOnceHide passes true as the second argument.
                FX.Play(0.0f, true);
            }
            else
            {
                FX.Play(0.0f, false);
            }
            CalcTimeOut();

        }
    }

    public void SetPosition(Vector3 pos)
    {
        if (FX != null)
        {
            // World z is negated: (1,2,3) sets (1,2,-3). Local positions below are passed
            // unchanged.
            FX.Pos = new Vector3(pos.x, pos.y, -pos.z);
        }
    }

    public void SetPosition(float x, float y, float z)
    {
        if (FX != null)
        {
            FX.Pos = new Vector3(x, y, -z);
        }
    }

    public void SetLocalPosition(Vector3 pos)
    {
        if (FX != null)
        {
            FX.LocalPos = new Vector3(pos.x, pos.y, pos.z);
        }
    }

    public void SetLocalPosition(float x, float y, float z)
    {
        if (FX != null)
        {
            FX.LocalPos = new Vector3(x, y, z);
        }
    }

    public void SetRotate(Vector3 axis, float angle, Space relativeTo)
    {
        if (FX != null && FX.IsInstanceObjValid())
        {
            FX.GetTransform().Rotate(axis, angle, relativeTo);
        }
    }

	public void SetRotateZ(float angle)
	{
		if(FX != null && FX.IsInstanceObjValid())
		{
			// Turns about the local Y axis by angle degrees, adding to the current rotation.
			FX.GetTransform().Rotate(Vector3.up,angle, Space.Self);
		}
	}

	public void SetAbsoluteZ(float angle)
	{
		if(FX != null && FX.IsInstanceObjValid())
		{
			// Replaces the whole rotation, zeroing X and Z.
			FX.GetTransform().eulerAngles = new Vector3 (0, angle, 0);
		}	
	}

    public void LookAtTarget(Vector3 worldPosTarget, bool onlyParent)
    {
        if (FX != null && FX.IsInstanceObjValid())
        {
            FX.LookAtTarget(worldPosTarget, onlyParent);
        }
    }

	public Vector3 GetPosition()
	{
		if (FX != null)
		{
			return FX.Pos;
		}

		return Vector3.zero;
	}

	 public void SetHideObject(bool hide)
	 {
		 if(FX != null)
		 {
			 FX.SetHideObject(hide);
		 }
	 }

    //场景特效scale设置
    public GameObject GetGameObject()
    {
        if (FX != null)
        {
            return FX.InstanceObject;
        }

        return null;
    }
    public void SetScale(float scale)
    {
        GameObject parentObject = GetGameObject();
        if (parentObject != null)
        {
            Vector3 parentScale = parentObject.transform.localScale;
            // Multiplies the current scale, so calls compound: 2 then 2 gives 4 times the start;
            // FX.SetScale receives the same factor.
            parentObject.transform.localScale = parentScale * scale;
        }

        if (FX != null)
        {
            FX.SetScale(scale);
        }
    }
    //闪电特效处理
    public void SetLightningEffect(Vector3 dstPos)
    {
        if (FX != null && FX.IsInstanceObjValid())
        {
            // With a point target the transform slot is null; null, zero and Color.clear fill
            // unused arguments, and overloads taking one width use it for start and end.
            FX.SetLightningEffect(dstPos, null, Vector3.zero, Color.clear, 0, 0, 0, 0);
        }
    }

    public void SetLightningEffect(Vector3 dstPos, Color clr, float width, int segmentFac, float noiseFac)
    {
        if (FX != null && FX.IsInstanceObjValid())
        {
            FX.SetLightningEffect(dstPos, null, Vector3.zero, clr, width, width, segmentFac, noiseFac);
        }
    }

    public void SetLightningEffect(Vector3 dstPos, Color clr, float startWidth, float endWidth, int segmentFac, float noiseFac)
    {
        if (FX != null && FX.IsInstanceObjValid())
        {
            FX.SetLightningEffect(dstPos, null, Vector3.zero, clr, startWidth, endWidth, segmentFac, noiseFac);
        }
    }

    public void SetLightningEffect(Transform targetTra, Vector3 offset)
    {
        if (FX != null && FX.IsInstanceObjValid())
        {
            // Transform-target forms pass Vector3.zero in the point slot and targetTra with offset
            // instead.
            FX.SetLightningEffect(Vector3.zero, targetTra, offset, Color.clear, 0, 0, 0, 0);
        }
    }

    public void SetLightningEffect(Transform targetTra, Vector3 offset, Color clr, float width, int segmentFac, float noiseFac)
    {
        if (FX != null && FX.IsInstanceObjValid())
        {
            FX.SetLightningEffect(Vector3.zero, targetTra, offset, clr, width, width, segmentFac, noiseFac);
        }
    }

    public void SetLightningEffect(Transform targetTra, Vector3 offset, Color clr, float startWidth, float endWidth, int segmentFac, float noiseFac)
    {
        if (FX != null && FX.IsInstanceObjValid())
        {
            FX.SetLightningEffect(Vector3.zero, targetTra, offset, clr, startWidth, endWidth, segmentFac, noiseFac);
        }
    }

    public void SetMaskDistortionEffect(string nodeName, float timeFactor, float strength, float delayTime, float duration,bool useAlphaMask,
        string noiseTexture, float maskDownSample, float mainDownSample )
    {
        if (FX != null && FX.IsInstanceObjValid())
        {
            FX.SetMaskDistortionEffect(nodeName, timeFactor, strength, delayTime, duration, useAlphaMask, noiseTexture, maskDownSample, mainDownSample);
        }
    }

    public void SetLayer(int layer)
    {
        if (FX != null)
        {
            FX.SetLayer(layer);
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

    public bool IsFxHideByPerformance()
    {
        if (FX != null)
        {
            return FX.IsUsingFakeObject;
        }
        QLog.LogWarning("IsFxHideByPerformance: fx instance is null");
        // A missing instance is reported as hidden.
        return true;
    }

    public FxHideStrategy GetHideAdvanceEffect()
    {
        if (FX != null)
        {
            return FX.GetHideAdvanceEffect();
        }
        QLog.LogWarning("GetHideAdvanceEffect: fx instance is null");
        // A missing instance reports NotHide.
        return FxHideStrategy.NotHide;
    }

    public void SetPlaySpeed(float speed)
    {
        if (FX != null)
        {
            FX.SetPlaySpeed(speed);
        }
    }

	[LuaInterface.DoNotToLua]
    public string GetEffectName()
    {
        return m_effectName;
    }
	[LuaInterface.DoNotToLua]
    public void SetEffectName(string sceneName)
    {
        m_effectName = sceneName;
    }

    public GameObject GetGameobject()
    {
        if (FX != null)
        {
            // Returns the same object as GetGameObject.
            return FX.InstanceObject;
        }
        return null;
    }
}

/// <summary>
/// Parameters read by SceneFx.Create.
/// </summary>
public class SceneFxBuildInfo
{
    public string fxName;
    public Vector3 spawnPos;
    public SceneFx.SceneFxType fxType;
    public FxWeight fxWeight;
    public LuaFunction sucCallBack;
    public LuaFunction destroyCallBack;
    public bool forceCreate;
    public int repeatTimes;
    public FxHideStrategy hideFxStrategy;
	public bool isFitScale;
    public SceneFx.mSuccessCallBack mSuccessCallBack;

    public void Reset()
    {
        // Defaults: type None, weight DestroyOnLoad, hide strategy HideMiddleLevel, and no
        // callbacks.
        fxName = string.Empty;
        spawnPos.Set(0, 0, 0);
        fxType = SceneFx.SceneFxType.None;
        fxWeight = FxWeight.DestroyOnLoad;
        sucCallBack = null;
        destroyCallBack = null;
        forceCreate = false;
        repeatTimes = 0;
        mSuccessCallBack = null;
        hideFxStrategy = FxHideStrategy.HideMiddleLevel;
	    isFitScale = false;
    }
}
