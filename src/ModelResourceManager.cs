/*
 * Caches loaded model assets in one dictionary keyed by type and case-insensitive name. Each entry
 * is a pooled ResValue that holds a reference count, a last-use time and an extra keep time.
 * Callers store assets with SetResCache, read them with GetResCache or the TryGetCache methods,
 * and bracket each use with AddResRefCount and SubResRefCount. OnUpdate, which something else must
 * call, periodically evicts unreferenced entries whose idle time passes mCacheUnUsedTime plus
 * their extra time, and unloads or destroys the asset according to its type. Separate string maps
 * hold shared textures and materials that are never evicted here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ModelResourceManager : MonoBehaviour
{
    /// <summary>
    /// Cache key: two keys are equal when their types match and their names compare equal ignoring
    /// case under the current culture, so "Hero" and "HERO" address the same entry.
    /// </summary>
    public struct ResKey : IEquatable<ResKey>
    {
        public ResCacheType resType;
        public string resName;

        public bool Equals(ResKey other)
        {
            return this == other;
        }

        /// <summary>
        /// Rejects null and any other runtime type before unboxing, then defers to the ==
        /// comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (this.GetType() != obj.GetType())
                return false;

            if (obj is ResKey)
            {
                ResKey objKey = (ResKey)obj;
                return Equals(objKey);
            }

            return false;
        }

        /// <summary>
        /// Mixes the type in through HashUtil and XORs in a case-insensitive hash of the name,
        /// using 0 for null, so keys that are equal under == also hash alike, as Dictionary
        /// requires.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = HashUtil.InitHashValue();
            HashUtil.HashCode(ref hashCode, resType);
            hashCode ^= (resName == null) ? 0 : StringComparer.CurrentCultureIgnoreCase.GetHashCode(resName);
            return hashCode;
        }

        public static bool operator ==(ResKey a, ResKey b)
        {
            // string.Compare treats two null names as equal, so two null-named keys of the same
            // type match.
            return (a.resType == b.resType) && (string.Compare(a.resName, b.resName, StringComparison.CurrentCultureIgnoreCase) == 0);
        }

        public static bool operator !=(ResKey a, ResKey b)
        {
            return !(a == b);
        }
    }

    /// <summary>
    /// Pooled cache entry that carries the asset in either obj or objs, depending on which
    /// CreateValue overload filled it. A refCount above 0 blocks eviction, and lastUseTime plus
    /// extraCacheTime decide when the entry may go.
    /// </summary>
    public class ResValue : IPooledObjSupporter
    {
        public UnityEngine.Object obj;
        public UnityEngine.Object[] objs;
        public int refCount;
        public float lastUseTime;
        public float extraCacheTime;

        public ResValue()
        {

        }

        /// <summary>
        /// Hands this entry back to the shared pool. The caller must also drop its key from the
        /// map, as OnUpdate does after its loop.
        /// </summary>
        public void Release()
        {
            InPool(this);
        }

        public void Reset()
        {
            obj = null;
            objs = null;
            refCount = 0;
            lastUseTime = 0f;
            extraCacheTime = 0f;
        }

        private static bool mInitPool = false;
        private static ObjectPool<ResValue> mPool = new ObjectPool<ResValue>();

        /// <summary>
        /// Sets up the pool on first use, then rents an entry whose fields CreateValue fills in.
        /// </summary>
        public static ResValue Create()
        {
            InitPool();
            return mPool.RentObject() as ResValue;
        }

        private static void InPool(ResValue obj)
        {
            if (obj == null)
            {
                return;
            }
            InitPool();
            mPool.GiveBackObject(obj.GetHashCode());
        }

        private static void InitPool()
        {
            if (mInitPool)
            {
                return;
            }
            mInitPool = true;
            mPool.Initialize(typeof(ResValue), null, 20, 50);
        }
    }

    public enum ResCacheType
    {
        MaterialType,
        TextureType,
        AnimationType,
        GameObjectType,
        ObjectType,             //不会做cache时间判断的Object，目前会用于cache网络读取的mesh，这些mesh数目有限但十分占内存，所以不做超时清除
    }

    private static ModelResourceManager _Instance;
    private Dictionary<ResKey, ResValue> mResMap;
    private Dictionary<string, Texture2D> mCommTextureMap;
    private Dictionary<string, Material> mCommMaterialMap;

    /// <summary>
    /// Base idle time, measured in Time.realtimeSinceStartup seconds, that an unreferenced entry
    /// survives before eviction. ImmediateReleaseAllUnUsedCache lowers it temporarily.
    /// </summary>
    public float mCacheUnUsedTime = CommonConst.ModelResCacheTime;
    /// <summary>
    /// Seconds of accumulated Time.deltaTime between eviction passes in OnUpdate, unless
    /// mImmediateCheck forces a pass.
    /// </summary>
    public float mCheckIntervalTime = 5.0f;
    public float mCurDeltaTime = 0.0f;
    public int mCheckTickCount = 1;         //每次检查最多删除几个资源
    private bool mImmediateCheck = false;               //当mCacheUnUsedTime小于0且当前帧（Update）的检查删除去多了时，设置为true，下一帧立即检查，保证立即清理能够完全有效

    /// <summary>
    /// Scratch list of keys to remove. Eviction collects keys here and removes them only after
    /// enumeration, because changing a Dictionary while enumerating it throws.
    /// </summary>
    private List<ResKey> mTmpDelList = new List<ResKey>();

    /// <summary>
    /// On first access, creates the manager on a GameObject kept across scene loads and runs Init.
    /// Later calls use the maps without null checks, so they depend on this.
    /// </summary>
    public static ModelResourceManager instance
    {
        get
        {
            if (_Instance == null)
            {
                GameObject curObj = new GameObject("ModelResourceManager");
                GameObject.DontDestroyOnLoad(curObj);
                _Instance = curObj.AddComponent(typeof(ModelResourceManager)) as ModelResourceManager;
                _Instance.Init();
            }

            return _Instance;
        }
    }

    public float GetCacheUnUsedTime()
    {
        return mCacheUnUsedTime;
    }

    public static ModelResourceManager GetInstance()
    {
        return instance;
    }

    private void Init()
    {
        if (mResMap == null)
        {
            mResMap = new Dictionary<ResKey, ResValue>();
        }

        if (mCommTextureMap == null)
        {
            mCommTextureMap = new Dictionary<string, Texture2D>();
        }

        if (mCommMaterialMap == null)
        {
            mCommMaterialMap = new Dictionary<string, Material>();
        }
    }

    /// <summary>
    /// Returns false with a null value when the map has not been created yet.
    /// </summary>
    private bool FindResValue(ref ResKey key, out ResValue value)
    {
        value = null;
        return mResMap != null && mResMap.TryGetValue(key, out value);
    }

    private bool FindResValue(ResCacheType resType, out ResValue value, string resName)
    {
        ResKey key;
        CreateKey(resType, resName, out key);
        return FindResValue(ref key, out value);
    }

    private bool Contains(ref ResKey key)
    {
        return mResMap != null && mResMap.ContainsKey(key);
    }

    public static void CreateKey(ResCacheType resType, string resName, out ResKey resKey)
    {
        resKey = new ResKey();
        resKey.resName = resName;
        resKey.resType = resType;
    }

    /// <summary>
    /// A new entry starts with no references and lastUseTime set to now, so it becomes evictable
    /// once the idle time passes unless AddResRefCount is called.
    /// </summary>
    private ResValue CreateValue(UnityEngine.Object obj, float extraTime = 0)
    {
        var res = ResValue.Create();
        res.obj = obj;
        res.objs = null;
        res.refCount = 0;
        res.lastUseTime = Time.realtimeSinceStartup;
        res.extraCacheTime = extraTime;
        return res;
    }

    private ResValue CreateValue(UnityEngine.Object[] objs, float extraTime = 0)
    {
        var res = ResValue.Create();
        res.obj = null;
        res.objs = objs;
        res.refCount = 0;
        res.lastUseTime = Time.realtimeSinceStartup;
        res.extraCacheTime = extraTime;
        return res;
    }

    #region 设置Cache接口
    /// <summary>
    /// Extra keep time added to mCacheUnUsedTime. Textures get the negative base cache time, so
    /// with the default mCacheUnUsedTime their threshold is 0 and an unreferenced texture goes at
    /// the next pass. Mount and Yujian share one value, and unlisted entity types get 0.
    /// </summary>
    private float GetExtraCacheTimeByType(EntityType eType, ResCacheType resType)
    {
        if (resType == ResCacheType.TextureType)        //暂时Texture不做
            return -CommonConst.ModelResCacheTime;

        if (eType == EntityType.MainRole)
            return CommonConst.MainRoleResExtraCacheTime;

        if (eType == EntityType.OtherRole)
            return CommonConst.PlayerResExtraCacheTime;

        if (eType == EntityType.Pet)
            return CommonConst.PetResExtraCacheTime;

        if ((eType == EntityType.Mount) ||
            (eType == EntityType.Yujian))
            return CommonConst.MountResExtraCacheTime;

        if (eType == EntityType.Wing)
            return CommonConst.WingResExtraCacheTime;

        return 0.0f;
    }

    /// <summary>
    /// Ignores null assets and empty names, and keeps the first asset stored under a key, so repeat
    /// calls do nothing. A newly cached GameObject is renamed to its key name and passed to
    /// ModelHierarchyManager.AddToBoneTemplateRoot.
    /// </summary>
    public void SetResCache(UnityEngine.Object res, ResCacheType resType, string resName, EntityType eType)
    {
        if (res == null || string.IsNullOrEmpty(resName))
        {
            return;
        }

        ResKey key;
        CreateKey(resType, resName, out key);

        ResValue resValue;
        if (!mResMap.TryGetValue(key, out resValue) || resValue == null)
        {
            float cacheTime = GetExtraCacheTimeByType(eType, resType);
            resValue = CreateValue(res, cacheTime);
            mResMap[key] = resValue;

            if (resType == ResCacheType.GameObjectType)
            {
                res.name = resName;

                Singleton<ModelHierarchyManager>.GetInstance().AddToBoneTemplateRoot(res as GameObject);
            }
        }
    }

    /// <summary>
    /// With completed set to false, even a null array is cached, so the key exists before its
    /// objects do. Returns the existing entry when there is one, otherwise the new one; it returns
    /// null only for a null array when completed is true.
    /// </summary>
    public ResValue SetResCache(UnityEngine.Object[] res, ResCacheType resType, string resName, EntityType eType, bool completed = true)
    {
        if (res == null && completed)
        {
            return null;
        }

        ResKey key;
        CreateKey(resType, resName, out key);

        ResValue resValue;
        if (!mResMap.TryGetValue(key, out resValue) || resValue == null)
        {
            float cacheTime = GetExtraCacheTimeByType(eType, resType);
            resValue = CreateValue(res, cacheTime);
            mResMap[key] = resValue;
        }

        return resValue;
    }
    #endregion

    #region 获取Cache接口
    /// <summary>
    /// Returns null when the key is absent and leaves the reference count unchanged.
    /// </summary>
    public ResValue GetResCache(ResCacheType resType, string resName)
    {
        ResKey key;
        CreateKey(resType, resName, out key);

        ResValue resValue;

        mResMap.TryGetValue(key, out resValue);
        return resValue;
    }

    public void AddResRefCount(ResCacheType resType, string resName)
    {
        ResKey key;
        CreateKey(resType, resName, out key);

        ResValue resValue;
        if (mResMap.TryGetValue(key, out resValue) && resValue != null)
        {
            resValue.refCount ++;
        }
    }

    /// <summary>
    /// Overload that takes a ref key, reports success, and logs a warning when the key is missing
    /// or maps to null.
    /// </summary>
    public bool AddResRefCount(ref ResKey key)
    {
        ResValue resValue;
        if (mResMap.TryGetValue(key, out resValue) && resValue != null)
        {
            resValue.refCount++;
            return true;
        }
        else
        {
            QLog.LogWarning("ModelResourceManager AddResRefCount failed, reskey not in cache nor resvalue is null, resType={0}, resName={1}, resValue={2}", key.resType, key.resName, resValue);
            return false;
        }
    }

    /// <summary>
    /// Clamps the count at zero and, when it reaches zero, stamps lastUseTime so the idle clock
    /// starts from the last release. Example: the count drops from 1 to 0 at time 100 with a
    /// threshold of 60, so the entry becomes evictable at 160.
    /// </summary>
    public void SubResRefCount(ResCacheType resType, string resName)
    {
        ResKey key;
        CreateKey(resType, resName, out key);

        ResValue resValue;
        if (mResMap.TryGetValue(key, out resValue) && resValue != null)
        {
            resValue.refCount --;
            if (resValue.refCount <= 0)
            {
                resValue.refCount = 0;
                resValue.lastUseTime = Time.realtimeSinceStartup;
            }
        }
    }

    public void SubResRefCount(ref ResKey key)
    {
        ResValue resValue;
        if (mResMap.TryGetValue(key, out resValue) && resValue != null)
        {
            resValue.refCount--;
            if (resValue.refCount <= 0)
            {
                resValue.refCount = 0;
                resValue.lastUseTime = Time.realtimeSinceStartup;
            }
        }
    }
    #endregion

    #region 通用Texture,Material资源缓存
    /// <summary>
    /// Shared textures are keyed by exact name and are neither reference counted nor evicted by
    /// OnUpdate.
    /// </summary>
    public Texture2D GetCommTexture2D(string texName)
    {
        Texture2D outValue;
        if (mCommTextureMap.TryGetValue(texName, out outValue))
        {
            return outValue;
        }

        return null;
    }

    /// <summary>
    /// The first texture stored under a name wins, and null textures are ignored.
    /// </summary>
    public void AddCommTexture2D(string texName, Texture2D tex)
    {
        if (!mCommTextureMap.ContainsKey(texName) && tex != null)
        {
            mCommTextureMap.Add(texName, tex);
        }
    }

    public Material GetCommMaterial(string matName)
    {
        Material outValue;
        if (mCommMaterialMap.TryGetValue(matName, out outValue))
        {
            return outValue;
        }

        return null;
    }

    public void AddCommMaterial(string matName, Material mat)
    {
        if (!mCommMaterialMap.ContainsKey(matName) && mat != null)
        {
            mCommMaterialMap.Add(matName, mat);
        }
    }
    #endregion

    public Texture2D TryGetCacheTexture2D(string resName)
    {
        ResKey key;
        CreateKey(ResCacheType.TextureType, resName, out key);

        ResValue value;
        if (mResMap.TryGetValue(key, out value) && value != null)
        {
            return value.obj as Texture2D;
        }

        return null;
    }

    public Material TryGetCacheMaterial(string resName)
    {
        ResKey key;
        CreateKey(ResCacheType.MaterialType, resName, out key);

        ResValue value;
        if (mResMap.TryGetValue(key, out value) && value != null)
        {
            return value.obj as Material;
        }

        return null;
    }

    public UnityEngine.Object TryGetCacheMesh(string resName)
    {
        ResKey key;
        CreateKey(ResCacheType.ObjectType, resName, out key);

        ResValue value;
        if (mResMap.TryGetValue(key, out value) && value != null)
        {
            return value.obj;
        }

        return null;
    }

    /// <summary>
    /// Returns a new, active clone of the cached bone template, owned by the caller, so the
    /// template itself is never handed out.
    /// </summary>
    public GameObject TryGetCacheBone(string resName)
    {
        ResKey key;
        CreateKey(ResCacheType.GameObjectType, resName, out key);

        ResValue value;
        if (mResMap.TryGetValue(key, out value) && value != null && value.obj != null)
        {
            GameObject cacheBone = UnityEngine.Object.Instantiate(value.obj) as GameObject;
            cacheBone.SetActive(true);
            return cacheBone;
        }

        return null;
    }

    /// <summary>
    /// Returns the cached array itself, which may be null for an entry stored with completed set to
    /// false.
    /// </summary>
    public UnityEngine.Object[] TryGetCacheAnim(string resName)
    {
        ResKey key;
        CreateKey(ResCacheType.AnimationType, resName, out key);

        ResValue value;
        if (mResMap.TryGetValue(key, out value) && value != null)
        {
            return value.objs;
        }

        return null;
    }

    public Dictionary<ResKey, ResValue> GetResMap()
    {
        return mResMap;
    }

    /// <summary>
    /// Runs a pass once mCheckIntervalTime of scaled frame time has built up, or at once when
    /// mImmediateCheck is set.
    /// </summary>
    public void OnUpdate()
    {
        mCurDeltaTime += Time.deltaTime;
        
        if (mResMap == null)
        {
            return;
        }

        if (!mImmediateCheck)
        {
            if (mCurDeltaTime < mCheckIntervalTime)
            {
                return;
            }
        }

        mCurDeltaTime = 0;
        mImmediateCheck = false;

        float curTime = Time.realtimeSinceStartup;
        mTmpDelList.Clear();
        Dictionary<ResKey, ResValue>.Enumerator i = mResMap.GetEnumerator();
        while (i.MoveNext())
        {
            var curEntry = i.Current;
            ResKey key = curEntry.Key;
            ResValue res = curEntry.Value;

            // 【测试】对于网络读取的mesh，永不释放，防止效果加载后来回折腾都读不出来
            if (key.resType == ResCacheType.ObjectType)
                continue;

            if (res.refCount > 0)
            {
                continue;
            }

            // Age is measured in real time. Example: with mCacheUnUsedTime 60, extraCacheTime 30
            // and a last use at 100, the entry is kept until curTime reaches 190.
            if ((curTime - res.lastUseTime) < (mCacheUnUsedTime + res.extraCacheTime))
            {
                continue;
            }

            mTmpDelList.Add(key);

            // Materials and animation objects are unloaded with Resources.UnloadAsset, while
            // textures and bone GameObjects are destroyed with DestroyImmediate, which allows
            // destroying assets.
            if (key.resType == ResCacheType.MaterialType)
            {
                if (res.obj != null)
                    Resources.UnloadAsset(res.obj);

            }
            else if (key.resType == ResCacheType.TextureType)
            {
                if (res.obj != null)
                    UnityEngine.Object.DestroyImmediate(res.obj, true);
            }
            else if (key.resType == ResCacheType.GameObjectType)
            {
                if (res.obj != null)
                    UnityEngine.Object.DestroyImmediate(res.obj, true);
            }
            else if (key.resType == ResCacheType.AnimationType)
            {
                if (res.objs != null)
                {
                    for (int j = 0; j < res.objs.Length; j ++)
                    {
                        Resources.UnloadAsset(res.objs[j]);
                    }
                }
            }

            // Returns the entry to the pool; its key is removed after the loop.
            res.Release();

            // With a positive cache time, a pass stops after mCheckTickCount removals and sets
            // mImmediateCheck, so the next OnUpdate continues at once instead of waiting. With
            // mCheckTickCount 1, each call removes one entry. A non-positive time processes the
            // whole map in one pass.
            if (mCacheUnUsedTime > 0 /* 正式情况下 */ && mTmpDelList.Count >= mCheckTickCount)
            {
                mImmediateCheck = true;
                break;
            }
        }

        i.Dispose();

        for (int j = 0; j < mTmpDelList.Count; ++j)
        {
            mResMap.Remove(mTmpDelList[j]);
        }
        mTmpDelList.Clear();
    }

    // 释放所有引用计数为0的meshholder
    public void ReleaseAllIdleMeshHolder()
    {
        // Applies the same reference and age tests as OnUpdate, but only to ObjectType entries,
        // which OnUpdate skips. It removes every match in one call and drops the entries without
        // unloading or destroying their objects.
        Dictionary<ResKey, ResValue>.Enumerator i = mResMap.GetEnumerator();
        mTmpDelList.Clear();
        float curTime = Time.realtimeSinceStartup;
        while (i.MoveNext())
        {
            var curEntry = i.Current;
            ResKey key = curEntry.Key;

            if (key.resType != ResCacheType.ObjectType)
                continue;

            ResValue res = curEntry.Value;


            if (res.refCount > 0 /* 仍旧有地方在索引它 */)
            {
                continue;
            }

            if ((curTime - res.lastUseTime) < (mCacheUnUsedTime + res.extraCacheTime) /* 仍旧是最近才使用过 */)
            {
                continue;
            }

            mTmpDelList.Add(key);
            res.Release();
        }

        i.Dispose();

        for (int j = 0; j < mTmpDelList.Count; ++j)
        {
            mResMap.Remove(mTmpDelList[j]);
        }
        mTmpDelList.Clear();
    }

    /// <summary>
    /// Moves lastUseTime back by ModelResSubTimeAfterChangeScene for each unreferenced entry so it
    /// reaches the eviction threshold sooner. Referenced entries keep their time.
    /// </summary>
    public void SubCacheTimeAfterChangeScene()
    {
        if (mResMap != null)
        {
            mTmpDelList.Clear();
            Dictionary<ResKey, ResValue>.Enumerator i = mResMap.GetEnumerator();
            while (i.MoveNext())
            {
                var curEntry = i.Current;
                ResValue res = curEntry.Value;

                if (res.refCount > 0)
                {
                    continue;
                }

                res.lastUseTime -= CommonConst.ModelResSubTimeAfterChangeScene;
            }
        }
    }

    // 立即删除所有UnUsed资源
    public void ImmediateReleaseAllUnUsedCache()
    {
        // Forces a pass now with a threshold of -1000 plus the extra time, so every unreferenced
        // entry whose extra time is at most 1000 is evicted. Because the time is not positive, the
        // pass never breaks early, though ObjectType entries are still skipped. The old threshold
        // is restored afterwards.
        mImmediateCheck = true;
        float oldTime = mCacheUnUsedTime;
        mCacheUnUsedTime = -1000f;
        OnUpdate();
        mCacheUnUsedTime = oldTime;

    }
}
