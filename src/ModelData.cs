/*
 * Builds and drives one visual model. It chooses a spawn kind from the visual property info, loads
 * a placeholder or the real resource, and shares instances through template factories. It then
 * controls the loaded GameObject's position, smooth turning, scale, animation, materials, attached
 * effects and mount binding. Creation is asynchronous: SetInitData calls EngineBuild, and once the
 * visual info validates, OnObjectCreated is registered with the spawn. Each load completion then
 * swaps in the new object through SetInstanceObject and queues or fires Lua callbacks, depending
 * on whether placeholder init was used. Material edits keep shared originals in mRawMats and
 * private copies in mCurrentMats; the mesh-renderer paths of the material setters mark the
 * instance as not poolable. Destroy releases effects and either destroys or pools the GameObject,
 * and Reset returns this object to its defaults for reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Timers;
using LuaInterface;

/// <summary>
/// One object per model id. ModelDataManager maps ids and GameObjects back to it through the Link
/// and UnLink calls made below, so every swap or release of the GameObject must keep that mapping
/// in step.
/// </summary>
public class ModelData:IPooledObjSupporter
{
    /// <summary>
    /// Set by EngineBuild to one of four spawn kinds. It outlives single GameObjects, because
    /// outfit changes and the switch from placeholder to real resource generate new objects from
    /// the same spawn. Reset destroys it, and the next SetInitData builds a fresh one.
    /// </summary>
    [DoNotToLua]
    public ObjectSpawn mObjectSpawn;
    /// <summary>
    /// Describes what to build. EngineBuild and UseBackNormalRes branch on its prefab name, part
    /// count and animation name, and most warnings print its GetInfo text, so nearly every path
    /// expects it to be set.
    /// </summary>
    private VisualPropertyInfo mVisualInfo;
    /// <summary>
    /// Set on the first load completion, whether placeholder or real. It gates Update,
    /// DoSucCallBack and ChangeElement, so nothing per-frame runs before a first object exists.
    /// </summary>
    bool mCreateSucced;
    /// <summary>
    /// Colour last written through the raw property block by ChangeMaterialAlpha2. Destroy checks
    /// its alpha to decide whether that block must be set back to opaque before the object leaves.
    /// </summary>
    private Color mRawMatPropertyBlockColor = new Color(1.0F, 1.0F, 1.0F, 1.0F);
    /// <summary>
    /// True once the real, non-placeholder object is in place. GetInstanceObj returns null until
    /// then, so every IsInstanceObjValid and IsSkinRenderValid check fails while only a placeholder
    /// exists.
    /// </summary>
    bool mCompleteCreateRealObject;
    
    /// <summary>
    /// Record for one Lua animation callback, handed to AnimManager. Instances are rented from a
    /// static pool shared by all models and handed back through Release rather than left to the
    /// garbage collector.
    /// </summary>
    [DoNotToLua]
    public class AnimCBObject : IPooledObjSupporter
    {
        private static bool mInitPool = false;
        private static ObjectPool<AnimCBObject> mPool = new ObjectPool<AnimCBObject>();

        public string anim_name;
        /// <summary>
        /// Normalized clip time at which to fire. The AnimCBTime overload maps start to 0 and end
        /// to 1; other callers pass their own value.
        /// </summary>
        public float anim_time;
        public AnimCBMode anim_mode;
        public LuaFunction lua_callback;
        /// <summary>
        /// The same string that RegisterAnimCallback returns to Lua and that later comes back to
        /// UnRegisterAnimCallback.
        /// </summary>
        public string key;
        /// <summary>
        /// Cleared by Reset so that a reused record starts out as not yet fired.
        /// </summary>
        public bool have_already_called = false;

        public AnimCBObject()
        {
        }

        /// <summary>
        /// After this call the record belongs to the pool and may be rented by another model, so no
        /// reference to it should be kept.
        /// </summary>
        public void Release()
        {
            InPool(this);
        }

        /// <summary>
        /// Clears the record for reuse. The Lua callback is disposed before the reference is
        /// dropped. anim_mode is not cleared here; RegisterAnimCallback sets it again on every use.
        /// </summary>
        public void Reset()
        {
            anim_name = string.Empty;
            anim_time = 0.0f;
            key = string.Empty;
            have_already_called = false;
            if (lua_callback != null)
            {
                lua_callback.Dispose();
            }
            lua_callback = null;
        }

        /// <summary>
        /// Records always come from the shared pool; the pool is set up lazily on first use.
        /// </summary>
        public static AnimCBObject Create()
        {
            InitPool();
            // RentObject returns a general object, hence the cast back to the record type.
            return mPool.RentObject() as AnimCBObject;
        }

        /// <summary>
        /// The pool identifies a rented object by its hash code, so the same instance must be given
        /// back that was rented.
        /// </summary>
        static private void InPool(AnimCBObject obj)
        {
            // A null record is ignored rather than passed to the pool.
            if (null == obj)
            {
                return;
            }

            // InitPool runs here too, so giving a record back before any Create still talks to an
            // initialized pool.
            InitPool();
            mPool.GiveBackObject(obj.GetHashCode());
        }

        /// <summary>
        /// Sets the pool up once with an initial size of 5 and a limit of 30; later calls return
        /// immediately.
        /// </summary>
        static private void InitPool()
        {
            if (mInitPool)
            {
                return;
            }
            mInitPool = true;
            mPool.Initialize(typeof(AnimCBObject), null, 5, 30);
        }
    }

    public enum AnimCBMode
    {
        AnimCBNone = 0,				// 无回调模式
        AnimCBOnce = 1,				// 回调一次即销毁模式
        AnimCBLoop = 2					// 回调一直存在并且一直对后续动作起作用
    };

    /// <summary>
    /// Only the RegisterAnimCallback overload that turns it into a normalized time uses this; any
    /// value other than these two makes that overload return null.
    /// </summary>
    public enum AnimCBTime
    {
        AnimStart = 0,				// 动画开始回调
        AnimEnd = 1,					// 动画结束回调
    };

    /// <summary>
    /// Shared across all models, so keys built from it are unique process-wide and not per model.
    /// </summary>
    private static int AnimEventId = 0;

    /// <summary>
    /// Global tilt around the world X axis applied to every model for the 2D view. Code that reads
    /// or rebuilds orientation undoes and redoes this tilt around its own work.
    /// </summary>
    public static float AdjustAngleFor2D = 0;

    /// <summary>
    /// Allocation builds the helper objects once; Reset later reuses them instead of allocating new
    /// ones.
    /// </summary>
    public ModelData()
    {
        Init();
    }

    /// <summary>
    /// Same as Destroy(true): the instance is pooled unless the other conditions in
    /// RemoveGameObject force destruction.
    /// </summary>
    public void Destroy()
    {
        Destroy(true);
    }

    /// <summary>
    /// Tear-down order matters here. Alpha is restored first so that a pooled instance does not
    /// come back half transparent. Effects are removed before the GameObject goes away, and the
    /// manager entry is dropped last.
    /// </summary>
    public void Destroy(bool CacheInstance)
    {
        // The alpha fix needs the real object with a skinned renderer; placeholders and mesh-only
        // models skip it.
        if (IsSkinRenderValid())
        {
            var meshRender = GetSingleRender();
            // Only a faded model (alpha not 1) needs its property block rewritten; an opaque one
            // is left untouched.
            if (meshRender != null && mRawMatPropertyBlock != null && mRawMatPropertyBlockColor.a != 1.0f)
            {
                mRawMatPropertyBlockColor.a = 1.0f;
                // Only alpha is restored; the RGB last copied from the material by
                // ChangeMaterialAlpha2 stays in the block.
                mRawMatPropertyBlock.SetColor(ShaderManager.ColorId, mRawMatPropertyBlockColor);
                meshRender.SetPropertyBlock(mRawMatPropertyBlock);
            }   
        }
     
        RemoveAllAttachedFX();
        RemoveGameObject(CacheInstance);
        // Drops the manager entry under mId. Reset sets mId to -1, so the entry can only be found
        // by id before that.
        ModelDataManager.GetInstance().RemoveModelData(mId);
    }

    /// <summary>
    /// Runs once per allocation. Reset repeats the same defaults for reuse from the pool, so the
    /// two lists must stay in step.
    /// </summary>
    void Init()
    {
        // Instance wraps the GameObject with its cached transform, renderers and collider. The
        // wrapper is kept and recast for each new object rather than replaced.
        mInstance = new Instance();

        mAnimationManager = new AnimManager();

        // Initial capacity of 2 each. Reset clears these lists but never reallocates them.
        mAttachedFXListForCurrentAnim = new List<AttachedFX>(2);
        mPlayOnceFx = new List<AttachedFX>(2);
        mStaticFx = new List<AttachedFX>(2);

        mPosition = Vector3.zero;
        mOrg = 0.0f;
        mWantOrg = 0.0f;
        mRoAngle = 0.0f;
        // Default turning speed in degrees per UpdateDir call; SetSmoothRotateSpeed changes it.
        // Example: a 90 degree turn at 15 takes six calls.
        mRoSpeed = 15f;
        mDynScale = 1.0f;
        // Neutral scale until SetInstanceObject reads the real one from the loaded object.
        mOriginScale.Set(1.0f, 1.0f, 1.0f);
        mIsHided = false;
        mUseDummyResInit = false;
        mCanChangeFashion = false;
        mHaveChangedFashion = false;
        mCreateSucced = false;
        mCompleteCreateRealObject = false;
        mCircleShadowObject = null;
        mCircleShadowTransform = null;
        mIsOpenCircleShadow = false;
        mBindToMount = false;
        mIsFlyMountModel = false;
        mMountModel = null;
        mOldParent = null;
        mHighlightgo = null;
        mTrail = null;
        mFlashComponent = null;
        mBlinkComponent = null;
        mBlinkComponentCustomFrame = null;
        mBlinkRimLightComponent = null;
        mGhostComponent = null;
        mSkillGhostComonent = null;
        mHeadLight = null;
        mRawMats = null;
        mRawMatPropertyBlock = null;
        mCurrentMats = null;
        mCurrentMatPropertyBlock = null;
        // True by default. The mesh-renderer paths of the material setters turn it off, and
        // RemoveGameObject then destroys the instance instead of pooling it, so edited materials
        // never reach another model.
        mCanCacheInstance = true;
        mBornAnimName = string.Empty;
        mOffsetPosition = Vector3.zero;
    }

    [DoNotToLua]
    public void Reset()
    {
        // Releases the Instance's hold on the GameObject; the returned object is not destroyed
        // here.
        mInstance.UnCast();
        mAnimationManager.Reset();

        // Destroying the spawn releases what it holds for building objects; a new one is made by
        // the next EngineBuild.
        if (mObjectSpawn != null)
        {
            mObjectSpawn.Destroy();
            mObjectSpawn = null;
        }

        if (mCircleShadowObject != null)
        {
            // The shadow goes back to the template pool under its shared resource path rather than
            // being destroyed.
            TemplateFactoryManager.GetInstance().AddInstaceToPool(ObjectSpawn.CircleShadowResPath, mCircleShadowObject);
            mCircleShadowObject = null;
            mCircleShadowTransform = null;
        }

        if (mHighlightgo != null)
        {
            mHighlightgo.enabled = false;
            mHighlightgo.Die();
            mHighlightgo = null;
        }

        if (mTrail != null)
        {
            // Components on a pooled GameObject would otherwise travel with it to its next user,
            // so each one is destroyed and its reference cleared.
            GameObject.Destroy(mTrail);
            mTrail = null;
        }

        if (mHeadLight != null)
        {
            GameObject.Destroy(mHeadLight);
            mHeadLight = null;
        }

        if (mFlashComponent != null)
        {
            GameObject.Destroy(mFlashComponent);
            mFlashComponent = null;
        }

        if (mGhostComponent != null)
        {
            GameObject.Destroy(mGhostComponent);
            mGhostComponent = null;
        }

        if (mSkillGhostComonent != null)
        {
            GameObject.Destroy(mSkillGhostComonent);
            mSkillGhostComonent = null;
        }

        if (mBlinkComponent != null)
        {
            // BlinkObject and BlinkObjectRimLight are plain objects created with new, not
            // components, so they are cleared rather than destroyed.
            mBlinkComponent.Clear();
            mBlinkComponent = null;
        }

        if (mBlinkComponentCustomFrame != null)
        {
            GameObject.Destroy(mBlinkComponentCustomFrame);
            mBlinkComponentCustomFrame = null;
        }

        if (mBlinkRimLightComponent != null)
        {
            mBlinkRimLightComponent.Clear();
            mBlinkRimLightComponent = null;
        }

        if (mSucCallBack != null)
        {
            // Each pending Lua callback is disposed so that no reference to a Lua function
            // outlives this model's current use.
            mSucCallBack.Dispose();
            mSucCallBack = null;
        }

        if (mDummyResSucCallBack != null)
        {
            mDummyResSucCallBack.Dispose();
            mDummyResSucCallBack = null;
        }

        if (mUseBackSucCallBack != null)
        {
            mUseBackSucCallBack.Dispose();
            mUseBackSucCallBack = null;
        }

        if (mChangeElementCallBack != null)
        {
            mChangeElementCallBack.Dispose();
            mChangeElementCallBack = null;
        }

        if (mGenGuComponent != null)
        {
            GameObject.Destroy(mGenGuComponent);
            mGenGuComponent = null;
        }

        mCurrentMats = null;
        mCurrentMatPropertyBlock = null;
        mRawMats = null;
        mRawMatPropertyBlock = null;

        mAttachedFXListForCurrentAnim.Clear();
        mPlayOnceFx.Clear();
        mStaticFx.Clear();

        mPosition = Vector3.zero;
        mOrg = 0.0f;
        mWantOrg = 0.0f;
        mRoAngle = 0.0f;
        mRoSpeed = 15f;
        mDynScale = 1.0f;
        mOriginScale.Set(1.0f, 1.0f, 1.0f);
        mIsHided = false;
        mUseDummyResInit = false;
        mCanChangeFashion = false;
        mHaveChangedFashion = false;
        mCreateSucced = false;
        mCompleteCreateRealObject = false;
        mCircleShadowObject = null;
        mCircleShadowTransform = null;
        mIsOpenCircleShadow = false;
        mBindToMount = false;
        mIsFlyMountModel = false;
        mMountModel = null;
        mOldParent = null;
        mCanCacheInstance = true;
        mBornAnimName = string.Empty;
        mOffsetPosition = Vector3.zero;

        // Identity fields are wiped last. After this the object has no id (-1), no template key
        // and no visual info until SetInitData is called again.
        mVisualInfo = null;
        mTemplateKey = string.Empty;
        mId = -1;
    }

    /// <summary>
    /// Used after the instance object is swapped out. The old components died with the old
    /// GameObject, so only the references are dropped here, without destroying anything.
    /// </summary>
    void ResetOldComponent()
    {
        mHighlightgo = null;
        mTrail = null;
        mFlashComponent = null;
        mGhostComponent = null;
        mSkillGhostComonent = null;
        mBlinkComponent = null;
        mBlinkComponentCustomFrame = null;
        mBlinkRimLightComponent = null;
    }

    public int GetId()
    {
        return mId;
    }

    public GameObject GetCircleShadow()
    {
        return mCircleShadowObject;
    }

    /// <summary>
    /// Non-positive scales are ignored; the shadow is scaled uniformly.
    /// </summary>
    public void SetCircleShadowScale(float s){
        if (s > 0f && mCircleShadowObject != null){
            var before = Vector3.one;
            before.Set(s,s,s);
            mCircleShadowObject.transform.localScale = before;
        }
    }

    [DoNotToLua]
    public VisualPropertyInfo GetVPI()
    {
        return mVisualInfo;
    }

    /// <summary>
    /// Entry point for creation. It stores identity and callbacks, then starts the build. The load
    /// may finish later, so the success callback is held until DoSucCallBack finds creation
    /// complete.
    /// </summary>
    [DoNotToLua]
    public void SetInitData(int id, int sceneKey, EntityType eType, LuaFunction sucCallBack, VisualPropertyInfo vpi, 
        bool useDummyRes, LuaFunction dummyResSucCallBack)
    {
        mId = id;
        mSceneKey = sceneKey;
        mEntityType = eType;
        mSucCallBack = sucCallBack;
        mDummyResSucCallBack = dummyResSucCallBack;
        mVisualInfo = vpi;
        mUseDummyResInit = useDummyRes;

        // The fields above must be set first, because EngineBuild reads mVisualInfo, mId,
        // mSceneKey and mEntityType to pick and construct the spawn.
        EngineBuild(useDummyRes);
    }

    [DoNotToLua]
    public void Update()
    {
        // Nothing runs before the first load completion. A turn requested earlier through
        // SmoothDir stays in mRoAngle and starts once this becomes true.
        if (mCreateSucced)
        {
            UpdateAttachedFX();
            UpdateDir();

            if (mAnimationManager != null)
            {
                mAnimationManager.Update();
            }
            if (mBlinkComponent != null)
            {
                mBlinkComponent.OnUpdate();
            }
            if (mBlinkRimLightComponent != null)
            {
                mBlinkRimLightComponent.OnUpdate();
            }
            if (mBlinkComponentCustomFrame != null)
            {
                mBlinkComponentCustomFrame.OnUpdate();
            }
            if (mGhostComponent != null)
            {
                mGhostComponent.OnUpdate();
            }
            if (mSkillGhostComonent != null)
            {
                mSkillGhostComonent.OnUpdate();
            }
        }
    }
     
    [DoNotToLua]
    public void DoSucCallBack()
    {
        // The callback is one-shot and fires only after creation succeeded. If creation has not
        // succeeded yet, it stays pending and a later call can still fire it.
        if (mCreateSucced && mSucCallBack != null)
        {
            // The Lua call can re-enter and clear the callback, for example through Reset, so it
            // is checked again before disposing.
            mSucCallBack.Call();
            if (mSucCallBack != null)
            {
                mSucCallBack.Dispose();
                mSucCallBack = null;
            }
        }
    }

    /// <summary>
    /// One-shot callback fired when the placeholder resource is ready. It is disposed after the
    /// call unless the call already cleared it.
    /// </summary>
    void DoDummyResSucCallBack()
    {
        if (mDummyResSucCallBack != null)
        {
            mDummyResSucCallBack.Call();
            if (mDummyResSucCallBack != null)
            {
                mDummyResSucCallBack.Dispose();
                mDummyResSucCallBack = null;
            }
        }
    }

    /// <summary>
    /// Marks the dummy phase as over before calling out, so a callback that re-enters sees the
    /// final state.
    /// </summary>
    void DoUseBackCallBack()
    {
        mUseDummyResInit = false;
        if (mUseBackSucCallBack != null)
        {
            mUseBackSucCallBack.Call();
            if (mUseBackSucCallBack != null)
            {
                mUseBackSucCallBack.Dispose();
                mUseBackSucCallBack = null;
            }
        }
    }

    /// <summary>
    /// The loops run backwards so that removing play-once effects by index does not skip any entry.
    /// Play-once effects are removed, cleared and handed back to the manager as soon as they time
    /// out.
    /// </summary>
    void UpdateAttachedFX()
    {
        for (int i = mAttachedFXListForCurrentAnim.Count - 1; i >= 0; --i)
        {
            mAttachedFXListForCurrentAnim[i].Update(this);
        }
        for (int i = mStaticFx.Count - 1; i >= 0; --i)
        {
            mStaticFx[i].Update(this);
        }
        for (int i = mPlayOnceFx.Count - 1; i >= 0; --i)
        {
            AttachedFX fxObj = mPlayOnceFx[i];
            fxObj.Update(this);
            if (fxObj.IsTimeOut())
            {
                mPlayOnceFx.RemoveAt(i);
                fxObj.Clear();
                // The effect leaves the list before it is cleared and handed back, so the list
                // never holds an effect that the manager already owns.
                Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(fxObj);
            }
        }
    }

    /// <summary>
    /// Turns toward mWantOrg by at most mRoSpeed degrees per call; mRoAngle holds the signed amount
    /// still left to turn. The last step is shortened so the total is exact. Example: 20 left at
    /// speed 15 turns 15 and then 5. On the second call mRoAngle becomes -10, the step is -10 + 15
    /// = 5, and mOrg snaps to mWantOrg.
    /// </summary>
    void UpdateDir()
    {
        // smooth
        if (Mathf.Abs(mRoAngle) <= 0.001f)
        {
            // A tolerance of 0.001 degrees treats leftovers from float steps as a finished turn.
            return;
        }

        float roAngleThisTime;
        if (mRoAngle > 0.0f)
        {
            mOrg += mRoSpeed;
            mRoAngle -= mRoSpeed;
            // Keeps mOrg within 0..360 while stepping.
            if (mOrg > 360.0f)
            {
                mOrg -= 360.0f;
            }
            if (mRoAngle <= 0.0f)
            {
                roAngleThisTime = mRoAngle + mRoSpeed;
                // Snapping to mWantOrg removes drift that builds up from the step additions and
                // the 360 wrap, so the final heading is exact.
                mOrg = mWantOrg;
                mRoAngle = 0.0f;
            }
            else
            {
                roAngleThisTime = mRoSpeed;
            }
        }
        else
        {
            // Mirror of the positive branch: a negative mRoAngle turns by -mRoSpeed per call and
            // wraps mOrg below 0 back into range. Example: -20 left at speed 15 turns -15. On the
            // next call mRoAngle becomes 10, the step is 10 - 15 = -5, and mOrg snaps to mWantOrg.
            mOrg -= mRoSpeed;
            mRoAngle += mRoSpeed;
            if (mOrg < 0.0f)
            {
                mOrg += 360.0f;
            }
            if (mRoAngle >= 0.0f)
            {
                roAngleThisTime = mRoAngle - mRoSpeed;
                mOrg = mWantOrg;
                mRoAngle = 0.0f;
            }
            else
            {
                roAngleThisTime = -mRoSpeed;
            }
        }

        // A model riding a ground mount turns the mount, and the rider follows through the bone it
        // is parented to. A rider on a flying mount turns on its own.
        if (mBindToMount && mMountModel != null && !mMountModel.mIsFlyMountModel)//绑定坐骑时脚踏实地的模型,跟着坐骑旋转;飞行坐骑只有自身旋转;
        {
            // Only the mount's transform is turned here; the rider's own transform is not rotated
            // in this branch.
            Transform transform = mMountModel.GetInstance().GetTransform();

            // With no transform there is nothing to turn. mOrg and mRoAngle have still advanced,
            // so the logical heading moves on even though no object shows it.
            if (transform == null) return;

            transform.Rotate(Vector3.up, roAngleThisTime, Space.Self);
        }
        else
        {
            // Covers unmounted models and riders of flying mounts, which turn on their own.
            Transform transform = this.mInstance.GetTransform();
           
            if (transform == null) return;

            transform.Rotate(Vector3.up, roAngleThisTime, Space.Self);
        }
    }
    
    /// <summary>
    /// The instance is destroyed instead of pooled in three cases: the caller asks for it, a
    /// material edit made the instance unique, or the model is multi-part and can change outfit.
    /// Meshes built by a part change end with the change-element suffix and are owned only by this
    /// instance, so they are destroyed with it.
    /// </summary>
    private void RemoveGameObject(bool cacheInstance = true)
    {
        if (IsInstanceObjValid())
        {         
            // Unlinking comes first in both branches, so the manager never maps a pooled or
            // destroyed object back to this model.
            ModelDataManager.GetInstance().UnLinkGameObject2Model(mInstance.InstanceObject);
            if (!cacheInstance || !mCanCacheInstance || mCanChangeFashion)
            {
                // 不缓存相应的模型对象
                var mesh = mInstance.Renderer;
                if (mesh != null && mesh.sharedMesh != null && StringUtil.CustomEndsWith(mesh.sharedMesh.name,MultiSkinObjectSpawn.ChangeElemetMeshName))
                {
                    GameObject.Destroy(mesh.sharedMesh);
                }

                GameObject go = mInstance.UnCast();
                if (go != null)
                {
                    GameObject.Destroy(go);
                }
            }
            else
            {
                // A pooled instance must be returned in neutral form, with original materials,
                // origin position and zero rotation, because another model will reuse it.
                ResetObject();
                var gameObj = mInstance.UnCast();
                // The template key selects the pool, so the object is only handed to models built
                // from the same template.
                TemplateFactoryManager.GetInstance().AddInstaceToPool(mTemplateKey, gameObj);

                // Undoes the dynamic scale so the next user starts from the template scale.
                gameObj.transform.localScale = mOriginScale;
                if (mObjectSpawn != null)
                {
                    mObjectSpawn.ResetObject();
                }
            }
        }
    }

    private void ResetObject()
    {
        if (IsInstanceObjValid())
        {
            // Restores the original materials before the object goes to the pool. When originals
            // were saved, this also destroys the per-instance material copies.
            this.SetNormalEffect();
            // World origin and zero rotation, which also removes the 2D tilt, so the next model
            // applies its own orientation from a clean start.
            this.mInstance.mTransform.position = Vector3.zero;
            this.mInstance.mTransform.eulerAngles = Vector3.zero;
        }

    }

    /// <summary>
    /// The branch order decides the spawn kind. A prefab name wins; then several parts, or any
    /// player, gives a multi-part model that can change outfit; then an animation name gives a
    /// single skinned model; otherwise the model has no skin.
    /// </summary>
    void EngineBuild(bool useDummyRes)
    {
        // Passed unchanged to every spawn kind; what it changes happens inside the spawn classes.
        bool rapidCreate = mVisualInfo.getRapidCreate(); //identify whether rapid creation
        if (!string.IsNullOrEmpty(mVisualInfo.prefabName))
        {
            // Create prefabObject from a prefab
            mObjectSpawn = new PrefabObjctSpawn(mId, mSceneKey, mEntityType, useDummyRes, rapidCreate);
            // Each On...Generate method validates the visual info first and may log and return
            // before registering OnObjectCreated. In that case the spawn exists but the model
            // never completes creation.
            OnPrefabObjectGenerate();
        }
        else if (mVisualInfo.partCount > 1 || IsPlayer())
        {
            // Create multi skin object
            mCanChangeFashion = true;
            // Only this branch sets mCanChangeFashion, which also stops RemoveGameObject from
            // pooling the instance.
            mObjectSpawn = new MultiSkinObjectSpawn(mId, mSceneKey, mEntityType, useDummyRes, rapidCreate);
            OnMultiSkinObjectGenerate();
        }
        else if (!string.IsNullOrEmpty(mVisualInfo.animName))
        {
            // Create single skin object
            mObjectSpawn = new SingleSkinObjectSpawn(mId, mSceneKey, mEntityType, useDummyRes, rapidCreate);
            OnSingleSkinObjectGenerate();
        }
        else
        {
            // Create NoSkinObject
            mObjectSpawn = new NoSkinObjectSpawn(mId, mSceneKey, mEntityType, useDummyRes, rapidCreate);
            OnNoSkinObjectGenerate();
        }
    }

    [DoNotToLua]
    public void CreateWithConfig()
    {
        // Builds directly from the visual info, without the template factory or its request
        // bookkeeping.
        if (mObjectSpawn != null)
        {
            mObjectSpawn.CreateWithConfig(mVisualInfo);
        }
    }

    /// <summary>
    /// Switches a model that was created from a placeholder to its real resource. Unlike
    /// EngineBuild, this does not route players with a single part to the multi-part path.
    /// </summary>
    public void UseBackNormalRes(LuaFunction callBack)
    {
        // The call has no effect when the model already uses its real resource or has no spawn
        // yet.
        if (mObjectSpawn != null && mObjectSpawn.IsUsingDummy())
        {
            // OnObjectCreated fires this callback through DoUseBackCallBack once the real object
            // is in.
            mUseBackSucCallBack = callBack;
            // The flag is cleared before generating, so GenerateByTemplateFactory takes the
            // factory path instead of the placeholder path.
            mObjectSpawn.SetUsingDummy(false);

            if (!string.IsNullOrEmpty(mVisualInfo.prefabName))
            {
                OnPrefabObjectGenerate();
            }
            else if (mVisualInfo.partCount > 1)
            {
                OnMultiSkinObjectGenerate();
            }
            else if (!string.IsNullOrEmpty(mVisualInfo.animName))
            {
                OnSingleSkinObjectGenerate();
            }
            else
            {
                OnNoSkinObjectGenerate();
            }
        }
    }

    /// <summary>
    /// Multi-part models without a template key are built directly and never shared through the
    /// template factory.
    /// </summary>
    private void OnMultiSkinObjectGenerate()
    {
        if (mVisualInfo == null || mVisualInfo.CheckIsValidMultiSkin() == false)
        {
            QLog.LogWarning("Create MultiSkinObject failed:invalid VisualPropertyInfo sceneKey = {0}", mSceneKey);
            return;
        }

        // Create via MultiSkinObjectSpawn
        mObjectSpawn.RegisterLoadCompleteEvent(this.OnObjectCreated);
        mTemplateKey = mVisualInfo.GetMultiSkinTemplateKey();
        if (string.IsNullOrEmpty(mTemplateKey))
        {
            // 对象不是从模板产生
            mObjectSpawn.CreateWithConfig(mVisualInfo);
        }
        else
        {
            // 来自模板的实例化
            GenerateByTemplateFactory();
        }
    }

    private void OnSingleSkinObjectGenerate()
    {
        if (mVisualInfo == null || mVisualInfo.CheckIsValidSingleSkin() == false)
        {
            QLog.LogWarning("Create SingleSkinObject failed:invalid VisualPropertyInfo sceneKey = {0}",mSceneKey);
            return;
        }

        mObjectSpawn.RegisterLoadCompleteEvent(this.OnObjectCreated);
        mTemplateKey = mVisualInfo.GetSingleSkinTemplateKey();
        GenerateByTemplateFactory();
    }

    private void OnNoSkinObjectGenerate()
    {
        if (mVisualInfo == null || mVisualInfo.CheckIsValidNoSkin() == false)
        {
            QLog.LogWarning("Create NoSkinObject failed:invalid VisualPropertyInfo sceneKey = {0}", mSceneKey);
            return;
        }

        mObjectSpawn.RegisterLoadCompleteEvent(this.OnObjectCreated);
        mTemplateKey = mVisualInfo.GetNoSkinTemplateKey();
        GenerateByTemplateFactory();
    }

    private void OnPrefabObjectGenerate()
    {
        if (mVisualInfo == null || mVisualInfo.CheckIsValidPrefab() == false)
        {
            QLog.LogWarning("Create prefabObject failed:invalid VisualPropertyInfo sceneKey = {0}", mSceneKey);
            return;
        }

        mObjectSpawn.RegisterLoadCompleteEvent(this.OnObjectCreated);
        mTemplateKey = mVisualInfo.GetPrefabTemplateKey();
        GenerateByTemplateFactory();
    }

    /// <summary>
    /// The request and reference are registered before loading starts, so the load-complete
    /// callback finds this id. Only the first requester of an empty factory triggers the load;
    /// later requesters are served when that load completes. A factory marked invalid is set back
    /// to empty so it loads again.
    /// </summary>
    private void GenerateByTemplateFactory()
    {
        // 实例化之前才设置template键，需要拿之前的键值，不能在加载时赋值。
        mObjectSpawn.SetTemplateKey(mTemplateKey);
        if (!mObjectSpawn.IsUsingDummy())
        {
            // Returns the factory for this key; all models built from the same key share it and
            // its loading state.
            TemplateFactory templateFac = TemplateFactoryManager.GetInstance().CreateTemplateFactory((mTemplateKey));
            if (templateFac.IsInvalidStatus())
            {
                QLog.LogWarning("templateFactory is Ready, but gameobject is null! check it!! {0}", mTemplateKey);
                templateFac.SetFactoryStatus(TemplateFactory.FactoryStatus.EMPTY);
            }

            // 需要在加载前添加需求实例，避免加载完成后回调时操作对象无效
            templateFac.AddRequestEntityID(mId);
            templateFac.AddRefCount(mId);
            if (templateFac.IsEmpty())
            {
                // 加载前状态要设置好
                templateFac.SetFactoryStatus(TemplateFactory.FactoryStatus.LOADING);
                mObjectSpawn.CreateWithConfig(mVisualInfo);
            }
        }
        else
        {
            // 常驻cache资源不从TemplateFactory产生对象
            mObjectSpawn.CreateWithConfig(mVisualInfo);
        }
    }

    /// <summary>
    /// Can fire more than once: first for the placeholder and then for the real resource. With
    /// dummy init, the first call only queues the delayed success callback and marks creation as
    /// done. Later calls fire the dummy callback or, once the real object is in, the use-back
    /// callback. Without dummy init, the real object queues the delayed success callback itself.
    /// </summary>
    private void OnObjectCreated()
    {
        try
        {
            // Debug logging is switched at run time through StatHelper.
            if (StatHelper.Instance().GetOpenLogModelDebug())
            {
                QLog.LogDebug("ModelData->OnObjectCreated() \n mUseDummyResInit:{0}, mCreateSucced:{1}, mSceneKey:{2}", mUseDummyResInit,mCreateSucced, mSceneKey);
            }

            // Runs on every completion, so each load swaps in the newly generated object before
            // any callback fires.
            SetInstanceObject();

            if (mUseDummyResInit)
            {
                if (mCreateSucced == false)
                {
                    // 当通过临时资源创建的跳转在线程队列中有堵塞，等加载到最终资源并实例化之后再回调
                    ModelDataManager.GetInstance().AddDelayCallBackModel(mId);

                    mCreateSucced = true;
                }
                else if (mObjectSpawn.IsUsingDummy())
                {
                    DoDummyResSucCallBack();
                }
                else
                {
                    // The real object is marked complete before the callback, so Lua code inside
                    // the callback can already get it through GetInstanceObj.
                    mCompleteCreateRealObject = true;
                    DoUseBackCallBack();
                }
            }
            else 
            {
                mCreateSucced = true;
                if (mObjectSpawn.IsUsingDummy())
                {
                    DoDummyResSucCallBack();
                }
                else
                {
                    mCompleteCreateRealObject = true;
                    // The success callback is queued with the manager rather than called directly
                    // here; it fires later through DoSucCallBack.
                    ModelDataManager.GetInstance().AddDelayCallBackModel(mId);
                }
            }
        }
        catch(Exception e)
        {
            // Any exception ends the handling here and is only logged; flags already set before
            // the failure stay set.
            QLog.LogWarning("Error:ModelData OnObjectCreated: {0}, {1}, {2}", e.ToString(),mSceneKey, mVisualInfo.GetInfo());
        }
    }

    /// <summary>
    /// Allowed only once the real resource is loaded. Only one outfit change may be in progress at
    /// a time, and the pending callback marks a change as in flight.
    /// </summary>
    public void ChangeElement(VisualPropertyInfo vpi, LuaFunction callBack)
    {
        if (!mCreateSucced || mObjectSpawn.IsUsingDummy() || mUseDummyResInit)
        {
            QLog.LogWarning("Model resources not load complete yet, can't start changeElement!!!, scenekey={0}, CreateSucced={1}, IsUsingDummy={2}, UseDummyResInit={3}"
                , mSceneKey, mCreateSucced, mObjectSpawn.IsUsingDummy(), mUseDummyResInit);
            return;
        }

        if (mChangeElementCallBack != null)
        {
            QLog.LogWarning("The previous changeElement not finish yet, can't start another changeElement!!!, scenekey={0}", mSceneKey);
            return;
        }

        if (vpi == null || vpi.CheckIsValidChangeElementVPI() == false)
        {
            QLog.LogWarning("ChangeElement failed:invalid VisualPropertyInfo, scenekey={0}, templateKey = {1}", mSceneKey,mTemplateKey);
            OnChangeElementFailed();
            return;
        }

        try
        {
            //change element 
            mObjectSpawn.RegisterPartCompleteEvent(this.OnChangeElementComplete);
            mChangeElementCallBack = callBack;
            mObjectSpawn.ChangeElement(vpi);
        }
        catch(Exception e)
        {
            // If the spawn throws, mChangeElementCallBack stays set, so further changes are
            // refused until OnChangeElementFailed or a completion clears it.
            QLog.LogWarning("Error: ModelData ChangeElement: {0}", e.ToString());
        }
    }

    /// <summary>
    /// Clearing the pending callback is what allows the next ChangeElement to start.
    /// </summary>
    [DoNotToLua]
    public void OnChangeElementFailed()
    {
        if (mChangeElementCallBack != null)
        {
            mChangeElementCallBack.Dispose();
            mChangeElementCallBack = null;
        }
    }

    [DoNotToLua]
    public void OnChangeElementComplete()
    {
        // Recorded even when no callback is pending.
        mHaveChangedFashion = true;

        // If the spawn still holds the same object, the new parts are merged into it in place.
        // Otherwise a new object was generated and must be swapped in.
        if (this.mInstance.InstanceObject == mObjectSpawn.GetObject())
        {
            this.mObjectSpawn.CombineGameObject(this.mInstance.InstanceObject, true);
        }
        else
        {
            // True tells Generate not to take the object from a template.
            SetInstanceObject(true);
            // 修正模型方向
            SetRotate(new Vector3(1.0f, 0.0f, 0.0f), AdjustAngleFor2D, Space.World);
            // A freshly swapped object has neither tilt nor heading. The 2D tilt is applied first,
            // and RefreshDir then turns it by the stored mOrg.
            RefreshDir();
        }

        if (mChangeElementCallBack != null)
        {
            mChangeElementCallBack.Call();
            if (mChangeElementCallBack != null)
            {
                mChangeElementCallBack.Dispose();
                mChangeElementCallBack = null;
            }
        }
    }

    public bool HaveChangedFashion()
    {
        return mHaveChangedFashion;
    }

    #region object build
    //对象初始化
    private void SetInstanceObject(bool notFromTemplate = false)
    {
        // notFromTemplate is true only for the outfit-change swap; load completions pass the
        // default false.
        GameObject oldObject = null, newObject = mObjectSpawn.Generate(notFromTemplate);
        if (newObject == null)
        {
            // When generation fails, the current object, if any, is kept unchanged.
            QLog.LogWarning("Create ModelData Failed, instanceObject is Null. {0}", mVisualInfo.GetInfo());
            return;
        }

        if (this.mInstance.InstanceObject != null)
        {
            // Mounted riders and other skinned attachments are detached before the old object is
            // released, so they survive its destruction.
            RemoveBindModel();
            oldObject = mInstance.UnCast();
        }

        // The new object is cast first, so GraftOldObjectChild can parent the old children to the
        // new transform.
        mInstance.Cast(newObject);
        // Every instance is placed under the shared instance root.
        Singleton<ModelHierarchyManager>.GetInstance().AddToInstanceRoot(newObject);

        if (oldObject != null)
        {
            // 处理换装时绑定对象的子关系
            ModelDataManager.GetInstance().UnLinkGameObject2Model(oldObject);
            GraftOldObjectChild(oldObject);
            // A mesh built by a part change belongs only to the old object, so it is destroyed
            // with it instead of being left behind.
            var oldRender = oldObject.GetComponent<SkinnedMeshRenderer>();
            if (oldRender != null && oldRender.sharedMesh != null && StringUtil.CustomEndsWith(oldRender.sharedMesh.name, MultiSkinObjectSpawn.ChangeElemetMeshName))
            {
                GameObject.Destroy(oldRender.sharedMesh);
            }
            GameObject.Destroy(oldObject);
            ResetOldComponent();
        }

        // Material copies and saved originals belonged to the old renderer. Clearing both makes
        // the next material edit save the new object's materials.
        ClearCurrentMats();
        mRawMats = null;
        // From here the manager maps the new GameObject to this id.
        ModelDataManager.GetInstance().LinkGameObject2Model(mInstance.InstanceObject, mId);       
        // Reads the prefab's own scale as the base, then multiplies it by the dynamic scale set so
        // far.
        SetOriginalScale(mInstance.mTransform.localScale);
        
        AddBoxColliderComponent();      

        // Runs after the swap so the animation manager works on the new object.
        mAnimationManager.OnInit(this);

        // 可能存在的屏蔽显示代码中对新create的资源，不能有显示操作，需要在该位置生效
        if (mInstance.Renderer != null)
        {
            // Skin quality comes from the per-entity-type config. Shadows are turned off on every
            // model's renderer.
            mInstance.Renderer.quality = GetSkinQuality();
            // Keeps an earlier SetHideObject(true) in force on the new object.
            mInstance.Renderer.enabled = !mIsHided;
            mInstance.Renderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            mInstance.Renderer.receiveShadows = false;
        }
        else if(mInstance.MeshRenders != null && 1 == mInstance.MeshRenders.Length)
        {
            mInstance.MeshRenders[0].enabled = !mIsHided;
            mInstance.MeshRenders[0].receiveShadows = false;
            mInstance.MeshRenders[0].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        }

        // Layer and born animation are applied only to the real resource, never to the
        // placeholder. The born animation plays once and is then cleared.
        if (!mObjectSpawn.IsUsingDummy())
        {
            if (!string.IsNullOrEmpty(mBornAnimName))
            {
                mAnimationManager.PlayAnimation(mBornAnimName, 1.0f, 0.0f, WrapMode.Once, EAnimCrossFadeType.False);
                mBornAnimName = string.Empty;
            }   
                
            // Runs on every real-object swap, after the born animation has been started.
            RestoreCurAnimation();
            // First match wins. The main role is tested before the broader player check, which
            // would otherwise give it the player layer. Types not listed keep the layer the object
            // came with.
            if (IsMainRole())
            {
                mInstance.InstanceObject.layer = CommonConst.UserLayer;
            }
            else if (IsPlayer() || IsWing() || IsPet() || IsSprite())
            {
                mInstance.InstanceObject.layer = CommonConst.PlayerLayer;
            }
            else if (IsMonster() || IsMount())
            {
                mInstance.InstanceObject.layer = CommonConst.MonsterLayer;
            }
            else if (IsNpc())
            {
                mInstance.InstanceObject.layer = CommonConst.NpcLayer;
            }
            else if (IsItem() || IsAnimItem() || IsWeapon())
            {
                mInstance.InstanceObject.layer = CommonConst.ItemLayer;
            }
        }
    }

    /// <summary>
    /// An entity type missing from the config falls back to one bone per vertex.
    /// </summary>
    private SkinQuality GetSkinQuality()
    {
        // Config keys are enum names, such as the text "Monster" for EntityType.Monster.
        string entityTypeName = Enum.GetName(typeof(EntityType), this.mEntityType);
        SkinQuality quality;
        if (!ModelDataManager.GetInstance().mSkinQualityConfig.TryGetValue(entityTypeName, out quality))
        {
            return SkinQuality.Bone1;   
        }

        return quality;
    }

    /// <summary>
    /// Skinned attachments on bind bones, such as a rider on a mount, are unparented before the old
    /// object is destroyed so they are not destroyed with it.
    /// </summary>
    private void RemoveBindModel()
    {
        // GetBoneByName needs the real object, so nothing is searched while only a placeholder
        // exists.
        if (mCompleteCreateRealObject)
        {
            foreach (var boneName in CommonConst.ModelBindBone)
            {
                var bindBone = GetBoneByName(boneName);
                if (bindBone != null)
                {
                    // Runs backwards because clearing a parent removes the child from the bone and
                    // shifts the later indices.
                    for (int i = bindBone.childCount - 1; i >= 0; --i)
                    {
                        Transform bindChild = bindBone.GetChild(i);
                        if (bindChild.GetComponentInChildren<SkinnedMeshRenderer>() != null)
                        {
                            // The child moves to the scene root and stays there until something
                            // parents it again.
                            bindChild.parent = null;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Bones named with the Bip_ prefix belong to the old skeleton and are skipped. Other children
    /// keep their local transform under the new root.
    /// </summary>
    private void GraftOldObjectChild(GameObject oldObject)
    {
        if (oldObject != null)
        {
            // 收集所有子节点信息
            var transformList = new List<Transform>();
            var oldTransform = oldObject.transform;
            // Children are gathered first because reparenting during the loop would change
            // childCount and the indices.
            for (int i = 0,count = oldTransform.childCount; i < count; ++i)
            {
                Transform child = oldTransform.GetChild(i);

                if (child.name.StartsWith("Bip_", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                transformList.Add(child);
            }

            for (int i = 0; i < transformList.Count; ++i)
            {
                Transform child = transformList[i];
                Vector3 localPos = child.localPosition;
                Vector3 localScale = child.localScale;
                Vector3 localAngles = child.localEulerAngles;

                // Setting parent keeps the world position by default, so the local values are
                // saved and written back to keep the same place relative to the new root.
                child.parent = mInstance.mTransform;
                child.localPosition = localPos;
                child.localScale = localScale;
                child.localEulerAngles = localAngles;
            }
        }
    }

    /// <summary>
    /// Only players, monsters, NPCs and items get a collider. Its center is raised to half the
    /// height so the box sits on the ground. Example: local extents (1,1,1) give size (1.5,2,2) for
    /// characters and (2,2,2) for items or weapons.
    /// </summary>
    private void AddBoxColliderComponent()
    {
        // box collider
        if (!IsPlayer() && !IsMonster() && !IsNpc() && !IsItem() && !IsAnimItem())
        {
            return;
        }

        if (mObjectSpawn == null || mInstance.InstanceObject == null)
        {
            QLog.LogWarning("AddBoxColliderComponent: Invalid InstanceObj, sceneKey = {0}, {1}", this.mSceneKey, mVisualInfo.GetInfo());
            return;
        }

        // A pooled object may already carry a collider from its last user; it is re-enabled rather
        // than added twice.
        if (mInstance.Boxcollider != null)
        {
            mInstance.Boxcollider.enabled = true;
        }
        else
        {
            mInstance.Boxcollider = mInstance.InstanceObject.AddComponent(typeof(BoxCollider)) as BoxCollider;
        }

        mInstance.Boxcollider.isTrigger = false;

        SkinnedMeshRenderer render = mInstance.Renderer;
        if (render != null)
        {
            var skinBoundsCenter = render.localBounds.center;
            // Example: bounds center (0,0.8,0) with extents.y 1 gives a collider center of
            // (0,1,0).
            mInstance.Boxcollider.center = new Vector3(skinBoundsCenter.x, render.localBounds.extents.y, skinBoundsCenter.z);
            
            if (IsItem() || IsWeapon())
            {
                mInstance.Boxcollider.size = render.localBounds.extents * 2f;
            }
            else
            {
                mInstance.Boxcollider.size = Vector3.Scale(render.localBounds.extents, new Vector3(1.5F, 2.0F, 2.0F));
            }
        }
        else
        {
            Bounds bounds = new Bounds();
            if (mInstance.MeshRenders != null)
            {
                // Placeholder meshes lower than 0.5 half-height get a fixed 2x2x2 box centered one
                // unit up so they can still be clicked.
                if (mObjectSpawn.IsUsingDummy() && mInstance.MeshRenders.Length > 0)
                {
                    // 临时占位模型典型为骨点，需要特殊处理，其中心点需要拿自身的，否则包围盒在地下，无法点击。
                    var meshBounds = mInstance.MeshRenders[0].bounds;
                    var center = meshBounds.center;
                    if (meshBounds.extents.y > 0.5f)
                    {
                        mInstance.Boxcollider.center = new Vector3(center.x, meshBounds.extents.y, center.z);
                        // Example: extents (0.3,0.8,0.3) give center y 0.8 and size (0.9,2.4,0.9).
                        mInstance.Boxcollider.size = meshBounds.extents * 3.0f;
                    }
                    else
                    {
                        mInstance.Boxcollider.center = new Vector3(0,1.0F, 0);
                        mInstance.Boxcollider.size = new Vector3(2.0F, 2.0F, 2.0F);
                    }
                
                }
                else
                {
                    // Bounds start from the first renderer and grow to include the rest. With no
                    // renderers, the default zero box is used.
                    for (int i = 0; i < mInstance.MeshRenders.Length; i++)
                    {
                        if (i == 0)
                        {
                            bounds = mInstance.MeshRenders[i].bounds;
                        }
                        else
                        {
                            bounds.Encapsulate(mInstance.MeshRenders[i].bounds);
                        }
                    }
                    // Renderer bounds are in world space, so the center is converted into the
                    // instance's local space.
                    mInstance.Boxcollider.center = mInstance.GetTransform().InverseTransformPoint(bounds.center);
                    // Example: two renderers spanning x from -1 to 3 give an x size of 4.
                    mInstance.Boxcollider.size = bounds.extents * 2f;
                }
            }        
        }
    }
    #endregion
    /// <summary>
    /// Needs the collider first. A Rigidbody already on the object is kept with its current
    /// settings.
    /// </summary>
    void AddRigidBodyComponent()
    {
        if (mInstance.Boxcollider != null)
        {
            Rigidbody rb = mInstance.InstanceObject.GetComponent<Rigidbody>();
            if (rb == null)
            {
                rb = mInstance.InstanceObject.AddComponent<Rigidbody>();
                // Created kinematic and without gravity; only ChangeToPhysicWorld lets physics
                // move it. Movement is frozen on X and Z and tipping over is blocked.
                rb.isKinematic = true;		//isKinematic must be set true first , see Unity3d Manual
                rb.useGravity = false;
                rb.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
                rb.constraints |= RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
            }
        }
    }

    public void ChangeToPhysicWorld()
    {
        // Without a Rigidbody on the object nothing changes.
        Rigidbody rigidb = mInstance.InstanceObject.GetComponent<Rigidbody>();
        if (rigidb != null)
        {
            rigidb.isKinematic = false;
            rigidb.useGravity = true;
        }
    }

    /// <summary>
    /// Reverses ChangeToPhysicWorld, so physics no longer moves the body.
    /// </summary>
    public void ChangeToNormalWorld()
    {
        Rigidbody rigidb = mInstance.InstanceObject.GetComponent<Rigidbody>();
        if (rigidb != null)
        {
            rigidb.isKinematic = true;
            rigidb.useGravity = false;
        }
    }

#region animation
    /// <summary>
    /// These overloads differ only in fade time (0.3 unless given) and layer (0 unless given); all
    /// pass 1.0 as the second argument.
    /// </summary>
    public bool SetAnimation(string animName, WrapMode wrapMode, EAnimCrossFadeType type, float startTime)
    {
        return mAnimationManager.PlayAnimation(animName, 1.0f, startTime, wrapMode, type, 0.3f, 0);
    }

    public bool SetAnimation(string animName, WrapMode wrapMode, EAnimCrossFadeType type, float startTime, int layer)
    {
        return mAnimationManager.PlayAnimation(animName, 1.0f, startTime, wrapMode, type, 0.3f, layer);
    }

    public bool SetAnimation2(string animName, WrapMode wrapMode, EAnimCrossFadeType type, float startTime, float fadeTime)
    {
        return mAnimationManager.PlayAnimation(animName, 1.0f, startTime, wrapMode, type, fadeTime, 0);
    }

    public bool SetAnimation2(string animName, WrapMode wrapMode, EAnimCrossFadeType type, float startTime, float fadeTime, int layer)
    {
        return mAnimationManager.PlayAnimation(animName, 1.0f, startTime, wrapMode, type, fadeTime, layer);
    }

    public string GetCurrentAnimationName()
    {
        return mAnimationManager.GetCurrenAnimationName();
    }

    public float GetCurrentAnimationNormalizedTime()
    {
        return mAnimationManager.GetCurrentAnimationNormalizedTime();
    }

    public bool IsInAnimationPlayingState(string animName)
    {
        return mAnimationManager.IsInPlayingState(animName);
    }

    /// <summary>
    /// Plays with the animation manager's own defaults.
    /// </summary>
    public void PlayAnimation(string animName)
    {
        mAnimationManager.PlayAnimation(animName);
    }

    private void RestoreCurAnimation()
    {
        mAnimationManager.RestoreCurAnimation();
    }

    /// <summary>
    /// Only stored here. SetInstanceObject plays it once on the next real object and then clears
    /// it.
    /// </summary>
    public void SetBornAnimName(string name)
    {
        mBornAnimName = name;
    }

    public void PauseAnimation()
    {
        mAnimationManager.PauseAnimation();
    }

    public void ResumeAnimation()
    {
        mAnimationManager.ResumeAnimation();
    }

    public void SetAnimationSpeed(float speed)
    {
        mAnimationManager.SetAnimationSpeed(speed);
    }

    public float GetAnimateLength(string anim_name)
    {
        return mAnimationManager.GetAnimateLength(anim_name);
    }

    public void SetAnimateCrossFade(string anim_name, float length)
    {
        mAnimationManager.SetAnimateCrossFade(anim_name, length);
    }

    /// <summary>
    /// Returns a key such as "run#12" that is needed to unregister later. Returns null when there
    /// is no real instance, the name is empty, the callback is null, or the animation is unknown.
    /// On failure the pooled record goes back to the pool.
    /// </summary>
    public string RegisterAnimCallback(string anim_name, LuaFunction callback, AnimCBMode mode, AnimCBTime time)
    {
        return RegisterAnimCallback(anim_name, callback, mode, time, false);
	}
    
    public string RegisterAnimCallback(string anim_name, LuaFunction callback, AnimCBMode mode, float time)
    {
        return RegisterAnimCallback(anim_name, callback, mode, time, false);
    }

    public string RegisterAnimCallback(string anim_name, LuaFunction callback, AnimCBMode mode, AnimCBTime time, bool removeOldEvent)
    {
        // Start maps to normalized time 0 and end maps to 1. Any other value returns null.
        if (time == AnimCBTime.AnimStart)
        {
            return RegisterAnimCallback(anim_name, callback, mode, 0f, removeOldEvent);
        }
        else if (time == AnimCBTime.AnimEnd)
        {
            return RegisterAnimCallback(anim_name, callback, mode, 1f, removeOldEvent);
        }
        return null;
    }

	public string RegisterAnimCallback(string anim_name, LuaFunction callback, AnimCBMode mode, float time, bool removeOldEvent)
    {
        // Placeholders count as invalid, so callbacks can only be registered once the real object
        // is in.
        if (!IsInstanceObjValid())
        {
            QLog.LogWarning("RegisterAnimCallback: Invalid InstanceObj, anim_name:{0}, sceneKey = {1}, {2}", anim_name, this.mSceneKey, mVisualInfo.GetInfo());
            return null;
        }

        if (string.IsNullOrEmpty(anim_name) || callback == null)
        {
            return null;
        }

        // Incremented before use. Example: registering run while the counter is 11 makes it 12 and
        // returns run#12.
        ++AnimEventId;
        string mKey = anim_name + "#" + AnimEventId.ToString();

// 对相应变量赋值
        AnimCBObject callback_info = AnimCBObject.Create();
        callback_info.anim_name = anim_name;
        callback_info.lua_callback = callback;
        callback_info.anim_mode = mode;
        callback_info.anim_time = time;
        callback_info.key = mKey;

        // AnimManager rejects unknown animation names. The record is then released at once so the
        // pool gets it back.
        if (!mAnimationManager.RegisterAnimCallback(callback_info, removeOldEvent))
        {
            callback_info.Release();
            QLog.LogWarning("RegisterAnimCallback failed, invalid animation name!!! objectName = {0}, animName = {1}",
                        mInstance.InstanceObject.name, anim_name);
            return null;
        }

        return mKey;
    }

    public bool UnRegisterAnimCallback(string key)
    {
        // Returns false without a real object; otherwise true whether or not the key was
        // registered.
        if (!IsInstanceObjValid())
        {
            return false;
        }

        if (mAnimationManager != null)
        {
            mAnimationManager.UnRegisterAnimCallback(key);           
            return true;
        }

        return false;
    }

    /// <summary>
    /// Effects tied to the current animation end when the animation changes; static and play-once
    /// effects stay.
    /// </summary>
    [DoNotToLua]
    public void OnAnimationChanged(string aniFrom, string aniTo)
    {
        RemoveAnimFx();
    }

#endregion

    //============external access interfaces==========//
    public Instance GetInstance()
    {
        // Returns the wrapper even while only a placeholder exists, unlike GetInstanceObj.
        return mInstance;
    }

    /// <summary>
    /// Returns null until the real (non-placeholder) object exists, even when a placeholder
    /// instance is present. Every validity check built on it therefore excludes placeholders.
    /// </summary>
    public GameObject GetInstanceObj()
    {
        if (!mCompleteCreateRealObject)
        {
            return null;
        }

        return mInstance.InstanceObject;
    }

    [DoNotToLua]
    public GameObject GetRootObj()
    {
        if (!mCompleteCreateRealObject)
        {
            return null;
        }

        // When mounted, the mount is the root that moves, so its real object is returned, or null
        // if it is not created yet.
        return (mMountModel != null ? mMountModel.GetInstanceObj() : mInstance.InstanceObject);
    }

    public bool IsUsingDummy()
    {
        return this.mObjectSpawn.IsUsingDummy();
    }

    /// <summary>
    /// A skinned renderer wins. Otherwise a mesh renderer is returned only when it is the only one,
    /// so multi-mesh models get null and the material helpers skip their single-renderer steps.
    /// </summary>
    [DoNotToLua]
    public Renderer GetSingleRender()
    {
        if (IsSkinRenderValid())
        {
            return mInstance.Renderer;
        }

        if (IsInstanceObjValid() && mInstance.MeshRenders != null && 1 == mInstance.MeshRenders.Length)
        {
            return mInstance.MeshRenders[0];
        }
        return null;
    }

    public Transform GetTransform()
    {
        // Works for placeholders too, unlike the validity checks.
        return mInstance.mTransform;
    }

    bool IsInstanceObjValid()
    {
        return GetInstanceObj() != null;
    }

    private bool IsSkinRenderValid()
    {
        return GetInstanceObj() != null && mInstance.Renderer != null;
    }


    public int GetSceneKey()
    {
        return mSceneKey;
    }

    [DoNotToLua]
    public GameObject GetCurrentGameObjectCopy()
    {
        if (mObjectSpawn == null)
        {
            return null;
        }
        return mObjectSpawn.GetCurrentGameObjectCopy();
    }

    [DoNotToLua]
    public GameObject GetRawGameObjectCopy(out bool isRealRaw)
    {
        // isRealRaw stays false unless the spawn sets it.
        isRealRaw = false;
        if (mObjectSpawn == null)
        {
            return null;
        }
        return mObjectSpawn.GetRawGameObjectCopy(out isRealRaw);
    }

    public Vector3 GetPosition()
    {
        return mPosition;
    }

    [DoNotToLua]
    public void SetPosition(Vector3 newPos)
    {
        // The logical position is stored even while mounted, so UnBindMount can put the model back
        // there.
        mPosition = newPos;
        // When mounted, the mount moves and the rider follows as its child. This model's own
        // circle shadow is not moved in that branch.
        if (mBindToMount)
        {
            // 绑定坐骑
            mMountModel.SetPosition(newPos);
        }
        else
        {
            // Instance.Pos moves the object itself.
            mInstance.Pos = mPosition;
            if (this.mIsOpenCircleShadow)
            {
                SetCircleShadowPosition();
            }
        }

        if (this.mHeadLight != null)
        {
            if (CommonConst.Use2DHeadLight)
            {
                // The 2D head light sits at half the delta height above water level instead of
                // following the model's height.
                this.mHeadLight.transform.position = new Vector3(mPosition.x, (float)(CommonConst.WaterHeight + CommonConst.deltaHeight / 2), mPosition.z);
            }
            else
            {
                // The 3D projector follows the model with the offset set in OpenHeadLight3D.
                this.mHeadLight.transform.position = mPosition + mHeadLightOffset;
            }
        }
    }

    public void SetPosition(float x, float y, float z)
    {
        Vector3 newPos = new Vector3(x, y, z);
        SetPosition(newPos);
    }

    /// <summary>
    /// Moves relative to the stored position, not the transform, so a model on a mount moves from
    /// its last logical position.
    /// </summary>
    public void SetPositionByDistance(Vector3 distance)
    {
        mPosition += distance;
        // Example: position (1,0,2) plus distance (0.5,0,0) gives (1.5,0,2).
        SetPosition(mPosition);
    }

    public void SetLocalPosition(float x, float y, float z)
    {
        // Only a model with a parent, such as one bound to a bone, takes a local position; others
        // are left unchanged.
        if (IsInstanceObjValid() && mInstance.GetTransform().parent != null)
        {
            mInstance.GetTransform().localPosition = new Vector3(x, y, z);
        }
    }

    public void SetCircleShadowOffsetPosition(Vector3 offsetPosition)
    {
        mOffsetPosition = offsetPosition;
        // Moves the shadow at once. Later SetPosition calls keep the same offset.
        SetCircleShadowPosition();
    }

    private void SetCircleShadowPosition()
    {
        if (mCircleShadowTransform != null)
        {
            // The shadow keeps a fixed height and follows only X and Z plus the offset.
            mTmpVector.Set(mPosition.x + mOffsetPosition.x, (float)CommonConst.ShadowHeight, mPosition.z + mOffsetPosition.z);
            // mTmpVector is static scratch shared by all models; it is written and consumed within
            // this call.
            mCircleShadowTransform.position = mTmpVector;
        }
    }


    /// <summary>
    /// The shadow comes from a shared template pool and goes back there in Reset rather than being
    /// destroyed.
    /// </summary>
    private bool mIsOpenCircleShadow;
    private GameObject mCircleShadowObject;
    private Transform mCircleShadowTransform;
    /// <summary>
    /// Zero and negative values are rejected and logged; the final scale is the prefab scale times
    /// this factor.
    /// </summary>
    public void SetScale(float s)
    {
        if (s <= 0)
        {
            QLog.LogWarning("SetScale:Scale can't be negative");
            return;
        }

        mDynScale = s;
        // Example: an object scale of (2,2,2) with s 1.5 gives a local scale of (3,3,3).
        RefreshFinalScale();
    }

    private void SetOriginalScale(Vector3 scale)
    {
        mOriginScale = scale;
        RefreshFinalScale();
    }

    private void RefreshFinalScale()
    {
        // Before the real object exists, the factor is only stored. SetInstanceObject applies it
        // when the object arrives.
        if (!IsInstanceObjValid())
        {
            return;
        }

        mInstance.mTransform.localScale = mOriginScale * mDynScale;
    }

    public void SetBoundsCenter(Vector3 center)
    {
        if (!IsInstanceObjValid())
        {
            QLog.LogWarning("SetBoundsCenter: Invalid InstanceObj, sceneKey = {0}", this.mSceneKey);
            return;
        }

        BoxCollider boxCollider = mInstance.Boxcollider;
        if (boxCollider != null)
        {
            // Overrides the size computed by AddBoxColliderComponent until the next object swap
            // computes it again.
            boxCollider.center = center;
        }
    }

    public void SetBoundsSize(Vector3 size)
    {
        if (!IsInstanceObjValid())
        {
            QLog.LogWarning("SetBoundsSize: Invalid InstanceObj, sceneKey = {0}", this.mSceneKey);
            return;
        }

        BoxCollider boxCollider = mInstance.Boxcollider;
        if (boxCollider != null)
        {
            boxCollider.size = size;
        }
    }

    public void SetSkinMeshRenderBounds(Vector3 center, Vector3 size)
    {
        if (!IsInstanceObjValid())
        {
            QLog.LogWarning("SetSkinMeshRenderBounds: Invalid InstanceObj, sceneKey = {0}", this.mSceneKey);
            return;
        }

        if (mInstance.Renderer != null)
        {
            // Changes the bounds used for culling and by GetModelHeight.
            mInstance.Renderer.localBounds = new Bounds(center, size);
        }
    }

    public void SetSkinMeshRenderAlwaysUpdate(bool flag)
    {
        if (mInstance.Renderer != null)
        {
            // With true, the skinned mesh keeps updating while off screen.
            mInstance.Renderer.updateWhenOffscreen = flag;
        }
        else
        {
            QLog.LogWarning("SetSkinMeshRenderAlwaysUpdate: skinmeshrender is null, sceneKey = {0}", this.mSceneKey);
        }
    }

    public void SetSkinMeshRenderQuality(SkinQuality quality)
    {
        if (mInstance.Renderer != null)
        {
            mInstance.Renderer.quality = quality;
        }
        else
        {
            QLog.LogWarning("SetSkinMeshRenderQuality: skinmeshrender is null, sceneKey = {0}", this.mSceneKey);
        }
    }

    public void SetLayer(int layer) // Layer控制渲染和物理碰撞检测。
    {
        if (!IsInstanceObjValid())
        {
            QLog.LogWarning("SetLayer: Invalid InstanceObj, sceneKey = {0}", this.mSceneKey);
            return;
        }

        mInstance.InstanceObject.layer = layer;
    }

    /// <summary>
    /// The vertical component is dropped. A purely vertical or zero direction leaves the target
    /// unchanged.
    /// </summary>
    public void SmoothDir(Vector3 destDir)
    {
        // Example: (3,5,4) loses its y and normalizes to (0.6,0,0.8).
        destDir.y = 0.0f;
        destDir.Normalize();

        mWantDir = destDir;
        if (mWantDir.x != 0.0f || mWantDir.z != 0.0f)
        {
            mTmpRotation.SetLookRotation(mWantDir);
            // The look rotation gives the heading in degrees around Y, within 0..360, which
            // becomes the target for ComputeAngle.
            mWantOrg = mTmpRotation.eulerAngles.y;
            ComputeAngle();
        }
    }

    public void SmoothDir(float wantOrg)
    {
        // The angle is used as given. For values within 0..360, ComputeAngle still finds the
        // shorter way round.
        mWantOrg = wantOrg;
        ComputeAngle();
    }

    /// <summary>
    /// Computes the shortest signed turn and applies it all in one call, then clears it so
    /// UpdateDir does not also apply it.
    /// </summary>
    public void ImmediateDir(Vector3 destDir)
    {
        if (IsInstanceObjValid())
        {
            destDir.y = 0.0f;
            destDir.Normalize();

            mWantDir = destDir;
            if (mWantDir.x != 0.0f || mWantDir.z != 0.0f)
            {
                mTmpRotation.SetLookRotation(mWantDir);
                mWantOrg = mTmpRotation.eulerAngles.y;

                ComputeAngle();
                // mOrg jumps straight to the target, while mRoAngle still holds the turn needed to
                // bring the transform there.
                mOrg = mWantOrg;

                // Unlike UpdateDir, this turns the mount for a flying mount as well.
                if (mBindToMount && mMountModel != null)
                {
                    Transform transform = mMountModel.GetInstance().GetTransform();
                    transform.Rotate(Vector3.up, mRoAngle, Space.Self);
                }
                else
                {
                    Transform transform = mInstance.GetTransform();
                    transform.Rotate(Vector3.up, mRoAngle, Space.Self);
                }
                mRoAngle = 0.0f;
            }
        }
    }

    /// <summary>
    /// Rotates by the absolute heading mOrg relative to the current rotation, so it assumes the
    /// transform has no yaw yet, as with a freshly swapped object.
    /// </summary>
    public void RefreshDir()
    {
        if (mBindToMount && mMountModel != null)
        {
            //to mount
            Transform transform = mMountModel.GetInstance().GetTransform();
            transform.Rotate(Vector3.up, mOrg, Space.Self);
        }
        else
        {
            Transform transform = mInstance.GetTransform();
            transform.Rotate(Vector3.up, mOrg, Space.Self);
        }
    }

    /// <summary>
    /// Picks the shorter turn and keeps the result within -180..180. Example: org 10, want 350
    /// gives 340, which becomes -20. Org 350, want 10 gives -340, which becomes 20. Exactly 180
    /// becomes -180.
    /// </summary>
    void ComputeAngle()
    {
        float angle = mWantOrg - mOrg;
        if (angle > 0.0f)
        {
            if (angle >= 180.0f)
            {
                mRoAngle = angle - 360.0f;
            }
            else
            {
                mRoAngle = angle;
            }
        }
        else if (angle < 0.0f)
        {
            if (angle >= -180.0f)
            {
                mRoAngle = angle;
            }
            else
            {
                mRoAngle = 360.0f + angle;
            }
        }
        else
        {
            mRoAngle = 0.0f;
        }
    }

    /// <summary>
    /// Turns around the world Y axis by angle degrees, on the mount when mounted. mOrg is not
    /// updated, so a later smooth turn starts from the old heading.
    /// </summary>
    public void SetRotateZ(float angle)
    {
        if (IsInstanceObjValid())
        {
            if (mBindToMount && mMountModel != null)
            {
                Transform mountTransform = mMountModel.GetInstance().GetTransform();
                mountTransform.Rotate(Vector3.up, angle, Space.World);
            }
            else
            {
                Transform transform = mInstance.GetTransform();
                transform.Rotate(Vector3.up, angle, Space.World);
            }
        }
    }

    /// <summary>
    /// Rotates without touching mOrg; OnChangeElementComplete uses it to apply the 2D tilt again
    /// after a swap.
    /// </summary>
    public void SetRotate(Vector3 axis, float angle, Space relativeTo)
    {
        if (IsInstanceObjValid())
        {
            if (mBindToMount && mMountModel != null)
            {
                Transform mountTransform = mMountModel.GetInstance().GetTransform();
                mountTransform.Rotate(axis, angle, relativeTo);
            }
            else
            {
                Transform transform = mInstance.GetTransform();
                transform.Rotate(axis, angle, relativeTo);
            }
        }
    }

    /// <summary>
    /// Sets absolute angles, which replaces both the 2D tilt and the heading; mOrg is not changed.
    /// </summary>
    public void SetRotateByEuler(Vector3 angle)
    {
        if (IsInstanceObjValid())
        {
            if (mBindToMount && mMountModel != null)
            {
                Transform mountTransform = mMountModel.GetInstance().GetTransform();
                mountTransform.eulerAngles = angle;
            }
            else
            {
                Transform transform = mInstance.GetTransform();
                transform.eulerAngles = angle;
            }
        }
    }

    /// <summary>
    /// Always the model's own transform, even while mounted.
    /// </summary>
    public void SetLocalRotate(Vector3 angle)
    {
        if (IsInstanceObjValid())
        {
            Transform transform = mInstance.GetTransform();
            transform.localEulerAngles = angle;
        }
    }

    public void SetSmoothRotateSpeed(float speed)
    {
        // Degrees per UpdateDir call. With 0, a pending turn makes no progress.
        mRoSpeed = speed;
    }

    public Vector3 GetForwardDir()
    {
        if (IsInstanceObjValid())
        {
            // Forward of the model's own transform, which includes the 2D tilt.
            return mInstance.mTransform.forward;
        }

        return Vector3.zero;
    }

    /// <summary>
    /// Rotates the transform temporarily to read the final angles, then rotates it back, so no net
    /// change remains.
    /// </summary>
    public Vector3 GetWantedEulerAngle()
    {
        if (!IsInstanceObjValid())
        {
            return Vector3.zero;
        }
        Transform transform = mInstance.GetTransform();
        if (Mathf.Abs(mRoAngle) <= 0.001f)
        {
            return transform.eulerAngles;
        }

        transform.Rotate(Vector3.up, mRoAngle, Space.Self);
        Vector3 eulerAngle = transform.eulerAngles;
        transform.Rotate(Vector3.up, -mRoAngle, Space.Self);
        return eulerAngle;
    }

    /// <summary>
    /// Same as above, with the global 2D tilt also removed temporarily. The undo steps run in
    /// reverse order of the rotations.
    /// </summary>
    public Vector3 GetWantedEulerAngleWithoutAdjustAngle()
    {
        if (!IsInstanceObjValid())
        {
            return Vector3.zero;
        }
        Transform transform = mInstance.GetTransform();
        if (Mathf.Abs(mRoAngle) <= 0.001f)
        {
            transform.Rotate(Vector3.right, -AdjustAngleFor2D, Space.World);
            Vector3 eulerAngle = transform.eulerAngles;
            transform.Rotate(Vector3.right, AdjustAngleFor2D, Space.World);
            return eulerAngle;
        }

        transform.Rotate(Vector3.up, mRoAngle, Space.Self);
        transform.Rotate(Vector3.right, -AdjustAngleFor2D, Space.World);
        Vector3 result = transform.eulerAngles;
        transform.Rotate(Vector3.right, AdjustAngleFor2D, Space.World);
        transform.Rotate(Vector3.up, -mRoAngle, Space.Self);
        return result;
    }

    public EntityType GetEntityType()
    {
        return mEntityType;
    }

    [DoNotToLua]
    public bool IsMainRole()
    {
        return (mEntityType == EntityType.MainRole);
    }

    [DoNotToLua]
    public bool IsOtherRole()
    {
        return (mEntityType == EntityType.OtherRole);
    }

    /// <summary>
    /// Counts both the main and other roles. It drives the layer, the collider and the choice of
    /// multi-part spawn.
    /// </summary>
    [DoNotToLua]
    public bool IsPlayer()
    {
        return (mEntityType == EntityType.OtherRole || mEntityType == EntityType.MainRole);
    }

    private bool IsPet()
    {
        return (mEntityType == EntityType.Pet);
    }

    private bool IsNpc()
    {
        return (mEntityType == EntityType.NPC);
    }

    private bool IsMonster()
    {
        return (mEntityType == EntityType.Monster);
    }

    private bool IsAnimItem()
    {
        return (mEntityType == EntityType.AnimItem);
    }

    private bool IsWing()
    {
        return (mEntityType == EntityType.Wing);
    }

    private bool IsItem()
    {
        return (mEntityType == EntityType.Item);
    }

    private bool IsMount()
    {
        return (mEntityType == EntityType.Mount);
    }

    private bool IsYujian()
    {
        return (mEntityType == EntityType.Yujian);
    }

    private bool IsWeapon()
    {
        return (mEntityType == EntityType.Weapon);
    }

    private bool IsSprite()
    {
        return (mEntityType == EntityType.Sprite);
    }

    [DoNotToLua]
    public string GetVisualInfo()
    {
        if (mVisualInfo != null)
        {
            return mVisualInfo.GetInfo();
        }

        return "VisualInfo is Null";
    }

    public Transform GetBoneByName(string boneName, bool includeInactive = false)
    {
        if (!IsInstanceObjValid())
        {
            // Returns null while only a placeholder exists, so bind and attach calls built on it
            // fail then.
            QLog.LogWarning("GetAllBoneByName: Invalid InstanceObj, sceneKey = {0}, boneName = {1}, {2}",this.mSceneKey,boneName, GetVisualInfo());
            return null;
        }
        return mInstance.GetBoneByName(boneName, includeInactive);
    }

    /// <summary>
    /// Hiding only disables the renderer when there is one skinned renderer or exactly one mesh
    /// renderer; effects are hidden with it. Any other shape deactivates the whole object, which
    /// effects follow as children.
    /// </summary>
    public void SetHideObject(bool hide)
    {
        // Unlike most setters, this works on placeholders too, since it checks the instance object
        // directly.
        if (mInstance.InstanceObject == null)
        {
            QLog.LogWarning("SetHideObject: Invalid InstanceObj, sceneKey = {0}, {1}", this.mSceneKey,mVisualInfo.GetInfo());
            return;
        }

        // A repeated call with the same value does nothing, so effects are not toggled twice.
        if (mIsHided != hide)
        {
            if (mInstance.Renderer != null)
            {
                mInstance.Renderer.enabled = !hide;
                HideAllAttachedFx(hide);
            }
            else if (mInstance.MeshRenders != null && 1 == mInstance.MeshRenders.Length)
            {
                mInstance.MeshRenders[0].enabled = !hide;
                HideAllAttachedFx(hide);
            }
            else
            {
                mInstance.InstanceObject.SetActive(!hide);
            }

            // The flag is kept so that a later object swap applies the same visibility.
            mIsHided = hide;
        }
    }

    public float GetModelHeight()
    {
        if (IsSkinRenderValid())
        {
            // Example: extents.y 0.9 gives a height of 1.8.
            return mInstance.Renderer.localBounds.extents.y * 2.0f;
        }

        if (mInstance.Boxcollider != null)
        {
            // Falls back to the collider's height, set by AddBoxColliderComponent or
            // SetBoundsSize.
            return mInstance.Boxcollider.size.y;
        }

        return 0.0f;
    }

    public void SetFlyMountModel(bool flyModel)
    {
        // The rider's smooth turn does not turn a flying mount; see UpdateDir.
        mIsFlyMountModel = flyModel;
    }

    /// <summary>
    /// Puts back the shared original materials and the saved property block, and destroys the
    /// per-instance copies first so they do not leak.
    /// </summary>
    public void SetNormalEffect()
    {
        if (mRawMats != null)
        {
            var meshRender = GetSingleRender();
            if (meshRender != null)
            {
                if (mRawMats[0] != null)
                {
                    ClearCurrentMats();

                    meshRender.sharedMaterials = mRawMats;
                    meshRender.materials = mRawMats;
                    if (mRawMatPropertyBlock != null)
                    {
                        // The saved block carries any per-renderer values the original had.
                        meshRender.SetPropertyBlock(mRawMatPropertyBlock);
                    }    
                }
                else
                {
                    QLog.LogError("Model SetNormalEffect failed. raw material is null. {0}", mVisualInfo.GetInfo());
                }
            }
        }
    }

    /// <summary>
    /// The type is searched by name as given, then in the x3dLogic_exe, x3dLogic_base and
    /// UnityEngine assemblies. With removeOld, an existing component is replaced; otherwise it is
    /// re-enabled and reused.
    /// </summary>
    public Component AddComponent(string name, bool removeOld)
    {
        if (!IsInstanceObjValid())
        {
            QLog.LogWarning("AddComponent: Invalid InstanceObj, sceneKey = {0}", this.mSceneKey);
            return null;
        }

        // Type.GetType without an assembly name only searches the calling assembly and the core
        // library, which is why the named-assembly lookups follow.
        Type t = Type.GetType(name);
        if (t == null)
        {
            string nameInExe = string.Format("{0},x3dLogic_exe", name);
            t = Type.GetType(nameInExe);
        }

        if (t == null)
        {
            string nameInBase = string.Format("{0},x3dLogic_base", name);
            t = Type.GetType(nameInBase);
        }

        if (t == null)
        {
            string nameInExtension = string.Format("{0},UnityEngine", name);
            t = Type.GetType(nameInExtension);
        }

        if (t != null)
        {
            Component co = mInstance.InstanceObject.GetComponent(t);
            if (co == null)
            {
                co = mInstance.InstanceObject.AddComponent(t);
            }
            else
            {
                if (removeOld)
                {
                    // GameObject.Destroy takes effect at the end of the frame, so the old and the
                    // new component exist side by side until then.
                    GameObject.Destroy(co);
                    co = mInstance.InstanceObject.AddComponent(t);
                }
                else
                {
                    // Only MonoBehaviours can be enabled; other components are returned as found.
                    MonoBehaviour mb = co as MonoBehaviour;
                    if (mb != null)
                    {
                        mb.enabled = true;
                    }
                }
            }
            return co;
        }

        return null;
    }

    //-----------material-------//
    private void TrySaveRawMats()
    {
        // Called before material edits. It saves the shared originals once, then makes private
        // copies once and puts them on the renderer, so edits never reach the shared assets. A
        // step already done is skipped.
        var meshRender = GetSingleRender();

        if (meshRender == null)
        {
            // Without a single renderer there is nothing to save, and stale blocks are dropped.
            mRawMatPropertyBlock = null;
            mCurrentMatPropertyBlock = null;
            return;
        }

        if (mRawMats == null)
        {
            // sharedMaterials returns a new array. Each entry is copied by reference, so mRawMats
            // keeps the original assets.
            var tmpMats = meshRender.sharedMaterials;
            var matCount = tmpMats.Length;
            mRawMats = new Material[matCount];
            for (int i = 0; i < matCount; ++i)
            {
                mRawMats[i] = tmpMats[i];
            }

            if (1 == matCount)
            {
                //只有一个材质的时候才需要检查renderer是否设置了block，多个blockr代价太大
                if (mRawMatPropertyBlock == null)
                {
                    mRawMatPropertyBlock = new MaterialPropertyBlock();
                }
                // Captures values already set on the renderer, so SetNormalEffect can put them
                // back.
                meshRender.GetPropertyBlock(mRawMatPropertyBlock);
            }
        }

        if (mCurrentMats == null)
        {
            mCurrentMatPropertyBlock = null;
            if (mRawMats[0] != null)
            {
                int matCount = mRawMats.Length;
                mCurrentMats = new Material[matCount];
                for (int i = 0; i < matCount; ++i)
                {
                    // new Material(source) makes a separate copy, so edits stay on this model.
                    mCurrentMats[i] = new Material(mRawMats[i]);
                }
                // From here on the renderer draws with the copies.
                meshRender.materials = mCurrentMats;

                if (1 == matCount)
                {
                    //只有一个材质的时候才需要检查renderer是否设置了block，多个blockr代价太大
                    mCurrentMatPropertyBlock = new MaterialPropertyBlock();
                    meshRender.GetPropertyBlock(mCurrentMatPropertyBlock);
                }
            }
            else
            {
                QLog.LogError("Model TrySaveRawMats failed, raw material is null. {0}", mVisualInfo.GetInfo());
            }
        }
    }

    void ClearCurrentMats()
    {
        // Destroys the copies held in mCurrentMats; the originals in mRawMats are not destroyed
        // here.
        if (mCurrentMats != null)
        {
            for (int i = 0; i < mCurrentMats.Length; ++i)
            {
                Material.Destroy(mCurrentMats[i]);
            }
        }
        mCurrentMats = null;
        mCurrentMatPropertyBlock = null;
    }

    [DoNotToLua]
    public Material[] GetCurrentMaterials()
    {
        if (mCurrentMats != null)
        {
            return mCurrentMats;
        }
        // Falls back to the shared materials; editing what is returned here would change every
        // user of those assets.
        mCurrentMatPropertyBlock = null;

        var meshRender = GetSingleRender();
        if (meshRender != null)
        {
            return meshRender.sharedMaterials;
        }

        // An empty array rather than null, so callers can loop without a check.
        return new Material[] { };
    }

    [DoNotToLua]
    public void SetCurrentMaterials(Material[] mats)
    {
        var meshRender = GetSingleRender();
        if (meshRender != null)
        {
            // Takes over the given array as the current copies, so ClearCurrentMats will later
            // destroy these materials.
            mCurrentMats = mats;

            meshRender.materials = mCurrentMats;
            mCurrentMatPropertyBlock = null;
        }
    }

    [DoNotToLua]
    public MaterialPropertyBlock GetCurrentMaterialPropertyBlock()
    {
        return mCurrentMatPropertyBlock;
    }

    [DoNotToLua]
    public Material[] GetCopyMaterials()
    {
        // Makes sure private copies exist before they are returned. If saving failed, the shared
        // materials come back instead.
        TrySaveRawMats();
        return GetCurrentMaterials();
    }

    public void ChangeMaterial(string materialAsset)
    {
        if (!IsSkinRenderValid())
        {
            return;
        }

        TrySaveRawMats();

        // The spawn swaps in the named material asset, and the cached block is dropped.
        mObjectSpawn.ChangeMaterial(materialAsset);
        mCurrentMatPropertyBlock = null;
    }

    public bool MaterialHasProperty(string propertyName)
    {
        // Shader.PropertyToID maps a name to the id that the int overloads use.
        int propertyId = Shader.PropertyToID(propertyName);
        return MaterialHasProperty(propertyId);
    }

    public bool MaterialHasProperty(int propertyId)
    {
        if (IsSkinRenderValid())
        {
            var materials = mInstance.Renderer.sharedMaterials;
            for (int i = 0; i < materials.Length; ++i)
            {
                // Checks the shared materials, so it reports what the assets have and not what a
                // shader change made on the copies.
                if (materials[i].HasProperty(propertyId))
                {
                    return true;
                }
            }
        }
        else if (IsInstanceObjValid())
        {
            MeshRenderer[] meshRenders = mInstance.MeshRenders;
            if (meshRenders != null)
            {
                for (int i = 0; i < meshRenders.Length; ++i)
                {
                    var materials = meshRenders[i].sharedMaterials;
                    for (int j = 0; j < materials.Length; ++j)
                    {
                        if (materials[j].HasProperty(propertyId))
                        {
                            return true;
                        }
                    }
                }
            }
        }
    
        return false;
    }

    public void ChangeMaterialShader(Shader shader)
    {
        // Skinned renderers edit the private copies. Mesh renderers go through the materials
        // property, which creates instance materials, so the instance is marked as not poolable.
        if (IsSkinRenderValid()) //SkinMeshRender asset shader not support multiSkin, it's wrong
        {
            Material[] materials = GetCopyMaterials();
            for (int i = 0; i < materials.Length; ++i)
            {
                if (materials[i] == null)
                {
                    continue;
                }
                materials[i].shader = shader;
            }  
        }
        else if (IsInstanceObjValid())
        {
            MeshRenderer[] meshRenders = mInstance.MeshRenders;
            if (meshRenders != null)
            {
                for (int i = 0; i < meshRenders.Length; ++i)
                {
                    var materials = meshRenders[i].materials;
                    for (int j = 0; j < materials.Length; ++j)
                    {
                        materials[j].shader = shader;
                    }
                }
                mCanCacheInstance = false;
            }
        }

        // Refreshes the cached block so it matches the renderer after the material change.
        var singleRender = GetSingleRender();
        if (singleRender != null && mCurrentMatPropertyBlock != null)
        {
            singleRender.GetPropertyBlock(mCurrentMatPropertyBlock);
        }
    }

    public void ChangeMaterialTexture(string propertyName, Texture texture)
    {
        int propertyId = Shader.PropertyToID(propertyName);
        ChangeMaterialTexture(propertyId, texture);
    }

    /// <summary>
    /// Skinned renderers get the texture on the copies from GetCopyMaterials, so the shared asset
    /// is unchanged; mesh renderers get it on instance materials.
    /// </summary>
    public void ChangeMaterialTexture(int propertyId, Texture texture)
    {
        if (IsSkinRenderValid())
        {
            Material[] materials = GetCopyMaterials();
            for (int i = 0; i < materials.Length; ++i)
            {
                materials[i].SetTexture(propertyId, texture);
            }
        }
        else if (IsInstanceObjValid())
        {
            MeshRenderer[] meshRenders = mInstance.MeshRenders;
            if (meshRenders != null)
            {
                for (int i = 0; i < meshRenders.Length; ++i)
                {
                    var materials = meshRenders[i].materials;
                    for (int j = 0; j < materials.Length; ++j)
                    {
                        materials[j].SetTexture(propertyId, texture);
                    }
                }
                mCanCacheInstance = false;
            }
        }

        var singleRender = GetSingleRender();
        if (singleRender != null && mCurrentMatPropertyBlock != null)
        {
            singleRender.GetPropertyBlock(mCurrentMatPropertyBlock);
        }
    }

    public void ChangeMaterialColor(string propertyName, Color color)
    {
        int propertyId = Shader.PropertyToID(propertyName);
        ChangeMaterialColor(propertyId, color);
    }

    /// <summary>
    /// Same two paths as ChangeMaterialShader: copies for a skinned renderer, instance materials
    /// for mesh renderers, with null copies skipped.
    /// </summary>
    public void ChangeMaterialColor(int propertyId, Color color)
    {
        if (IsSkinRenderValid())
        {
            Material[] materials = GetCopyMaterials();
            for (int i = 0; i < materials.Length; ++i)
            {
                if (materials[i] == null)
                {
                    continue;
                }
                materials[i].SetColor(propertyId, color);
            }
        }
        else if (IsInstanceObjValid())
        {
            MeshRenderer[] meshRenders = mInstance.MeshRenders;
            if (meshRenders != null)
            {
                for (int i = 0; i < meshRenders.Length; ++i)
                {
                    var materials = meshRenders[i].materials;
                    for (int j = 0; j < materials.Length; ++j)
                    {
                        materials[j].SetColor(propertyId, color);
                    }
                }
                mCanCacheInstance = false;
            }
        }

        var singleRender = GetSingleRender();
        if (singleRender != null && mCurrentMatPropertyBlock != null)
        {
            singleRender.GetPropertyBlock(mCurrentMatPropertyBlock);
        }
    }

    /// <summary>
    /// Every material is switched to its transparent shader variant before alpha is set; otherwise
    /// the alpha would not show.
    /// </summary>
    public void ChangeMaterialAlpha(float value)
    {
        if (IsSkinRenderValid())
        {
            Material[] materials = GetCopyMaterials();
            for (int i = 0; i < materials.Length; ++i)
            {
                var oriShader = materials[i].shader;
                // The transparent variant is applied to every material, including ones without a
                // colour property.
                materials[i].shader = ShaderManager.GetInstance().GetTransparentVersion(oriShader);
                if (materials[i].HasProperty(ShaderManager.ColorId))
                {
                    // Only alpha changes. Example: colour (1,0.5,0.5,1) with value 0.3 becomes
                    // (1,0.5,0.5,0.3).
                    Color c = materials[i].GetColor(ShaderManager.ColorId);
                    c.a = value;
                    materials[i].SetColor(ShaderManager.ColorId, c);
                }
            }
        }
        else if (IsInstanceObjValid())
        {
            MeshRenderer[] meshRenders = mInstance.MeshRenders;
            if (meshRenders != null)
            {
                for (int i = 0; i < meshRenders.Length; ++i)
                {
                    var materials = meshRenders[i].materials;
                    for (int j = 0; j < materials.Length; ++j)
                    {
                        var oriShader = materials[j].shader;
                        materials[j].shader = ShaderManager.GetInstance().GetTransparentVersion(oriShader);
                        if (materials[j].HasProperty(ShaderManager.ColorId))
                        {
                            Color c = materials[j].GetColor(ShaderManager.ColorId);
                            c.a = value;
                            materials[j].SetColor(ShaderManager.ColorId, c);
                        }
                    }
                }
                mCanCacheInstance = false;
            }
        }       
    }

    /// <summary>
    /// With one shared material and no current block, alpha goes through a property block. This
    /// avoids copying materials, and Destroy resets that alpha to 1. Other cases fall back to
    /// ChangeMaterialAlpha.
    /// </summary>
    public void ChangeMaterialAlpha2(float value)
    {
        if (IsSkinRenderValid())
        {
            var singleRender = this.GetSingleRender();
            if (singleRender != null && mCurrentMatPropertyBlock == null)
            {
                var materials = singleRender.sharedMaterials;
                if (1 == materials.Length)
                {
                    if (mRawMatPropertyBlock == null)
                    {
                        mRawMatPropertyBlock = new MaterialPropertyBlock();
                    }
                    // RGB is taken from the material so only alpha differs from it. The block is
                    // read from the renderer first so other values already on it are kept.
                    var color = materials[0].GetColor(ShaderManager.ColorId);
                    mRawMatPropertyBlockColor.r = color.r;
                    mRawMatPropertyBlockColor.g = color.g;
                    mRawMatPropertyBlockColor.b = color.b;
                    mRawMatPropertyBlockColor.a = value;
                    singleRender.GetPropertyBlock(mRawMatPropertyBlock);
                    mRawMatPropertyBlock.SetColor(ShaderManager.ColorId, mRawMatPropertyBlockColor);
                    singleRender.SetPropertyBlock(mRawMatPropertyBlock);
                    return;
                }
            }
            // Multi-material renderers, or ones with a current block, take the copying path.
            this.ChangeMaterialAlpha(value);
        }
        else if (IsInstanceObjValid())
        {
            // Mesh renderers always take the instance-material path, as in ChangeMaterialAlpha.
            MeshRenderer[] meshRenders = mInstance.MeshRenders;
            if (meshRenders != null)
            {
                for (int i = 0; i < meshRenders.Length; ++i)
                {
                    var materials = meshRenders[i].materials;
                    for (int j = 0; j < materials.Length; ++j)
                    {
                        var oriShader = materials[j].shader;
                        materials[j].shader = ShaderManager.GetInstance().GetTransparentVersion(oriShader);
                        if (materials[j].HasProperty(ShaderManager.ColorId))
                        {
                            Color c = materials[j].GetColor(ShaderManager.ColorId);
                            c.a = value;
                            materials[j].SetColor(ShaderManager.ColorId, c);
                        }
                    }
                }
                mCanCacheInstance = false;
            }
        }
    }

    public void ChangeMaterialFloat(string propertyName, float value)
    {
        int propertyId = Shader.PropertyToID(propertyName);
        ChangeMaterialFloat(propertyId, value);
    }

    public void ChangeMaterialFloat(int propertyId, float value)
    {
        if (IsSkinRenderValid())
        {
            Material[] materials = GetCopyMaterials();
            for (int i = 0; i < materials.Length; ++i)
            {
                if (materials[i] == null)
                {
                    continue;
                }
                materials[i].SetFloat(propertyId, value);
            }
        }
        else if (IsInstanceObjValid())
        {
            MeshRenderer[] meshRenders = mInstance.MeshRenders;
            if (meshRenders != null)
            {
                for (int i = 0; i < meshRenders.Length; ++i)
                {
                    var materials = meshRenders[i].materials;
                    for (int j = 0; j < materials.Length; ++j)
                    {
                        materials[j].SetFloat(propertyId, value);
                    }
                }
                mCanCacheInstance = false;
            }
        }
    }

    public void ChangeMaterialVector(string propertyName, Vector4 value)
    {
        int propertyId = Shader.PropertyToID(propertyName);
        ChangeMaterialVector(propertyId, value);
    }

    public void ChangeMaterialVector(int propertyId, Vector4 value)
    {
        if (IsSkinRenderValid())
        {
            Material[] materials = GetCopyMaterials();
            for (int i = 0; i < materials.Length; ++i)
            {
                materials[i].SetVector(propertyId, value);
            }
        }
        else if (IsInstanceObjValid())
        {
            MeshRenderer[] meshRenders = mInstance.MeshRenders;
            if (meshRenders != null)
            {
                for (int i = 0; i < meshRenders.Length; ++i)
                {
                    var materials = meshRenders[i].materials;
                    for (int j = 0; j < materials.Length; ++j)
                    {
                        materials[j].SetVector(propertyId, value);
                    }
                }
                mCanCacheInstance = false;
            }
        }

        var singleRender = GetSingleRender();
        if (singleRender != null && mCurrentMatPropertyBlock != null)
        {
            singleRender.GetPropertyBlock(mCurrentMatPropertyBlock);
        }
    }

    /// <summary>
    /// The property is addressed by name, with no id conversion. Example: scale (2,2) with offset
    /// (0.5,0) tiles the texture twice each way and shifts it half a tile.
    /// </summary>
    public void ChangeMaterialTextureArg(string propertyName,Vector2 scale, Vector2 offset)
    {
        if (IsSkinRenderValid())
        {
            Material[] materials = GetCopyMaterials();
            for (int i = 0; i < materials.Length; ++i)
            {
                materials[i].SetTextureScale(propertyName, scale);
                materials[i].SetTextureOffset(propertyName, offset);
            }
        }
        else if (IsInstanceObjValid())
        {
            MeshRenderer[] meshRenders = mInstance.MeshRenders;
            if (meshRenders != null)
            {
                for (int i = 0; i < meshRenders.Length; ++i)
                {
                    var materials = meshRenders[i].materials;
                    for (int j = 0; j < materials.Length; ++j)
                    {
                        materials[j].SetTextureScale(propertyName, scale);
                        materials[j].SetTextureOffset(propertyName, offset);
                    }
                }
                mCanCacheInstance = false;
            }
        }

        var singleRender = GetSingleRender();
        if (singleRender != null && mCurrentMatPropertyBlock != null)
        {
            singleRender.GetPropertyBlock(mCurrentMatPropertyBlock);
        }
    }

    /// <summary>
    /// The first material whose name contains keyName wins. When no copies exist, the search runs
    /// on the shared materials and also clears the current property block.
    /// </summary>
    public Material GetPartElementMat(string keyName)
    {
        if (IsSkinRenderValid())
        {
            var materials = GetCurrentMaterials();
            for (int i = 0; i < materials.Length; ++i)
            {
                if (materials[i] && materials[i].name.Contains(keyName))
                {
                    return materials[i];
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Forces private copies to exist, so when saving succeeds, editing the result changes only
    /// this model.
    /// </summary>
    public Material[] GetAllElementMat()
    {
        if (IsSkinRenderValid())
        {
            return GetCopyMaterials();
        }

        return null;
    }

    //-------------EffectControl--------------------//
    public void OpenWeaponTrail()
    {
        if (!IsInstanceObjValid())
        {
            QLog.LogWarning("OpenWeaponTrail: Invalid InstanceObj, sceneKey = {0}", this.mSceneKey);
            return;
        }

        if (mTrail != null)
        {
            mTrail.Activate();
        }
        else
        {
            // The trail runs from the Bip_Prop1 bone out to 1.2 units along its local Z. It is
            // built once and later only reactivated.
            var trailTex = CommonProxy.LoadTexture("textures/slash01.png");
            var bone = GetBoneByName("Bip_Prop1");
            if (trailTex != null && bone != null)
            {
                // Two marker objects under the bone define the edges of the trail band.
                var startPoint = new GameObject();
                startPoint.name = "startP";
                startPoint.transform.parent = bone;
                startPoint.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                var endPoint = new GameObject();
                endPoint.name = "endP";
                endPoint.transform.parent = bone;
                endPoint.transform.localPosition = new Vector3(0.0f, 0.0f, 1.2f);

                // The trail component lives on the instance object, so Reset destroys it, and an
                // object swap leaves only a dropped reference.
                mTrail = mInstance.InstanceObject.AddComponent(typeof(Xft.XWeaponTrail)) as Xft.XWeaponTrail;
                mTrail.PointStart = startPoint.transform;
                mTrail.PointEnd = endPoint.transform;

                Shader sdAdditive = ShaderManager.GetInstance().FindShader("T1/Particles/Additive", true);
                // Each trail gets its own material, not shared with other models.
                var material = new Material(sdAdditive);
                material.mainTexture = trailTex;

                mTrail.MyMaterial = material;
                mTrail.Init();
                mTrail.Activate();
            }
            else
            {
                QLog.LogWarning("Invalid texture or Invalid bone name, XWeaponTrail failed!!!");
            }
        }
    }

    public void CloseWeaponTrail()
    {
        if (mTrail != null)
        {
            // The trail is kept, so the next open only reactivates it.
            mTrail.Deactivate();
        }
    }

    public void OpenFlashEffect(Color srcClr, Color dstClr, float frequency)
    {
        if (!IsSkinRenderValid())
        {
            QLog.LogWarning("Null object or no SkinMeshRender, not support FlashEffect!!!");
            return;
        }

        // An existing component on the object is reused before one is added, so repeated calls
        // never stack components.
        if (mFlashComponent == null)
        {
            mFlashComponent = mInstance.InstanceObject.GetComponent(typeof(FlashObject)) as FlashObject;
            if (mFlashComponent == null)
            {
                mFlashComponent = mInstance.InstanceObject.AddComponent(typeof(FlashObject)) as FlashObject;
            }
        }
        mFlashComponent.SetArg(this, srcClr, dstClr, frequency);
        mFlashComponent.SetEnable(true);
    }

    public void CloseFlashEffect()
    {
        if (mFlashComponent != null)
        {
            mFlashComponent.SetEnable(false);
        }
    }

    public void SetBlinkEffect(float duration, float fromIntensity, float toIntensity)
    {
        // Blinking needs one skinned renderer or exactly one mesh renderer, the same shapes
        // GetSingleRender accepts.
        if (IsSkinRenderValid() ||
            (IsInstanceObjValid() && mInstance.MeshRenders != null && 1 == mInstance.MeshRenders.Length))
        {
            if (mBlinkComponent == null)
            {
                // A plain object, ticked from Update through OnUpdate.
                mBlinkComponent = new BlinkObject();
            }
            mBlinkComponent.SetArg(this, duration, fromIntensity, toIntensity);
            mBlinkComponent.SetEnable(true);
        }
        else
        {
            QLog.LogWarning("Null object or multi meshrender, not support BlinkEffect!!!");
        }
    }

    public void StopBlinkEffect()
    {
        if (IsSkinRenderValid() ||
            (IsInstanceObjValid() && mInstance.MeshRenders != null && 1 == mInstance.MeshRenders.Length))
        {
            if (mBlinkComponent != null)
            {
                mBlinkComponent.SetEnable(false);
            }
        }
    }

    /// <summary>
    /// Unlike the plain blink, this one is a component on the object; Update still ticks it.
    /// </summary>
    public void SetBlinkEffectUseCustomFrame()
    {
        if (IsSkinRenderValid() ||
           (IsInstanceObjValid() && mInstance.MeshRenders != null && 1 == mInstance.MeshRenders.Length))
        {
            if (mBlinkComponentCustomFrame == null)
            {
                mBlinkComponentCustomFrame = mInstance.InstanceObject.GetComponent(typeof(BlinkObjectCustomFrame)) as BlinkObjectCustomFrame;
                if (mBlinkComponentCustomFrame == null)
                {
                    mBlinkComponentCustomFrame = mInstance.InstanceObject.AddComponent(typeof(BlinkObjectCustomFrame)) as BlinkObjectCustomFrame;
                }
            }
            mBlinkComponentCustomFrame.SetArg(this);
            mBlinkComponentCustomFrame.SetEnable(true);
        }
        else
        {
            QLog.LogWarning("Null object or multi meshrender, not support BlinkEffect!!!");
        }
    }

    public void SetBlinkEffectRimLight(float duration, float rimPower, Color srcColor, Color dstColor)
    {
        if (IsSkinRenderValid() ||
            (IsInstanceObjValid() && mInstance.MeshRenders != null && 1 == mInstance.MeshRenders.Length))
        {
            if (mBlinkRimLightComponent == null)
            {
                mBlinkRimLightComponent = new BlinkObjectRimLight();
            }
            mBlinkRimLightComponent.SetArg(this, duration, rimPower, srcColor, dstColor);
            mBlinkRimLightComponent.SetEnable(true);
        }
        else
        {
            QLog.LogWarning("Null object or multi meshrender, not support BlinkEffect!!!");
        }
    }

    public void StopBlinkEffectRimLight()
    {
        if (IsSkinRenderValid() ||
            (IsInstanceObjValid() && mInstance.MeshRenders != null && 1 == mInstance.MeshRenders.Length))
        {
            if (mBlinkRimLightComponent != null)
            {
                mBlinkRimLightComponent.SetEnable(false);
            }
        }
    }

    public void SetFadeOutEffect(float beginAlpha, float endAlpha, float duration, LuaFunction callBack)
    {
        if (!IsSkinRenderValid())
        {
            QLog.LogWarning("Null object or no SkinMeshRender, not support FadeOutEffect!!!");
            return;
        }

        // The component runs the fade and the callback. It is looked up first so repeated fades
        // reuse it.
        FadeOutObject fOut = mInstance.InstanceObject.GetComponent<FadeOutObject>();
        if (fOut == null)
        {
            fOut = mInstance.InstanceObject.AddComponent(typeof(FadeOutObject)) as FadeOutObject;
        }
        fOut.SetArg(this, beginAlpha, endAlpha, duration, callBack);
    }

    public void SetWaveFadeEffect(float wavePower, float waveFreq, float duration, LuaFunction callBack)
    {
        if (!IsSkinRenderValid())
        {
            QLog.LogWarning("Null object or no SkinMeshRender, not support WaveFadeEffect!!!");
            return;
        }

        WaveFadeObject fOut = mInstance.InstanceObject.GetComponent<WaveFadeObject>();
        if (fOut == null)
        {
            fOut = mInstance.InstanceObject.AddComponent(typeof(WaveFadeObject)) as WaveFadeObject;
        }
        fOut.SetArg(this, wavePower, waveFreq, duration, callBack);
    }

    public void SetDynamicDissloveEffect(float speed, float startValue,float endValue,Vector4 zeroPos,string matBundlePath, LuaFunction callBack)
    {
        if (!IsSkinRenderValid())
        {
            QLog.LogWarning("Null object or no SkinMeshRender, not support DynamicDissloveEffect!!!");
            return;
        }

        DynamicDisslove dissolve = mInstance.InstanceObject.GetComponent<DynamicDisslove>();
        if(dissolve == null)
        {
            dissolve = mInstance.InstanceObject.AddComponent(typeof(DynamicDisslove)) as DynamicDisslove;
        }
        dissolve.SetArg(this, speed, startValue, endValue, zeroPos, matBundlePath, callBack);
    }

    /// <summary>
    /// A standalone GameObject, not parented to the model, so SetPosition moves it by hand.
    /// </summary>
    private GameObject mHeadLight;
    /// <summary>
    /// World offset from the model position; only the 3D light uses it.
    /// </summary>
    private Vector3 mHeadLightOffset;
    public void OpenHeadLight(float size, float intensity, float farClip, int ignoreLayers, Color color, float aspect, Vector3 offset)
    {
        if (!IsInstanceObjValid())
        {
            QLog.LogWarning("OpenHeadLight: Invalid InstanceObj, sceneKey = {0}", this.mSceneKey);
            return;
        }

        // The 2D light ignores farClip, ignoreLayers and offset.
        if (CommonConst.Use2DHeadLight)
        {
            OpenHeadLight2D(size, intensity,color,aspect);
        }
        else
        {
            OpenHeadLight3D(size, intensity, farClip, ignoreLayers, color, aspect, offset);
        }
    }

    private void OpenHeadLight2D(float size, float intensity, Color color, float aspect)
    {
        if (mHeadLight == null)
        {
            mHeadLight = new GameObject("HeadLight2D");
            // Size 4 gives scale 1. Example: size 8 with aspect 2 gives scale (2, 2, 1).
            float scale = size / 4f;//默认大小应该为4
            mHeadLight.transform.localScale = new Vector3(scale, scale, scale / aspect);
            MeshFilter filter = mHeadLight.AddComponent<MeshFilter>();
            filter.sharedMesh = Scene2DLoadManager.sharedHeadLightMesh;
            MeshRenderer render = mHeadLight.AddComponent<MeshRenderer>();
            Material material = new Material(ShaderManager.GetInstance().FindShader("T1/Scene/SpriteAdditiveOrder5", true));
            render.sharedMaterial = material;
            material.mainTexture = CommonProxy.LoadTextureFromBundleFun("model/auxTexture/commonTexture/Light_png.unity3d");
            // Intensity and colour are set on the new material; later opens change the same
            // material through the renderer.
            material.SetFloat(ShaderManager.IntensityId, intensity);
            material.SetColor(ShaderManager.ColorId, color);
        }
        else
        {
            mHeadLight.SetActive(true);
            MeshRenderer render = mHeadLight.GetComponent(typeof(MeshRenderer)) as MeshRenderer;
            if (render != null && render.sharedMaterial != null)
            {
                render.sharedMaterial.SetFloat(ShaderManager.IntensityId, intensity);
                render.sharedMaterial.SetColor(ShaderManager.ColorId, color);
            }
        }
    }

    private void OpenHeadLight3D(float size, float intensity, float farClip, int ignoreLayers, Color color, float aspect, Vector3 offset)
    {
        if (mHeadLight == null)
        {
            mHeadLight = new GameObject("HeadLight3D");

            Projector proj = mHeadLight.AddComponent<Projector>();

            Shader sdProjectorLight = ShaderManager.GetInstance().FindShader("T1/ModelEffect/ProjectorLight", true);
            var material = new Material(sdProjectorLight);

            Texture2D decalTex = CommonProxy.LoadTextureFromBundleFun("model/auxTexture/commonTexture/CharacterShadowFadeout_png.unity3d");
            // Clamp keeps the textures from repeating past the projector's edges.
            decalTex.wrapMode = TextureWrapMode.Clamp;
            Texture2D lightTex = CommonProxy.LoadTextureFromBundleFun("model/auxTexture/commonTexture/Light_png.unity3d");
            lightTex.wrapMode = TextureWrapMode.Clamp;

            material.SetTexture("_FalloffTex", decalTex);
            material.SetTexture("_ShadowTex", lightTex);
            material.SetFloat(ShaderManager.IntensityId, intensity);
            material.SetColor(ShaderManager.ColorId, color);

            proj.nearClipPlane = 0.1f;
            proj.farClipPlane = farClip;
            proj.orthographic = true;
            proj.orthographicSize = size;
            proj.aspectRatio = aspect;
            proj.material = material;
            proj.ignoreLayers = ignoreLayers;

            mHeadLightOffset = offset;
            // Placed once here; later moves come from SetPosition.
            mHeadLight.transform.position = mPosition + mHeadLightOffset;
            // Pitched 90 degrees so the orthographic projector points straight down.
            mHeadLight.transform.eulerAngles = new Vector3(90.0f, 0f, 0f);
        }
        else
        {
            mHeadLight.SetActive(true);
            Projector proj = mHeadLight.GetComponent(typeof(Projector)) as Projector;
            if (proj != null && proj.material != null)
            {
                proj.farClipPlane = farClip;
                proj.aspectRatio = aspect;
                proj.material.SetFloat(ShaderManager.IntensityId, intensity);
                proj.material.SetColor(ShaderManager.ColorId, color);

                // A changed offset takes effect on the next SetPosition, not at once.
                mHeadLightOffset = offset;
            }
        }
    }

    public void CloseHeadLight()
    {
        if (mHeadLight != null)
        {
                     
            // The light is hidden rather than destroyed, so a later open reuses it.
            mHeadLight.SetActive(false);
        }
    }

    /// <summary>
    /// When neither the pool nor the factory can supply one, the prefab is loaded, a factory is
    /// built for it, and the shadow is produced from that factory. Returns false only when there is
    /// no instance object.
    /// </summary>
    public bool OpenCircleShadow(bool flag)
    {
        // Checks the instance directly, so placeholders can open a shadow too.
        if (mInstance.InstanceObject == null)
        {
            QLog.LogWarning("OpenCircleShadow: Invalid InstanceObj, sceneKey = {0}, {1}", this.mSceneKey, mVisualInfo.GetInfo());
            return false;
        }

        if (flag)
        {
            if (mCircleShadowObject == null)
            {
                string resPath = ObjectSpawn.CircleShadowResPath;
                // Tries the pool first, then the factory, then a fresh load.
                this.mCircleShadowObject = TemplateFactoryManager.GetInstance().GetInstaceFromPool(resPath);
                if (this.mCircleShadowObject == null)
                {          
                    this.mCircleShadowObject = TemplateFactoryManager.GetInstance().ProduceFromFactory(resPath);
                }
                if (this.mCircleShadowObject == null)
                {
                    mIsOpenCircleShadow = flag;
                    GameObject tmpPrefab = CommonProxy.LoadGameObjectFromBundle(resPath);
                    GameObject go = GameObject.Instantiate(tmpPrefab) as GameObject;
                    TemplateFactory tempFac = TemplateFactoryManager.GetInstance().CreateTemplateFactory(resPath);
                    tempFac.SetTemplateGameObject(go);
                    tempFac.AddRefCount(1);
                    this.mCircleShadowObject = tempFac.Produce();
                }

                if (this.mCircleShadowObject != null)
                {
                    // 阴影不在模型更换池中管理，出现问题不方便定位，为其设置特殊名字以便区分
                    CommonConst.StringBuffer.Length = 0;
                    CommonConst.StringBuffer.AppendFormat("circleShadow_{0}", mSceneKey);
                    this.mCircleShadowObject.name = CommonConst.StringBuffer.ToString();
                    Singleton<ModelHierarchyManager>.GetInstance().AddToInstanceRoot(mCircleShadowObject);
                    this.mCircleShadowTransform = mCircleShadowObject.transform;
                    // Tilted by the same 2D angle as the models, with no heading.
                    mCircleShadowTransform.eulerAngles = new Vector3(AdjustAngleFor2D, 0.0F, 0.0F);
                    this.SetCircleShadowPosition();
                }
            }
            else
            {
                // Reopening reuses the hidden shadow and places it again.
                mCircleShadowObject.SetActive(true);
                this.mCircleShadowTransform = mCircleShadowObject.transform;
                mCircleShadowTransform.eulerAngles = new Vector3(AdjustAngleFor2D, 0.0F, 0.0F);
                this.SetCircleShadowPosition();
            }
        }
        else if (this.mIsOpenCircleShadow && mCircleShadowObject != null)
        {
            // Closing hides the shadow but keeps it. The transform reference is dropped, so
            // SetCircleShadowPosition stops moving it.
            mCircleShadowObject.SetActive(false);
            mCircleShadowTransform = null;
        }

        // This flag decides whether SetPosition moves the shadow.
        mIsOpenCircleShadow = flag;
        return true;
    }

    public void OpenMotionGhost(bool useSoulModel, Color color, float sampleTime, float maxCount, float closeDelay)
    {
        if (!IsInstanceObjValid())
        {
            QLog.LogWarning("OpenMotionGhost: Invalid InstanceObj, sceneKey = {0}", this.mSceneKey);
            return;
        }

        if (mGhostComponent == null)
        {
            mGhostComponent = mInstance.InstanceObject.GetComponent<MotionGhost2>();
            if (mGhostComponent == null)
            {
                mGhostComponent = mInstance.InstanceObject.AddComponent(typeof(MotionGhost2)) as MotionGhost2;
            }
        }
            
        // Arguments are set before Open, so the ghost starts with the new settings.
        mGhostComponent.SetArg(this, useSoulModel, color, sampleTime, maxCount, closeDelay);
        mGhostComponent.Open();
    }

    public void CloseMotionGhost()
    {
        if (mGhostComponent != null)
        {
            mGhostComponent.Close();
        }
    }

    private SkillGhost mSkillGhostComonent;
    public void OpenSkillGhost(float alpha, int maxCount, float lifeTime, float fadeOutTime, float intervalTime, float intervalDis)
    {
        if (!IsInstanceObjValid())
        {
            QLog.LogWarning("OpenMotionGhost: Invalid InstanceObj, sceneKey = {0}", this.mSceneKey);
            return;
        }

        if (mSkillGhostComonent == null)
        {
            mSkillGhostComonent = mInstance.InstanceObject.GetComponent<SkillGhost>();
            if (mSkillGhostComonent == null)
            {
                mSkillGhostComonent = mInstance.InstanceObject.AddComponent(typeof(SkillGhost)) as SkillGhost;
            }
        }

        mSkillGhostComonent.SetArg(this, alpha,maxCount, lifeTime, fadeOutTime, intervalTime, intervalDis);
        mSkillGhostComonent.Open();
    }

    public void OpenGenGuSystem(string boneNameStr, string unactiveFx, string activeFx, string prepareFx, string lightFx, string lineFx, float lineWidth, int level, int maxLevel)
    {
        if (!IsInstanceObjValid())
        {
            QLog.LogWarning("OpenGenGuSystem: Invalid InstanceObj, sceneKey = {0}", this.mSceneKey);
            return;
        }

        if (mGenGuComponent == null)
        {
            mGenGuComponent = mInstance.InstanceObject.GetComponent<GenGuLightFx>();
            if (mGenGuComponent == null)
            {
                mGenGuComponent = mInstance.InstanceObject.AddComponent(typeof(GenGuLightFx)) as GenGuLightFx;
            }
        }

        // A repeated call reuses the same component with the new arguments.
        mGenGuComponent.SetArg(this, boneNameStr, unactiveFx, activeFx, prepareFx, lightFx, lineFx, lineWidth, level, maxLevel);
    }

    public void LightenByLevel(int level)
    {
        if (mGenGuComponent != null)
        {
            mGenGuComponent.LightenByLevel(level);
        }
    }

    public void CloseGenGuSystem()
    {
        if (mGenGuComponent != null)
        {
            GameObject.Destroy(mGenGuComponent);
        }
    }

    // @brief Attach fx to model.
    // @param buildInfo The fx built info
    // @return the fx object created.
    public AttachedFX AttachFx(AttachFxBuildInfo buildInfo)
    {
        // An empty effect name, or the global hide-all setting, returns null without creating
        // anything.
        if (buildInfo == null || string.IsNullOrEmpty(buildInfo.PSName))
        {
            return null;
        }

        if (StatHelper.Instance().GetHideAllEffect())
        {
            return null;
        }
      
        AttachedFX fx = Singleton<CAttachedFxManager>.GetInstance().CreateAttachedFx();
        if (fx == null)
        {
            return null;
        }

        // A failed create is cleared and handed back to the manager at once, so nothing stays
        // attached.
        if (!fx.Create(this, buildInfo))
        {
            fx.Clear();
            Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(fx);
            return null;
        }

        switch (buildInfo.FxType)
        {
            case AttachedFX.TAttachedFxType.AnimFx:
                mAttachedFXListForCurrentAnim.Add(fx);
                break;
            case AttachedFX.TAttachedFxType.StaticFx:
                mStaticFx.Add(fx);
                break;
            case AttachedFX.TAttachedFxType.PlayOnceFx:
                mPlayOnceFx.Add(fx);
                break;
            // Untyped effects are treated as static and last until removed.
            case AttachedFX.TAttachedFxType.None:
                mStaticFx.Add(fx);
                break;
            default:
                // An unknown type is returned but kept in no list, so neither Update nor
                // RemoveAllAttachedFX reaches it.
                QLog.LogWarning("Unknown FxType to Attach, fxName={0}", buildInfo.PSName);
                break;
        }
        return fx;
    }

    public void RemoveAnimFx()
    {
        for (int i = mAttachedFXListForCurrentAnim.Count - 1; i >= 0; --i)
        {
            AttachedFX fx = mAttachedFXListForCurrentAnim[i];
            if (fx != null)
            {
                fx.Clear();
                Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(fx);
            }
        }
        // The list is emptied after the loop, so no index shifts during it.
        mAttachedFXListForCurrentAnim.Clear();
    }

    /// <summary>
    /// Matches by hash code; it removes the first match only.
    /// </summary>
    public bool RemovePlayOnceFx(AttachedFX fx)
    {
        if (null != fx)
        {
            int hashCode = fx.GetHashCode();
            for (int i = mPlayOnceFx.Count - 1; i >= 0; --i)
            {
                AttachedFX tmp = mPlayOnceFx[i];
                if (hashCode == tmp.GetHashCode())
                {
                    tmp.Clear();
                    Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(tmp);
                    mPlayOnceFx.RemoveAt(i);
                    return true;
                }
            }
        }
        return false;
    }

    public bool RemoveStaticFx(AttachedFX fx)
    {
        if (null != fx)
        {
            int hashCode = fx.GetHashCode();
            for (int i = mStaticFx.Count - 1; i >= 0; --i)
            {
                AttachedFX tmp = mStaticFx[i];
                if (hashCode == tmp.GetHashCode())
                {
                    tmp.Clear();
                    Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(tmp);
                    mStaticFx.RemoveAt(i);
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Runs from Destroy. Each effect is cleared and handed back, then the lists are emptied.
    /// </summary>
    public void RemoveAllAttachedFX()
    {
        for (int i = 0; i < mAttachedFXListForCurrentAnim.Count; ++i)
        {
             mAttachedFXListForCurrentAnim[i].Clear();
             Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(mAttachedFXListForCurrentAnim[i]);
        }
        mAttachedFXListForCurrentAnim.Clear();

        for (int i = 0; i < mPlayOnceFx.Count; ++i)
        {
            mPlayOnceFx[i].Clear();
            Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(mPlayOnceFx[i]);
        }
        mPlayOnceFx.Clear();

        for (int i = 0; i < mStaticFx.Count; ++i)
        {
            mStaticFx[i].Clear();
            Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(mStaticFx[i]);
        }
        mStaticFx.Clear();
    }

    /// <summary>
    ///  Hide all attached fx. 
    /// </summary>
    /// <param name="hide">if set to <c>true</c> [hide].</param>
    public void HideAllAttachedFx(bool hide)
    {
        for (int i = 0; i < mAttachedFXListForCurrentAnim.Count; ++i)
        {
            mAttachedFXListForCurrentAnim[i].SetHideObject(hide);
        }

        for (int i = 0; i < mPlayOnceFx.Count; ++i)
        {
            mPlayOnceFx[i].SetHideObject(hide);
        }

        for (int i = 0; i < mStaticFx.Count; ++i)
        {
            mStaticFx[i].SetHideObject(hide);
        }
    }

    /// <summary>
    /// Binds the mount.
    /// </summary>
    /// <param name="mount">The model to be bind wiht mount.</param>
    /// <param name="offset">The offset position between bind bone and local.</param>
    public bool BindMount(ModelData mount, Vector3 offset)
    {
        return BindMount(mount, offset, "ride");
    }

    /// <summary>
    /// Any earlier binding is undone first, so the rider's parent and orientation are read from a
    /// clean state. The mount takes the rider's heading, and the rider is then turned into the
    /// bone's frame.
    /// </summary>
    public bool BindMount(ModelData mount, Vector3 offset, string boneName)
    {
        if (!IsInstanceObjValid())
        {
            QLog.LogWarning("BindMount failed: Invalid InstanceObj, sceneKey = {0}", this.mSceneKey);
            return false;
        }

        if (mount == null)
        {
            QLog.LogWarning("BindMount failed: mount is null");
            return false;
        }

        // 启用前先解除以前的绑定,因为当前会先把模型放到父节点,如果解除,则获取得到某些骨骼信息
        UnBindMount();

        if (mount == null)
            return false;

        Transform transform = mount.GetBoneByName(boneName);
        if (transform != null)
        {
            // The rider's current parent is saved so UnBindMount can restore it.
            mOldParent = mInstance.GetTransform().parent;
            mBindToMount = true;
            mMountModel = mount;

            //坐骑朝向初始化为被绑定的模型坐标方向
            mMountModel.GetInstance().GetTransform().eulerAngles = mInstance.GetTransform().eulerAngles;

            //绑定坐骑时保留模型自身的旋转朝向,使得跟随坐骑下坡的时候,于坡道垂直方向保持角度恒定
            mInstance.Parent(transform, offset);

            //模型朝内部转90,并朝下转90
            mInstance.GetTransform().localRotation = Quaternion.Euler(0, -90f, -90f);

            // With mBindToMount now set, this moves the mount to the rider's stored position.
            SetPosition(mPosition);
            // The mount takes the rider's layer.
            mMountModel.SetLayer(mInstance.InstanceObject.layer);
            return true;
        }

        QLog.LogWarning("BindMount : Can't Find bone socket, sceneKey = {0}, boneName = {1}, {2}", 
            GetSceneKey(), boneName, mVisualInfo.GetInfo());
        return false;
    }

    /// <summary>
    /// Flags are cleared before reparenting so SetPosition moves this model, not the mount. The
    /// heading is rebuilt from mOrg with the 2D tilt applied again.
    /// </summary>
    public void UnBindMount()
    {
        if (mBindToMount && IsInstanceObjValid())
        {
            //应当先恢复绑定时修改的参数,再清空mMountModel的引用

            mBindToMount = false;
            mMountModel = null;

            mInstance.Parent(mOldParent);
            //绑定解除时,自身朝向为自身保持下来的朝向
            mInstance.GetTransform().eulerAngles = new Vector3(0f, mOrg, 0f);
            mInstance.GetTransform().Rotate(Vector3.right, AdjustAngleFor2D, Space.World);

            // Puts the freed model back at its stored logical position.
            SetPosition(mPosition);
        }
    }

    /// <summary>
    /// Keeps the model's own rotation while parenting it to the other model's bone and copies that
    /// model's layer.
    /// </summary>
    public bool BindModel(FxStickMode mode, ModelData model)
    {
        if (mode == null || model == null || !IsInstanceObjValid())
        {
            return false;
        }

        Transform transform = model.GetBoneByName(mode.BoneName);
        if (transform != null)
        {
            mOldParent = mInstance.GetTransform().parent;
            // Unlike BindMount, no binding flag is set, so SetPosition still moves this model's
            // own transform.
            mInstance.ParentReserveRotation(transform, mode.Offset);
            SetLayer(model.GetInstanceObj().layer);
            return true;
        }

        QLog.LogWarning("BindModel : Can't Find bone socket, sceneKey = {0}, boneName = {1}, {2}",
            GetSceneKey(), mode.BoneName,mVisualInfo.GetInfo());
        return false;
    }

    public void UnBindModel()
    {
        if (IsInstanceObjValid())
        {
            // Restores the parent saved by the last bind call.
            mInstance.ParentReserveRotation(mOldParent);
            SetPosition(mPosition);
        }
    }

    public bool AttachObject(FxStickMode mode, GameObject go)
    {
        if (mode == null || go == null)
        {
            return false;
        }

        Transform transform = GetBoneByName(mode.BoneName);
        if (transform != null)
        {
            // The offset becomes the local position; the rotation is left as it is after the
            // parent change.
            go.transform.parent = transform;
            go.transform.localPosition = mode.Offset;
            return true;
        }

        QLog.LogWarning("AttachObject : Can't Find bone socket, sceneKey = {0}, boneName = {1}, {2}",
            GetSceneKey(), mode.BoneName,mVisualInfo.GetInfo());
        return false;
    }

    private void LazyAddHightLightComponent()
    {
        if (!IsInstanceObjValid())
        {
            QLog.LogWarning("LazyAddHightLightComponent: Invalid InstanceObj, sceneKey = {0}",this.mSceneKey);
            return;
        }

        if (mHighlightgo == null)
        {
            mHighlightgo = mInstance.InstanceObject.AddComponent(typeof(HighlightingSystem.Highlighter)) as HighlightingSystem.Highlighter;
        }
    }

    /// <summary>
    /// Adds the highlighter on first use and re-enables it on later calls.
    /// </summary>
    public void ConstantHighLightOn(Color clr)
    {
        if (mHighlightgo == null)
        {
            LazyAddHightLightComponent();
        }
        else
        {
            mHighlightgo.enabled = true;
        }

        if (mHighlightgo != null)
        {
            mHighlightgo.ConstantOn(clr);
        }
    }

    public void ConstantHighLightOff()
    {
        if (mHighlightgo != null)
        {
            mHighlightgo.ConstantOff();
            // Disabled after switching off, so it no longer runs.
            mHighlightgo.enabled = false;
        }
    }

    public void FlashHighLightOn(Color clr1, Color clr2, float freq)
    {
        if (mHighlightgo == null)
        {
            LazyAddHightLightComponent();
        }
        else
        {
            mHighlightgo.enabled = true;
        }

        if (mHighlightgo != null)
        {
            mHighlightgo.FlashingOn(clr1, clr2, freq);
        }
    }

    public void FlashHighLightOff()
    {
        if (mHighlightgo != null)
        {
            mHighlightgo.FlashingOff();
            mHighlightgo.enabled = false;
        }
    }

    [DoNotToLua]
    public List<AttachedFX> GetCurrentAnimList()
    {
        // Returns the live list, not a copy, so changes to it change what Update processes.
        return this.mAttachedFXListForCurrentAnim;
    }

    [DoNotToLua]
    public List<AttachedFX> GetPlayOnceFxList()
    {
        return this.mPlayOnceFx;
    }

    [DoNotToLua]
    public List<AttachedFX> GetStaticFxList()
    {
        return this.mStaticFx;
    }

    /// <summary>
    /// Kept for the whole life of this object; Reset empties it but never replaces it.
    /// </summary>
    private Instance mInstance;
    private AnimManager mAnimationManager;
    private string mBornAnimName;

    /// <summary>
    /// Lua callbacks owned by this model. Each is disposed after its single call or in Reset.
    /// </summary>
    private LuaFunction mSucCallBack;
    private LuaFunction mUseBackSucCallBack;
    private LuaFunction mDummyResSucCallBack;
    private LuaFunction mChangeElementCallBack;

#region 资源模型变更
    /// <summary>
    /// Key given by the caller; used in logs and in the shadow's name.
    /// </summary>
    int mSceneKey;
    /// <summary>
    /// Set by the On...Generate methods. It selects the template factory while loading and the pool
    /// on release.
    /// </summary>
    string mTemplateKey;
    EntityType mEntityType;

    Vector3 mPosition;
    bool mIsHided;
    bool mUseDummyResInit;
    bool mCanChangeFashion;
    bool mHaveChangedFashion;
#endregion

#region orientation

    /// <summary>
    /// Scale read from each new object; the shown scale is this times mDynScale.
    /// </summary>
    Vector3 mOriginScale;
    float mDynScale;
    /// <summary>
    /// Current logical heading in degrees around Y, kept within 0..360 while stepping.
    /// </summary>
    float mOrg;
    /// <summary>
    /// Target heading; mRoAngle holds the signed turn left to reach it.
    /// </summary>
    float mWantOrg;
    /// <summary>
    /// Signed degrees still to turn, within -180..180 after ComputeAngle; positive values add to
    /// mOrg.
    /// </summary>
    float mRoAngle;
    float mRoSpeed;
    Vector3 mWantDir;

#endregion

    List<AttachedFX> mAttachedFXListForCurrentAnim;
    List<AttachedFX> mPlayOnceFx;
    List<AttachedFX> mStaticFx;

    /// <summary>
    /// Static scratch values shared by all models; each use writes and reads them within the same
    /// call.
    /// </summary>
    static Quaternion mTmpRotation = new Quaternion();
    static Vector3 mTmpVector = new Vector3();

//--------bind to mount---------//
    private bool mBindToMount;
    private bool mIsFlyMountModel; //是否飞行坐骑
    /// <summary>
    /// The model this one rides. Its transform takes the turns and moves while mBindToMount is set.
    /// </summary>
    private ModelData mMountModel;
    private Transform mOldParent;

    private HighlightingSystem.Highlighter mHighlightgo;
    private Xft.XWeaponTrail mTrail;
    private FlashObject mFlashComponent;
    private BlinkObject mBlinkComponent;
    private BlinkObjectCustomFrame mBlinkComponentCustomFrame;
    private BlinkObjectRimLight mBlinkRimLightComponent;
    private MotionGhost2 mGhostComponent;

    /// <summary>
    /// Shared originals saved before the first material edit; this class never destroys them.
    /// </summary>
    private Material[] mRawMats;
    private MaterialPropertyBlock mRawMatPropertyBlock;
    /// <summary>
    /// Private copies owned by this model, destroyed by ClearCurrentMats.
    /// </summary>
    private Material[] mCurrentMats;
    private MaterialPropertyBlock mCurrentMatPropertyBlock;

    private bool mCanCacheInstance;

    /// <summary>
    /// -1 after Reset.
    /// </summary>
    private int mId;
    private Vector3 mOffsetPosition;
    /// <summary>
    /// Unlike the blink and ghost effects, Update here does not tick it.
    /// </summary>
    private GenGuLightFx mGenGuComponent;

}
