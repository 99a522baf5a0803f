/*
 * Wraps one pooled effect GameObject and drives its particle systems, animators, animations, line
 * and trail renderers as a single unit. Cast caches those components from the bound object and
 * applies the quality hide strategy. Play, Stop, speed changes and hiding then work on the cached
 * arrays, and Reset or UnCast clears them so the instance can be reused. While the real asset
 * loads, a placeholder object can stand in (IsUsingFakeObject), and LoadResourceComplete later
 * swaps in the real object. LifeTime and DelayRemoveTime tell callers how long the effect runs and
 * how long trails still need.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;
using LuaInterface;

/// <summary>
/// 粒子实例
/// </summary>
public class ParticleInstance : Instance, IPooledObjSupporter
{
    /// <summary>
    /// Cast fills these arrays, with inactive children included for Animators and Animations.
    /// mRender is only filled when the effect has at least one Animator, because only the animator
    /// branch of MyFxSetActive uses it.
    /// </summary>
    private Animator[] mAnimator = null;
    private Animation[] mAnimation = null;
    private Renderer[] mRender = null;
    private ParticleSystem[] mParticleSystem = null;
    private LineRenderer[] mLineRender = null;
    private TrailRenderer[] mTrailRender = null;
    private Camera mCamera = null;
    private ChainLightingFx mChainLightingFx = null;
    private ParticleTimeout mParticleTimeout = null;
    private string mPSName = string.Empty;
    private string mPSPoolName = string.Empty;
    /// <summary>
    /// This is true while the instance holds a placeholder instead of the loaded effect. Play,
    /// TryUpdatePlaySpeed and SetLightningEffect return early in that state.
    /// </summary>
    private bool mIsUsingFakeObject = false;
    /// <summary>
    /// Play sets this and Stop clears it. TryUpdatePlaySpeed only pushes a new speed to components
    /// while it is true.
    /// </summary>
    private bool mPlaying = false;
    private bool mIsHide = false;
    /// <summary>
    /// A value of -1 means no key has been handed out yet. Reset leaves it untouched, so a reused
    /// instance keeps its key.
    /// </summary>
    private int mPsKey = -1;
    private bool mObjectCanCache = true;
    private bool mCreateComplete = false;
    private FxHideStrategy mHideEffectStrategy = FxHideStrategy.NotHide;
    /// <summary>
    /// Set through SetForceLoop and applied in Play, which sets loop on each system after starting
    /// it.
    /// </summary>
    private bool mForceLoop = false;
    //是否忽略在FxManager中的有效特效计数
    private bool mIsIgnoreCount = false;
    //特效层级
    private int mLayer = CommonConst.EffectLayer;
    /// <summary>
    /// This caches LifeTime, and a negative value means it has not been computed yet. Reset sets it
    /// back to -1 so the next read recomputes.
    /// </summary>
    private float mMaxLifeTime = -1.0f;
    //粒子延时被回收--用于可能存在的拖尾特效
    private float mDelayRemoveTime = 0.0f;
    //动作完成后的回调
    private LuaFunction mSucCallBack = null;
    //是否为UI特效标记位
    private bool mIsUIEffect = false;
    /// <summary>
    /// When this is set together with IsUIEffect, Cast scales particle start sizes to the UI root
    /// scale.
    /// </summary>
    private bool mIsUIEffectFitScale = false;
    //是否是重用特效
    private bool mReuseFromPool = false;
    //存储从预设中拷贝下来的旋转值，方便LookAtTarget之后的还原操作
    private Vector3 mOriginAngle = Vector3.zero;
    //特效速度
    private float mPlaySpeed = 1.0f;


    public ParticleInstance()
        : base()
    {
    }

    /// <summary>
    /// 获取退出延时时间
    /// </summary>
    public float DelayRemoveTime
    {
        get
        {
            return mDelayRemoveTime;
        }
        set 
        {
            mDelayRemoveTime = value;
        }
    }


    public float LifeTime
    {
        // The value is computed on first read and cached until Reset. A ParticleTimeout component
        // wins outright and its value is returned without dividing by speed. Otherwise the result
        // is the longest particle system estimate or animation clip length, and animators are only
        // consulted when there are neither particle systems nor animations. The result is divided
        // by the speed at that moment, so 4 seconds at speed 2 reads as 2. A later SetPlaySpeed
        // does not recompute the cached value.
        get
        {
            if (mMaxLifeTime < 0.0f)
            {
                mMaxLifeTime = 0.0f;
                if (mParticleTimeout)
                {
                    mMaxLifeTime = mParticleTimeout.Timeout;
                    return mMaxLifeTime;
                }
                if (mParticleSystem.Length > 0)
                {
                    // Each system is estimated separately. Example: delay 0.5, lifetime 1 and
                    // bursts at 0 and 2 give 1.5, then 2.5 and 5.5, and minus one lifetime give
                    // 4.5. A non-looping system with an emission rate of at least 0.01 then adds
                    // its duration, so a duration of 3 gives 7.5.
                    for (int i = mParticleSystem.Length - 1; i >= 0; i--)
                    {
                        ParticleSystem ps = mParticleSystem[i];
                        float time = 0.0f;

                        time += ps.startDelay;
                        time += ps.startLifetime;
                        int burstCount = ps.emission.burstCount;
                        if (burstCount > 0)
                        {
                            // mBurstArray is a static buffer shared by all instances. It grows to
                            // the largest burst count seen and never shrinks, and only the first
                            // burstCount entries are read after GetBursts.
                            if (burstCount > mBurstArray.Length)
                            {
                                Array.Resize(ref mBurstArray, burstCount);
                            }
                            ps.emission.GetBursts(mBurstArray);
                            for (int b = 0; b < burstCount; ++b)
                            {
                                time += mBurstArray[b].time;
                                time += ps.startLifetime;
                            }
                            time -= ps.startLifetime;
                        }

                        if (ps.loop == false && ps.emissionRate >= 0.01f)
                            time += ps.duration;

                        if (time > mMaxLifeTime)
                            mMaxLifeTime = time;
                    }

                    // Animation clip lengths compete with the particle estimate, so the longer of
                    // the two is kept.
                    for (int i = 0; i < mAnimation.Length; ++i)
                    {
                        Animation animation = mAnimation[i];
                        if (animation != null && animation.clip != null)
                        {
                            float time = animation.clip.length;
                            if(time > mMaxLifeTime)
                            {
                                mMaxLifeTime = time;
                            }
                        }
                    }
                }
                else if( mAnimation.Length > 0 )
                {
                    for (int i = 0; i < mAnimation.Length; ++i)
                    {
                        Animation animation = mAnimation[i];
                        if (animation != null && animation.clip != null)
                        {
                            float time = animation.clip.length;
                            if(time > mMaxLifeTime)
                            {
                                mMaxLifeTime = time;
                            }
                        }
                    }
                }
                else if( mAnimator.Length > 0 )
                {
                    // Only the current state on layer 0 of the first Animator is read. If that
                    // throws, a warning is logged and the lifetime stays 0.
                    try
                    {
                        mMaxLifeTime = mAnimator[0].GetCurrentAnimatorStateInfo(0).length;
                    }
                    catch
                    {
                        QLog.LogWarning("Get Animator length failed !!! fx = {0}", mPSName);
                    }
                }

                // At speed zero the division is skipped and the unscaled time is kept.
                if (mPlaySpeed != 0.0f)
                {
                    mMaxLifeTime /= mPlaySpeed;
                }
            }

            return mMaxLifeTime;
        }
    }
    static private ParticleSystem.Burst[] mBurstArray = new ParticleSystem.Burst[4];

    /// <summary>
    /// This static counter backs PsKey across all instances. Keys start at 1 and increase by one
    /// each time an instance reads its first key.
    /// </summary>
    static private int hashIndex = 0;
    //获取粒子关键字
    public int PsKey
    {
        get
        {
            if( mPsKey == -1 )
                mPsKey = ++hashIndex;
            return mPsKey;
        }
    }

    public string PSPoolName
    {
        get
        {
            return mPSPoolName;
        }
        set
        {
            mPSPoolName = value;
        }
    }

    public string PSName
    {
        get
        {
            return mPSName;
        }
        set
        {
            mPSName = value;
        }
    }

    public bool IsUsingFakeObject
    {
        get
        {
            return mIsUsingFakeObject;
        }
        set
        {
            mIsUsingFakeObject = value;
        }
    }
    public bool IsCreateComplete
    {
        get
        {
            return mCreateComplete;
        }
        set
        {
            mCreateComplete = value;
        }
    }

    public bool IsIgnoreCount
    {
        get
        {
            return mIsIgnoreCount;
        }
        set
        {
            mIsIgnoreCount = value;
        }
    }

    public bool IsUIEffect
    {
        get
        {
            return mIsUIEffect;
        }
        set
        {
            mIsUIEffect = value;
        }
    }

    public bool IsUIEffectFitScale
    {
        get
        {
            return mIsUIEffectFitScale;
        }
        set
        {
            mIsUIEffectFitScale = value;
        }
    }

    public bool ReUseFromPool
    {
        get
        {
            return mReuseFromPool;
        }
        set
        {
            mReuseFromPool = value;
        }
    }

    public Vector3 OriginAngle
    {
        get
        {
            return mOriginAngle;
        }
    }


    /// <summary>
    /// 当前还在播放的ParticleSystem组件数量
    /// </summary>
    public int ActiveParticleSystemCnt
    {
        get
        {
            // Only systems whose isPlaying is true are counted, and the result is 0 before any
            // Cast.
            int count = 0;
            if (mParticleSystem != null)
            {
                for (int i = 0; i < mParticleSystem.Length; ++i)
                {
                    if (mParticleSystem[i].isPlaying)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }

    /// <summary>
    /// 当前在播放的ParticleSystem组件粒子数量
    /// </summary>
    public int ActiveParticleNumCnt
    {
        get
        {
            // This sums particleCount over playing systems only, so paused or stopped systems add
            // nothing.
            int count = 0;
            if (mParticleSystem != null)
            {
                for (int i = 0; i < mParticleSystem.Length; ++i)
                {
                    if (mParticleSystem[i].isPlaying)
                    {
                        count += mParticleSystem[i].particleCount;
                    }
                }
            }
            return count;
        }
    }
    
    public override void Reset()
    {
        // The bound object is stopped and handed to FxManager before base.Reset runs. Most fields
        // then go back to their defaults, but the layer, pool name, ignore-count flag, key and
        // timeout component are kept.
        SafeDestroyOrCacheObject();

        base.Reset();
        mPSName = string.Empty;
        mParticleSystem = null;
        mLineRender = null;
        mChainLightingFx = null;
        mTrailRender = null;
        mAnimator = null;
        mAnimation = null;
        mCamera = null;
        mRender = null;
        mIsUsingFakeObject = false;
        mPlaying = false;
        mMaxLifeTime = -1.0f;
        mIsHide = false;
        mCreateComplete = false;
        mObjectCanCache = true;
        if (mSucCallBack != null)
        {
            // The Lua callback is disposed, not just dropped, so its reference is released.
            mSucCallBack.Dispose();
        }
        mSucCallBack = null;
        mForceLoop = false;
        mDelayRemoveTime = 0.0f;
        mIsUIEffect = false;
        mIsUIEffectFitScale = false;
        mOriginAngle = Vector3.zero;
        mHideEffectStrategy = FxHideStrategy.NotHide;
        mPlaySpeed = 1.0f;
        mReuseFromPool = false;
    }

    public override void Dispose()
    {
        // This only releases the object, and fields are left for Reset to clear.
        SafeDestroyOrCacheObject();
    }

    private void SafeDestroyOrCacheObject()
    {
        if (InstanceObject != null)
            DestroyOrCacheObject();
    }

    public void DestroyOrCacheObject()
    {
        // Stop hides and clears the components first, and then FxManager.DestroyParticleInstance
        // decides whether to destroy or cache the object.
        Stop();
        FxManager.GetInstance().DestroyParticleInstance(this);
    }

    public bool IsInstanceObjValid()
    {
        return InstanceObject != null;
    }

    public void SetObjectCanBeCache( bool canBeCache )
    {
        mObjectCanCache = canBeCache;
    }

    public void SetHideAdvanceEffect( FxHideStrategy strategy)
    {
        mHideEffectStrategy = strategy;
    }

    public FxHideStrategy GetHideAdvanceEffect()
    {
        return mHideEffectStrategy;
    }

    public bool ObjectCanBeCache()
    {
        return mObjectCanCache;
    }

    //初始化时调用，防止下一次播放时播放
    void CanclePlayOnAwake()
    {
        // Cast must have filled mParticleSystem first. Without an object or with no systems, this
        // does nothing.
        if (InstanceObject != null)
        {
            if (mParticleSystem == null || mParticleSystem.Length == 0)
                return;
            for (int i = 0; i < mParticleSystem.Length; ++i)
            {
                mParticleSystem[i].playOnAwake = false;
            }
        }
    }
    
    public override void Cast(GameObject go, bool destroyOldObject = true)
    {
        // After base.Cast binds the object, the hide strategy runs only for non-UI objects that
        // are neither reused from the pool nor placeholders. The rotation is captured before any
        // LookAtTarget call, and all component arrays are then refreshed from the new object.
        base.Cast(go, destroyOldObject);

        if (mObject != null)
        {
            if (mIsUIEffect == false && ReUseFromPool == false && IsUsingFakeObject == false)
            {
                HandleHideEffectStrategy();
            }
            mOriginAngle = this.GetTransform().localEulerAngles;
            mParticleSystem = mObject.GetComponentsInChildren<ParticleSystem>();
            mLineRender = mObject.GetComponentsInChildren<LineRenderer>();
            mTrailRender = mObject.GetComponentsInChildren<TrailRenderer>();
            mAnimator = mObject.GetComponentsInChildren<Animator>(true);
            mAnimation = mObject.GetComponentsInChildren<Animation>(true);
            mCamera = mObject.GetComponentInChildren<Camera>();
            mParticleTimeout = mObject.GetComponent<ParticleTimeout>();
            // Renderers are collected only for animator-driven effects, because MyFxSetActive
            // toggles them only in that branch.
            if (mAnimator.Length != 0)
            {
                mRender = mObject.GetComponentsInChildren<Renderer>();
            }

            ChainLightingFx[] fxs = mObject.GetComponentsInChildren<ChainLightingFx>();
            if (fxs.Length > 0)
            {
                mChainLightingFx = fxs[0];
            }
            else
            {
                mChainLightingFx = null;
            }

            // UI effects start hidden with resetPos false, so their position is kept until Play.
            // The fit ratio is the root scale x divided by 2/manualHeight. With manualHeight 720
            // and scale x 2/720, the ratio is 1 and sizes stay the same, while half that scale
            // gives 0.5.
            if (mIsUIEffect && !mIsUsingFakeObject)
            {
                MyFxSetActive(false, false);
                if (mIsUIEffectFitScale)
                {
                    float UIRATIO = (float)(UIRoot.list[0].transform.localScale.x / (2.0 / (double)UIRoot.list[0].manualHeight));
                    SetScale(UIRATIO);
                }
            }
        }
        else
        {
            mParticleSystem = null;
            mLineRender = null;
            mChainLightingFx = null;
            mTrailRender = null;
            mAnimator = null;
            mAnimation = null;
            mRender = null;
        }

        // DelayRemoveTime becomes the longest trail time, and it only grows from its current
        // value. For example, trails of 0.3 and 0.8 with a previous value of 0 give 0.8. With no
        // trails it is set to 0.
        if (mTrailRender != null && mTrailRender.Length > 0)
        {
            for (int i = 0; i < mTrailRender.Length; i++)
            {
                if (mTrailRender[i].time > mDelayRemoveTime)
                {
                    mDelayRemoveTime = mTrailRender[i].time;
                }
            }
        }
        else
        {
            mDelayRemoveTime = 0.0f;
        }
    }

    public void SetScale(float scale)
    {
        // startSize is multiplied in place on each system, so a second call compounds the scaling.
        // The object is then marked not cacheable because the changed sizes stay on it.
        for (int i = 0; i < mParticleSystem.Length; i++)
        {
            mParticleSystem[i].startSize *= scale;
        }
        SetObjectCanBeCache(false);
    }

    private void HandleHideEffectStrategy()
    {
        // Any strategy other than the two hide levels reaches ShowAllLevelEffect, which
        // reactivates inactive nodes carrying either suffix.
        if (mHideEffectStrategy == FxHideStrategy.HideHighLevel)
        {
            HideHighLevelEffect(mObject); //只要不是中高特效，自动当做高特效处理
        }
        else if (mHideEffectStrategy == FxHideStrategy.HideMiddleLevel)
        {
            HideMiddleLevelEffect(mObject);
        }
        else
        {
            ShowAllLevelEffect();
        }
    }

   public static void HideHighLevelEffect(GameObject gameObject)
   {
       // Nodes are matched by the name suffixes FxManager provides. Among the transforms
       // GetComponentsInChildren returns, active nodes ending in the high suffix are switched off,
       // and inactive ones ending in the mid suffix are switched on. NcAttachPrefab children whose
       // IsDealyCreate returns true are given the same mode, so what they create later follows it.
       string HighLevelPostFix = FxManager.GetInstance().HighLevelEffectPostFixName;
       string MidLevelPostFix = FxManager.GetInstance().MidLevelEffectPostFixName;
       Transform[] transArr = gameObject.GetComponentsInChildren<Transform>();
       for (int i = 0, imax = transArr.Length; i < imax; ++i)
       {
           Transform t = transArr[i];
           GameObject obj = t.gameObject;
           if (obj.activeSelf && t.name.CustomEndsWith(HighLevelPostFix))
           {
               obj.SetActive(false);
           }
           else if (!obj.activeSelf && t.name.CustomEndsWith(MidLevelPostFix))
           {
               obj.SetActive(true);
           }
       }

       NcAttachPrefab[] ncArr = gameObject.GetComponentsInChildren<NcAttachPrefab>();
       for (int i = 0; i < ncArr.Length; ++i)
       {
           NcAttachPrefab nc = ncArr[i];
           if (nc.IsDealyCreate() == true)
               nc.SetHideMode(NcAttachPrefab.FxHideStrategy.HideHighLevel);
       }
   }

   public static void HideMiddleLevelEffect(GameObject gameObject)
   {
       // Every active node whose name ends in either suffix is switched off, and nodes with
       // neither suffix are untouched. NcAttachPrefab children whose IsDealyCreate returns true
       // get the middle mode.
       string HighLevelPostFix = FxManager.GetInstance().HighLevelEffectPostFixName;
       string MidLevelPostFix = FxManager.GetInstance().MidLevelEffectPostFixName;
       Transform[] transArr = gameObject.GetComponentsInChildren<Transform>();
       for (int i = 0, imax = transArr.Length; i < imax; ++i)
       {
           Transform t = transArr[i];
           GameObject obj = t.gameObject;
           if (obj.activeSelf)
           {
               if (t.name.CustomEndsWith(HighLevelPostFix) || t.name.CustomEndsWith(MidLevelPostFix))
               {
                   obj.SetActive(false);
               }
           }
       }
       NcAttachPrefab[] ncArr = gameObject.GetComponentsInChildren<NcAttachPrefab>();
       for (int i = 0; i < ncArr.Length; ++i)
       {
           NcAttachPrefab nc = ncArr[i];
           if (nc.IsDealyCreate() == true)
               nc.SetHideMode(NcAttachPrefab.FxHideStrategy.HideMiddleLevel);
       }
   }

   public static void DisableAllAnimation(GameObject gameObject)
   {
       // Every Animation in the hierarchy is stopped and disabled, including those on inactive
       // objects.
       Animation[] animArr = gameObject.GetComponentsInChildren<Animation>(true);
       if (animArr != null)
       {
           for (int i = 0; i < animArr.Length; ++i)
           {
               animArr[i].Stop();
               animArr[i].enabled = false;
           }
       }
   }

    void ShowAllLevelEffect()
    {
        string HighLevelPostFix = FxManager.GetInstance().HighLevelEffectPostFixName;
        string MidLevelPostFix = FxManager.GetInstance().MidLevelEffectPostFixName;

        // Unlike the hide methods, this looks only at direct children of the root. Suffixed nodes
        // deeper in the hierarchy keep their state.
        Transform root = this.mObject.transform;
        int childCount = root.childCount;

        for (int i = 0, imax = childCount; i < imax; ++i)
        {
            Transform t = root.GetChild(i);
            GameObject obj = t.gameObject;
            if (obj.activeSelf == false)
            {
                if (t.name.CustomEndsWith(HighLevelPostFix) || t.name.CustomEndsWith(MidLevelPostFix))
                {
                    obj.SetActive(true);
                }
            }
        }
    }


    public override GameObject UnCast()
    {
        // The object is detached through base.UnCast, and the component caches are dropped so
        // later calls see an instance with no components.
        GameObject go = base.UnCast();
        mParticleSystem = null;
        mLineRender = null;
        mChainLightingFx = null;
        mTrailRender = null;
        mAnimator = null;
        mAnimation = null;
        mRender = null;
        mIsUsingFakeObject = false;
        return go;
    }

    public AudioSource GetAudioSource(bool forceCreate = true)
    {
        // This returns null when no object is bound. With forceCreate false, it also returns null
        // when the object has no AudioSource.
        if (InstanceObject == null)
            return null;
        AudioSource source = InstanceObject.GetComponent<AudioSource>();
        if (source == null && forceCreate)
        {
            source = InstanceObject.AddComponent<AudioSource>();
        }
        return source;
    }

    public void Play(float startTime = 0.0f, bool restart = false)
    {
        // Play does nothing without an object or while a placeholder is in place.
        if (mObject == null)
            return;
        if (IsUsingFakeObject)
            return;

        // MyFxSetActive re-enables the cached components. The root is then activated explicitly,
        // because the animator branch of MyFxSetActive never activates it.
        MyFxSetActive(true, true);
        if (!mObject.activeSelf)
            mObject.SetActive(true);

        if (mAnimator != null)
        {          
            for (int i = 0; i < mAnimator.Length; ++i)
            {
                mAnimator[i].speed = mPlaySpeed;
                // Each Animator restarts its state at normalized time 0 with the current speed.
                mAnimator[i].Play(0, -1, 0);
            }
        }
        if (mAnimation != null)
        {
            for (int i = 0; i < mAnimation.Length; i++)
            {
                Animation animation = mAnimation[i];
                if (animation.clip != null)
                {
                    AnimationState state = animation[animation.clip.name];
                    if (state != null) 
                    {
                        state.speed = mPlaySpeed;
                    }
                }
                animation.Play();
            }
        }

        if (mParticleSystem != null)
        {
            for (int i = mParticleSystem.Length - 1; i >= 0; i--)
            {
                // With restart, a system's existing particles are cleared before it plays again.
                if (restart)
                {
                    mParticleSystem[i].Clear(false);
                }
                mParticleSystem[i].playbackSpeed = mPlaySpeed;
                mParticleSystem[i].Play(false);
                if (mForceLoop)
                    mParticleSystem[i].loop = true;
            }
        }
        mPlaying = true;
    }

    public void Stop()
    {
        // Hiding uses resetPos, so animator-driven effects are also moved to the origin.
        MyFxSetActive(false, true);
        mPlaying = false;
    }

    public void EnableEmission(bool flag)
    {
        if (mObject == null)
            return;
        if (mParticleSystem != null)
        {
            for (int i = mParticleSystem.Length - 1; i >= 0; i--)
            {
                if (mParticleSystem[i] != null)
                {
                    // EmissionModule is a struct, but setting enabled on the copy writes through
                    // to its particle system.
                    ParticleSystem.EmissionModule em=  mParticleSystem[i].emission;
                    em.enabled = flag;
                }
            }
        }
    }

    public void Pause()
    {
        if (mObject == null)
            return;
        if (mParticleSystem != null)
        {
            for (int i = mParticleSystem.Length - 1; i >= 0; i--)
            {
                if (mParticleSystem[i] != null)
                {
                    mParticleSystem[i].Pause();
                }
            }
        }
    }

    public void Resume()
    {
        if (mObject == null)
            return;
        if (mParticleSystem != null)
        {
            for (int i = mParticleSystem.Length - 1; i >= 0; i--)
            {
                if (mParticleSystem[i] != null)
                {
                    // Play on a paused system continues from where Pause left it.
                    mParticleSystem[i].Play();
                }
            }
        }
    }
       
    public override void SetLayer(int layer)
    {        
        // The layer is stored even when no object is bound, so LoadResourceComplete can apply it
        // to the real object later. If the root already has this layer, its children are not
        // revisited.
        mLayer = layer;
        if (mObject == null)
            return;
        if (mObject.layer == layer)
        {
            return;
        }

        ObjectCommon.SetObjectAndChildrenLayer(mObject, layer, CommonConst.UINormalLayer);
    }

    public void LookAtTarget(Vector3 worldPosTarget, bool onlyParent)
    {
        // An object must be bound. With onlyParent false, each particle system transform also
        // turns to face the target, and OriginAngle keeps the rotation from Cast.
        InstanceObject.transform.LookAt(worldPosTarget);
        if (!onlyParent && mParticleSystem != null)
        {
            for (int i = mParticleSystem.Length - 1; i >= 0; i--)
            {
                mParticleSystem[i].transform.LookAt(worldPosTarget);
            }
        }
    }

    /// <summary>
    /// 设置闪电特效
    /// </summary>
    /// <param name="dstPos"></param>
    /// <param name="targetTra"></param>
    /// <param name="offset"></param>
    /// <param name="clr">线的颜色</param>
    /// <param name="startWidth">开始线的粗细</param>
    /// <param name="endWidth">结束线的粗细</param>
    /// <param name="segmentFac">分段值</param>
    /// <param name="noiseFac">起伏率</param>
    public void SetLightningEffect(Vector3 dstPos, Transform targetTra, Vector3 offset, Color clr, float startWidth, float endWidth, int segmentFac, float noiseFac)
    {
        // This only acts on a fully created, real object. A LineRenderer and a ChainLightingFx are
        // added when the effect has none. With segmentFac 0 or less, only the target is set and
        // the existing line settings stay.
        if (IsCreateComplete && mObject != null && !mIsUsingFakeObject)
        {
            if (mLineRender == null || mLineRender.Length == 0)
            {
                mLineRender = new LineRenderer[] { InstanceObject.AddComponent(typeof(LineRenderer)) as LineRenderer };
            }
            if (mChainLightingFx == null)
            {
                mChainLightingFx = InstanceObject.AddComponent(typeof(ChainLightingFx)) as ChainLightingFx;
            }
            mChainLightingFx.SetChainTarget(dstPos, targetTra, offset);
            if (segmentFac > 0)
            {
                mChainLightingFx.SetChainArg(clr, startWidth, endWidth, segmentFac, noiseFac);
            }
        }
    }

    public void LoadResourceComplete(ParticleInstance particleInstance)
    {
        // This only runs while a placeholder is bound. Names come from the particleInstance
        // argument, and the object is taken from its pool or, failing that, cloned from the
        // template.
        if (!mIsUsingFakeObject || InstanceObject == null)
            return;

        string ObjName = particleInstance.PSName;
        GameObject obj = FxManager.GetInstance().GetGameObjectFromPool( particleInstance.PSPoolName);
        if ( obj == null)
        {
            obj = FxManager.GetInstance().CloneFromTemplate(ObjName);
        }
        
        if (obj != null)
        {
            // A placeholder on a non-default layer passes that layer on; otherwise the stored
            // mLayer from SetLayer is used.
            if (InstanceObject.layer != CommonConst.DefaultLayer)
            {
                mLayer = InstanceObject.layer;
            }
            ObjectCommon.SetObjectAndChildrenLayer(obj, mLayer, CommonConst.UINormalLayer);

            // The placeholder that was bound goes back to the fake pool, and the instance is
            // counted as active in FxManager.
            GameObject oldObj = ReplaceInstanceObject(obj);
            FxManager.GetInstance().AddFakeGameObjectToPool(oldObj);

            mIsUsingFakeObject = false;
            FxManager.GetInstance().AddActiveParticleCount(ObjName, particleInstance);
            IsCreateComplete = true;
            if (StatHelper.Instance().GetOpenLogDebug())
                QLog.LogDebug(string.Format("ParticleInstance LoadResourceComplete name {0}  instance partical over ", ObjName));
        }
        else
        {
            // When neither the pool nor the clone yields an object, the placeholder stays bound
            // and the fake flag stays set.
            QLog.LogError("Error:Load effect failed! name: {0}", ObjName);
        }
    }

    public bool IsHide()
    {
        return mIsHide;
    }

    public void SetHideObject(bool hide)
    {
        mIsHide = hide;
        // This goes through the base SetActive rather than MyFxSetActive, so components are not
        // stopped or cleared.
        SetActive(!hide);
    }

    /// <summary>
    /// 调用Lua回调
    /// </summary>
    public void CallLuaSucCallBack()
    {
        // A UI effect counts as visible again once its callback fires.
        if (IsUIEffect)
            mIsHide = false;
        if (mSucCallBack != null)
        {
            LuaFunction cb = mSucCallBack;
            cb.Call();
            // The callback is disposed only if it is still the registered one after Call. If Call
            // registered a new one through RegisterLuaSucCB, the old one was already disposed
            // there and the new one is kept.
            if (mSucCallBack == cb)
            {
                cb.Dispose();
                mSucCallBack = null;
            }
        }
    }

    /// <summary>
    /// 设置Lua回调
    /// </summary>
    /// <param name="cb"></param>
    public void RegisterLuaSucCB(LuaFunction cb)
    {
        if (mSucCallBack != null)
        {
            // Any previous callback is disposed before the new one is stored.
            mSucCallBack.Dispose();
        }
        mSucCallBack = cb;
    }

    // 范围光效手动开启循环
    public void SetForceLoop(bool loop)
    {
        // The setting takes effect on the next Play.
        mForceLoop = loop;
    }

    public void MyFxSetActive(bool active, bool resetPos = true)
    {
        // There are two paths. Without Animators, the whole root is toggled and each Animation is
        // stopped and disabled. With Animators, the root stays as it is and each cached component
        // is toggled instead, and hiding also stops and clears particles. resetPos only matters in
        // the animator path, and mIsHide follows the requested state in both.
        if (mObject == null)
            return;
        mIsHide = !active;
        if (mAnimator == null || mAnimator.Length <= 0)
        {
            mObject.SetActive(active);
            if (mAnimation != null)
            {
                for (int i = 0; i < mAnimation.Length; ++i)
                {
                    if (!active)
                    {
                        mAnimation[i].Stop();
                    }
                    mAnimation[i].enabled = active;
                }
            }
        }
        else
        {
            if (mCamera != null)
            {
                mCamera.enabled = active;
            }

            if (mParticleSystem != null)
            {
                for (int i = mParticleSystem.Length - 1; i >= 0; i--)
                {
                    if (mParticleSystem[i] != null)
                    {
                        if (!active)
                        {
                            mParticleSystem[i].Stop();
                            mParticleSystem[i].Clear();
                        }
                        ParticleSystem.EmissionModule em = mParticleSystem[i].emission;
                        em.enabled = active;
                    }
                }
            }
            if (mChainLightingFx != null)
            {
                mChainLightingFx.enabled = active;
            }
            if (mLineRender != null)
            {
                for (int i = 0; i < mLineRender.Length; ++i)
                {
                    if (mLineRender[i] != null)
                    {
                        mLineRender[i].enabled = active;
                    }
                }
            }
            if (mTrailRender != null)
            {
                for (int i = mTrailRender.Length - 1; i >= 0; i--)
                {
                    if (mTrailRender[i] != null)
                    {
                        mTrailRender[i].enabled = active;
                    }
                }
            }
            if (mAnimator != null)
            {
                for (int i = 0; i < mAnimator.Length; ++i)
                {
                    mAnimator[i].enabled = active;
                }
            }
            if (mAnimation != null)
            {

                for (int i = 0; i < mAnimation.Length; ++i)
                {
                    if (!active)
                    {
                        mAnimation[i].Stop();
                    }
                    mAnimation[i].enabled = active;
                }
            }
            if (mRender != null)
            {
                for (int i = 0; i < mRender.Length; ++i)
                {
                    mRender[i].enabled = active;
                }
            }
            if (!active && resetPos)
            {
                Pos = Vector3.zero;	
            }
        }
    }

    public void SetPlaySpeed(float speed)
    {
        // The Epsilon comparison makes a repeated call with the same speed do nothing. When the
        // effect is not playing, the value is only stored and the next Play applies it.
        if (Mathf.Abs(mPlaySpeed - speed) > Mathf.Epsilon)
        {
            mPlaySpeed = speed;
            TryUpdatePlaySpeed();
        }
    }

    private void TryUpdatePlaySpeed()
    {
        // The speed is pushed into running components only. The method exits while stopped,
        // without an object, or on a placeholder.
        if (mPlaying == false)
            return;
        if (mObject == null)
            return;
        if (IsUsingFakeObject)
            return;

        if (mAnimator != null)
        {          
            for (int i = 0; i < mAnimator.Length; ++i)
            {
                mAnimator[i].speed = mPlaySpeed;
            }
        }
        if (mAnimation != null)
        {
            for (int i = 0; i < mAnimation.Length; i++)
            {
                Animation animation = mAnimation[i];
                if (animation.clip != null)
                {
                    AnimationState state = animation[animation.clip.name];
                    if (state != null) 
                    {
                        state.speed = mPlaySpeed;
                    }
                }
            }
        }

        if (mParticleSystem != null)
        {
            for (int i = mParticleSystem.Length - 1; i >= 0; i--)
            {                
                mParticleSystem[i].playbackSpeed = mPlaySpeed;
            }
        }
    }
    /// 开启特效配置 nodeName 节点 ，speed 扭曲速度，strength 强度
    public void SetMaskDistortionEffect(string nodeName,float timeFactor, float strength,
        float delayTime,float duration,bool useAlphaMask,string noiseTexture,float maskDownSample,float mainDownSample)
    {
        // Only direct children of the root are compared, by exact ordinal name, and every match
        // moves to MaskScreenDistortionEffect.SPECIALlAYER. The screen distortion is switched on
        // once if at least one child matched.
        if (IsCreateComplete && mObject != null && !mIsUsingFakeObject)
        {
            Transform root = this.mObject.transform;
            int childCount = root.childCount;
            bool flag = false;
            for (int i = 0; i < childCount; ++i)
            {
                Transform t = root.GetChild(i);
                GameObject obj = t.gameObject;
                if (t.name.Equals(nodeName, StringComparison.Ordinal))
                {
                    obj.layer = MaskScreenDistortionEffect.SPECIALlAYER;
                    flag = true;
                    
                }
            }

            if (flag)
            {
                ImageEffectManager.MaskScreenDistortionEffect(true, timeFactor, strength, delayTime, duration, useAlphaMask, noiseTexture, maskDownSample, mainDownSample);
            }

        }
    }
}
