/*
 * Loads particle-effect prefab templates and turns them into ParticleInstance objects. Templates
 * come from asset bundles with their material textures, or from Resources when
 * ClientInfo.effectLoadMode is 1. CreateParticleInstance rents an instance and gives it a
 * GameObject from the main-role slots, the general GameObjectPool, a template clone, or a
 * placeholder. If no template exists yet, the request is queued in LoadSuccessDic and a loader
 * batch starts. When the batch finishes, CoroutineDelegateAddTemplete registers the template and
 * TryLoadSuccessCallBack moves each waiting instance onto it. DestroyParticleInstance hands
 * objects back to the pools or to a destroy queue drained by OnUpdate. PoolUpdate expires
 * templates left unused for too long.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using xc;
using LuaInterface;

public class FxManager : Singleton<FxManager>
{
    private static int particleInstanceKey = 0; //每个特效实例具有唯一的key
    private ObjectPool<ParticleInstance> mParticleInstancePool;// 特效实例的pool
    private Dictionary<string, TemplateEffectInfo> mFxTemplateMap;//不同的特效的模板
    private Dictionary<string, float> mLastUseTimeStamp;//记录每个特效模板最后一次使用的时间戳
    private Dictionary<string, bool> mIsLastUseTimeCache;//用于标记mLastUseTimeStamp里某个特效的时间撮是否有使用

    private GameObjectPool mFxObjectPool;//特效实例的GameObject池

    private List<SceneFx> mSceneFxList;//场景的角色特效和场景特效
    /// <summary>
    /// Keyed by GameObject.GetHashCode(). OnUpdate destroys at most one queued object per call, and
    /// ClearAllCache flushes them all at once.
    /// </summary>
    private Dictionary<int, GameObject> mObjectToDestroy;//需要被销毁的GameObject
    /// <summary>
    /// Raised and lowered only by AddActiveParticleCount and SubActiveParticleCount. It is clamped
    /// at zero when a decrement would make it negative.
    /// </summary>
    private int mTotalNonFakeEffectCount;//记录激活的特效数量(排除FakeGameObject)
    /// <summary>
    /// Keyed by pool name (PSPoolName), not by effect name. Each count is passed to
    /// mFxObjectPool.CalShrinkSpeed whenever it changes.
    /// </summary>
    [DoNotToLua]
    public Dictionary<string, int> mNonFakeEffectDic;//当前正在播发的各种特效列表
    /// <summary>
    /// Keyed by ParticleInstance.GetHashCode(), the same key used for the instance pool and
    /// LoadSuccessDic entries. It holds placeholder-backed instances as well as real ones.
    /// </summary>
    private Dictionary<int, ParticleInstance> mAllParticleInstance;//正在激活的ParticleInstance（已经通过Cast()操作的)
    /// <summary>
    /// One list per effect name. The first request for a name creates the list and starts the
    /// loader batch, and later requests only append to it. The list is dropped after callbacks run,
    /// after a failed load, or by ClearAllCache.
    /// </summary>
    private Dictionary<string, List<LoadingEffectInfo>> LoadSuccessDic;//特效加载成功的回调

    /// <summary>
    /// Guards CreateLoaderBatch against starting a second batch for an effect already in flight. It
    /// is cleared on success, on failure (through TryCallPreLoadCompleteCallBack) and in
    /// DecodeCallBack, so a later request can load again.
    /// </summary>
    private Dictionary<string, bool> mLoadingFxMap;//正在加载的特效
    /// <summary>
    /// Lets DestroyParticleInstance find the effect name of a pending request from the instance
    /// hash alone. That name is needed to remove the request from LoadSuccessDic.
    /// </summary>
    private Dictionary<int, string> mHashCodeEffectMap;//HashCode和特效名的映射

    /// <summary>
    /// Every placeholder shares this name, so all placeholders share one pool key. Because the name
    /// contains "_temp", AddMainRoleGameObjectToPool rejects them.
    /// </summary>
    public string FakeGameObjectName = "_tempFxObj";//空的FakeGameObject
    public string HighLevelEffectPostFixName = "_gj";
    public string MidLevelEffectPostFixName = "_zj";
    /// <summary>
    /// GetFxPoolName appends these two pool suffixes. TryCallPreLoadCompleteCallBack checks for
    /// them with CustomEndsWith to decide which effect levels to hide on a main-role clone.
    /// </summary>
    public string HighLevelEffectPoolName = "_gjpool";
    public string MidLevelEffectPoolName = "_zjpool";

    private Dictionary<string, GameObject> mMainRoleEffectGameObjects;//被加载在poolroot的模板GameObject
    private Transform mMainRoleEffecTransform;
    /// <summary>
    /// Time of the last template sweep. TryClearOutDataTemplate compares it against the quality
    /// setting mFxUpdateFrequency.
    /// </summary>
    private float mLastClearTime;
    /// <summary>
    /// One entry per effect whose preload is pending. The entry's presence, not the callback being
    /// non-null, is what TryCallPreLoadCompleteCallBack tests, and it also blocks a second preload
    /// of the same name.
    /// </summary>
    private Dictionary<string, LuaFunction> mPreLoadCallBackMap;//char.preLoad加载完成后的回调
    /// <summary>
    /// Recorded by preload (always overwritten) and by CreateParticleInstance (only if absent). The
    /// sweep and ClearAllCache skip names with no entry, and entries weighted DestroyOnLoad survive
    /// both the sweep and a normal ClearAllCache.
    /// </summary>
    private Dictionary<string, FxWeight> mFxWeightMap;//特效模板的分级

    private Transform mFxPoolTransform;//特效模板和特效实例的缓存区
    private Transform mSceneFxRootTransform;//场景特效实例，角色特效实例的存放区
    private Transform mFxTemplateTransform;//模板的实例化GameObject的存放区

    private bool mIsInited = false;

    private static int debugCount = 0;

    /// <summary>
    /// Holds the contents of effect.txt. Keys such as "&lt;name&gt;_prefab" or "Shader" map to
    /// lists of dependency names, and ReadEffectDependencyConfig replaces the whole object.
    /// </summary>
    private EffectDependInfo FxdependInfo = new EffectDependInfo();

    /// <summary>
    /// Deserialization target for effect.txt. The JSON must carry an m_ResourcesInfo object whose
    /// values are string arrays.
    /// </summary>
    private class EffectDependInfo
    {
        public Dictionary<string, List<string>> m_ResourcesInfo = new Dictionary<string, List<string>>();
    }

    /// <summary>
    /// Deserialization target for effect_mat.txt. It maps a material name to its texture slots
    /// ("MainText", "MaskText", "FlowTex") and each slot to a texture path.
    /// </summary>
    [DoNotToLua]
    public class EffectMatDependInfo
    {
        [DoNotToLua]
        public Dictionary<string, Dictionary<string, string>> m_ResourcesInfo = new Dictionary<string, Dictionary<string, string>>();
    }

    private EffectMatDependInfo MatdependInfo = new EffectMatDependInfo();

    /// <summary>
    /// A struct, so a copy taken from mFxTemplateMap must be written back after any change, as
    /// DecodeCallBack does. An empty mainRoleInstanceKey means no main-role clone is made when
    /// loading completes.
    /// </summary>
    private struct TemplateEffectInfo
    {
        public GameObject go;
        public EffectDecodeLevel decodedLevel;
        public string mainRoleInstanceKey;

        public TemplateEffectInfo(GameObject _go, EffectDecodeLevel flag, string _mainRoleInstanceKey)
        {
            go = _go;
            decodedLevel = flag;
            mainRoleInstanceKey = _mainRoleInstanceKey;
        }
    }

    /// <summary>
    /// Both keys are stored because pooled ParticleInstance objects are reused. A callback runs
    /// only if the object found by hashCode still has the same PsKey, which proves it has not been
    /// recycled for another effect.
    /// </summary>
    private struct LoadingEffectInfo
    {
        public int hashCode;
        public int psKey;
        public LoadFxBundleSuccess loadCallBack;
        public LoadingEffectInfo(int _hashCode, int _psKey, LoadFxBundleSuccess fun)
        {
            hashCode = _hashCode;
            psKey = _psKey;
            loadCallBack = fun;
        }
    }

    /// <summary>
    /// With begin, a template is registered but CloneFromTemplate refuses to clone it. It becomes
    /// usable only once the level is end, either at registration or in DecodeCallBack.
    /// </summary>
    [DoNotToLua]
    public enum EffectDecodeLevel
    {
        ignore = -1,
        begin = 0,//begin represent decoded begin
        end,
    }

    /// <summary>
    /// All containers and root objects are created in Init, which only the constructor calls. The
    /// other members assume it has already run.
    /// </summary>
    public FxManager()
    { Init(); }

    public static FxManager GetInstance()
    { return Singleton<FxManager>.GetInstance(); }

    /// <summary>
    /// Returns the list stored under the "Shader" key of effect.txt, or null when that key is
    /// absent.
    /// </summary>
    [DoNotToLua]
    public List<string> GetShaderDependencyConfig()
    {
        List<string> list;
        if (FxdependInfo.m_ResourcesInfo.TryGetValue("Shader", out list))
        {
            return list;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Clears both dependency tables, then loads "/misc/&lt;os&gt;/effect.txt" and
    /// "/misc/&lt;os&gt;/effect_mat.txt". Each file has its own try block, so a failure in one
    /// leaves the other loaded. A failed file leaves its table empty, because the clear has already
    /// happened.
    /// </summary>
    [DoNotToLua]
    public void ReadEffectDependencyConfig()
    {
        QLog.Log("FxManager Reload");
        FxdependInfo.m_ResourcesInfo.Clear();
        MatdependInfo.m_ResourcesInfo.Clear();
        mEffectShareTex.Clear();

        try
        {
            string fileName_1 = "effect.txt";
            string misc1 = ClientInfo.GetOsType();
            byte[] bytes = Singleton<ResService>.Instance.ReadFileWithVersion("/misc/" + misc1 + "/" + fileName_1);
            string resdataName = Encoding.UTF8.GetString(bytes);
            FxdependInfo = JsonConvert.DeserializeObject<EffectDependInfo>(resdataName);
        }
        catch (Exception e)
        {
            QLog.Log("Load File effect.txt error: {0}", e.Message);
        }

        try
        {
            string matPath = "effect_mat.txt";
            string misc1 = ClientInfo.GetOsType();
            byte[] bytes = Singleton<ResService>.Instance.ReadFileWithVersion("/misc/" + misc1 + "/" + matPath);
            string resdataName = Encoding.UTF8.GetString(bytes);
            MatdependInfo = JsonConvert.DeserializeObject<EffectMatDependInfo>(resdataName);
        }
        catch (Exception e)
        {
            QLog.Log("Load File effect_mat.txt error: {0}", e.Message);
        }

        xClientProxy.DoGCCollect();
    }

    /// <summary>
    /// The mIsInited guard makes repeat calls do nothing. The GameObject pool holds up to 80
    /// objects and sends anything it releases to ReleaseFxGameObject, which queues it for
    /// destruction. The ParticleInstance pool starts with 15 objects and caps at 100. The four
    /// roots are marked DontDestroyOnLoad, so pooled objects and templates parented under them
    /// survive scene loads.
    /// </summary>
    private void Init()
    {
        if (mIsInited)
        { return; }

        mMainRoleEffectGameObjects = new Dictionary<string, GameObject>();

        mFxObjectPool = new GameObjectPool(
            new GameObjectPool.ReleaseCacheHandle(ReleaseFxGameObject), 80);

        mParticleInstancePool = new ObjectPool<ParticleInstance>();
        mParticleInstancePool.Initialize(typeof(ParticleInstance), null, initCount: 15, maxCount: 100);

        GameObject FxInstancePool = new GameObject("FxInstancePool");
        GameObject SceneFxInstanceRoot = new GameObject("SceneFxInstaceRoot");
        GameObject FxTemplatePool = new GameObject("FxTemplatePool");
        GameObject mainRoleEffectPool = new GameObject("PreInstanceMainRoleEffectRoot");
        UnityEngine.Object.DontDestroyOnLoad(FxInstancePool);
        UnityEngine.Object.DontDestroyOnLoad(SceneFxInstanceRoot);
        UnityEngine.Object.DontDestroyOnLoad(FxTemplatePool);
        UnityEngine.Object.DontDestroyOnLoad(mainRoleEffectPool);

        mFxPoolTransform = FxInstancePool.transform;
        mSceneFxRootTransform = SceneFxInstanceRoot.transform;
        mFxTemplateTransform = FxTemplatePool.transform;
        mMainRoleEffecTransform = mainRoleEffectPool.transform;

        mFxTemplateMap = new Dictionary<string, TemplateEffectInfo>();
        mPreLoadCallBackMap = new Dictionary<string, LuaFunction>();
        mFxWeightMap = new Dictionary<string, FxWeight>();
        mLastUseTimeStamp = new Dictionary<string, float>();
        mIsLastUseTimeCache = new Dictionary<string, bool>();
        mNonFakeEffectDic = new Dictionary<string, int>();
        mSceneFxList = new List<SceneFx>();
        mObjectToDestroy = new Dictionary<int, GameObject>();
        LoadSuccessDic = new Dictionary<string, List<LoadingEffectInfo>>(10);
        // Starting the sweep clock now delays the first TryClearOutDataTemplate sweep by a full
        // mFxUpdateFrequency period.
        mLastClearTime = Time.realtimeSinceStartup;
        mIsInited = true;
        mEffectShareTexture = new Dictionary<string, ShareTexture>(50);
        mLoadingFxMap = new Dictionary<string, bool>(10);
        mAllParticleInstance = new Dictionary<int, ParticleInstance>(40);
        mHashCodeEffectMap = new Dictionary<int, string>(20);
    }

    #region 静态资源的预加载
    private static List<string> mEffectShareTex = new List<string>();

    /// <summary>
    /// Resolves dependencies depth-first: each child's own dependencies are appended before the
    /// direct list is. For example, with A→[B,C] and B→[D], the result for A is [D,B,C]. Duplicates
    /// are kept. The method returns true only when the key has a non-null list.
    /// </summary>
    private bool GetAllDepenList(string prefab_path, ref List<string> depends)
    {
        List<string> tempDepends;
        if (FxdependInfo.m_ResourcesInfo.TryGetValue(prefab_path, out tempDepends))
        {
            if (tempDepends != null)
            {
                for (int i = 0; i < tempDepends.Count; i++)
                {
                    GetAllDepenList(tempDepends[i], ref depends);
                }

                depends.AddRange(tempDepends);
                return true;
            }
        }
        return false;
    }
    #endregion

    //---------------------------------------------------------------------
    [DoNotToLua]
    public string GetFxPoolName(string name, FxHideStrategy strategy)
    {
        // Builds the pool key in the shared CommonConst.StringBuffer. For example, "fire" with
        // HideHighLevel gives "fire" + HighLevelEffectPoolName, with HideMiddleLevel gives "fire"
        // + MidLevelEffectPoolName, and any other strategy gives "fire" unchanged.
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("{0}", name);

        if (strategy == FxHideStrategy.HideHighLevel)
        {
            CommonConst.StringBuffer.AppendFormat("{0}", HighLevelEffectPoolName);
        }

        if (strategy == FxHideStrategy.HideMiddleLevel)
        {
            CommonConst.StringBuffer.AppendFormat("{0}", MidLevelEffectPoolName);
        }

        return CommonConst.StringBuffer.ToString();
    }

    //---------------------------------------------------------------------

    public bool PreInstanceMainRoleFx(string name, LuaFunction sucCallBack, FxWeight createWeight, FxHideStrategy strategy)
    {
        // The pool key becomes the mainRoleInstanceKey. When loading completes, one clone is
        // therefore parked in the main-role slot under that key, hidden according to its suffix.
        string mainRoleInstanceKey = GetFxPoolName(name, strategy);

        return PreLoadFxTemplateInternal(name, sucCallBack, createWeight, mainRoleInstanceKey);
    }

    /// <summary>
    /// Uses FxHideStrategy.NotHide, so the main-role key equals the effect name.
    /// </summary>
    public bool PreInstanceMainRoleFx(string name, LuaFunction sucCallBack, FxWeight createWeight, bool loadPrefabDirectly, bool isMainRoleNeedInstance)
    {
        string mainRoleInstanceKey = GetFxPoolName(name, FxHideStrategy.NotHide);

        return PreLoadFxTemplateInternal(name, sucCallBack, createWeight, mainRoleInstanceKey);
    }

    /// <summary>
    /// Passes an empty main-role key, so completion only fires the callback and parks no clone.
    /// </summary>
    public bool PreLoadFxTemplate(string name, LuaFunction sucCallBack, FxWeight createWeight, bool loadPrefabDirectly)
    {
        return PreLoadFxTemplateInternal(name, sucCallBack, createWeight, string.Empty);
    }

    /// <summary>
    /// The weight is stored even when no load is started. A load starts only if there is neither a
    /// template nor a pending preload for the name, and only then is true returned. A second call
    /// while one is pending returns false, and its callback is not stored.
    /// </summary>
    private bool PreLoadFxTemplateInternal(string name, LuaFunction sucCallBack, FxWeight createWeight, string mainRoleInstanceKey)
    {
        if (string.IsNullOrEmpty(name))
        { return false; }

        mFxWeightMap[name] = createWeight;

        if (!mFxTemplateMap.ContainsKey(name) && !mPreLoadCallBackMap.ContainsKey(name))
        {
            mPreLoadCallBackMap[name] = sucCallBack;
            WWWLoaderBatch.BatchComplete batchCmp = DelegateAddTemplete;
            CreateLoaderBatch(name, batchCmp, mainRoleInstanceKey);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Runs on every load outcome. Success comes through AddTemplate or DecodeCallBack; failure
    /// comes with an empty key, and CloneFromTemplate then returns null anyway. It does nothing
    /// unless a preload entry exists for the name. The callback is invoked before its entry is
    /// removed, so a re-entrant preload of the same name inside the callback returns false.
    /// </summary>
    private void TryCallPreLoadCompleteCallBack(string name, string mainRoleInstanceKey)
    {
        if (mLoadingFxMap.ContainsKey(name))
        {
            mLoadingFxMap.Remove(name);
        }

        LuaFunction callBack;

        if (mPreLoadCallBackMap.TryGetValue(name, out callBack))
        {
            if (!string.IsNullOrEmpty(mainRoleInstanceKey))
            {
                GameObject go = CloneFromTemplate(name);

                if (go != null)
                {
                    //如果添加实例失败，Push到delete序列
                    if (!AddMainRoleGameObjectToPool(mainRoleInstanceKey, go, go.transform.localEulerAngles))
                    {
                        PushGameObjectToDestroy(go);
                    }
                    else
                    {
                        if (StringUtil.CustomEndsWith(mainRoleInstanceKey, HighLevelEffectPoolName))
                        {
                            ParticleInstance.HideHighLevelEffect(go);
                        }

                        if (StringUtil.CustomEndsWith(mainRoleInstanceKey, MidLevelEffectPoolName))
                        {
                            ParticleInstance.HideMiddleLevelEffect(go);
                        }
                    }
                }
            }

            if (callBack != null)
            {
                callBack.Call();
            }

            mPreLoadCallBackMap.Remove(name);

            if (callBack != null)
            {
                callBack.Dispose();
            }
        }
    }
    //---------------------------------------------------------------------
    [DoNotToLua]
    public ParticleInstance CreateParticleInstance(
         string name,
         Vector3 pos,
         FxWeight createrWeight = FxWeight.DestroyOnLoad,
         LuaFunction sucCallBack = null,
         bool forceCreate = false,
         FxHideStrategy strategy = FxHideStrategy.HideMiddleLevel,
         bool fixScale = false)
    {
        // A real GameObject is sought only when hide-all is off and the request is forced,
        // UI-weighted, or the system is at leisure. Otherwise an inactive placeholder is used.
        // Real objects are tried in this order: the main-role slot, the general pool, then a
        // template clone. If all three fail, the instance is cast onto a placeholder and a bundle
        // load is queued.
        if (string.IsNullOrEmpty(name))
        { return null; }

        if (StatHelper.Instance().GetOpenLogDebug())
        { QLog.LogDebug("CreateParticleInstance name " + name + "  begin "); }

        ParticleInstance instance = mParticleInstancePool.RentObject() as ParticleInstance;
        if (instance == null)
        { return null; }
        instance.SetHideAdvanceEffect(strategy);
        instance.RegisterLuaSucCB(sucCallBack);
        instance.PSPoolName = GetFxPoolName(name, strategy);

        GameObject go = null;
        if (go == null)
        {
            //所有特效都隐藏
            if (!StatHelper.Instance().GetHideAllEffect())
            {
                //正常创建， 强制创建， 闲暇时正常回收
                if (forceCreate || createrWeight == FxWeight.UI || IsSystemLeisure())
                {
                    if (go == null)
                    {
                        go = GetMainRoleObjectFromPool(instance.PSPoolName);
                    }

                    if (go == null)
                    {
                        go = GetGameObjectFromPool(instance.PSPoolName);
                    }

                    if (go == null)
                    {
                        go = CloneFromTemplate(name);
                    }
                    else
                    {
                        instance.ReUseFromPool = true;
                    }

                    if (StatHelper.Instance().GetOpenLogDebug())
                    { QLog.LogDebug("CreateParticleInstance name " + name + "  Get gameobject from cache and GameObejct exist: " + (go != null) + "   "); }
                }
                else
                {
                    go = RentFakeGameObject(pos);
                    instance.IsUsingFakeObject = true;


                    if (StatHelper.Instance().GetOpenLogDebug())
                    { QLog.LogDebug("CreateParticleInstance name " + name + "  Get gameobject from fake pool "); }
                }
            }
            else
            {
                go = RentFakeGameObject(pos);
                instance.IsUsingFakeObject = true;
                if (StatHelper.Instance().GetOpenLogDebug())
                { QLog.LogDebug("CreateParticleInstance name " + name + "  Get gameobject from fake pool "); }
            }
        }

        // Only the first creation records a weight, so a later call with a different weight does
        // not change how the template is swept.
        if (!mFxWeightMap.ContainsKey(name))
        {
            mFxWeightMap[name] = createrWeight;
        }

        // UI instances are marked uncacheable, so DestroyParticleInstance queues their objects for
        // destruction instead of pooling them.
        if (createrWeight == FxWeight.UI)
        {
            instance.IsUIEffect = true;
            instance.IsUIEffectFitScale = fixScale;
            instance.SetObjectCanBeCache(false);
        }

        // Reached only when the template is missing or still at decode level begin. The
        // placeholder keeps the instance updatable until TryLoadSuccessCallBack hands it the real
        // object through LoadBundleSuccess.
        if (go == null)
        {
            int psKey = instance.PsKey;
            int instanceKey = instance.GetHashCode();

            //使用FakeGameObject先for update，加载完成后再回到真正的GameObject上来。
            go = RentFakeGameObject(pos);
            instance.IsUsingFakeObject = true;
            instance.Cast(go, true);

            WWWLoaderBatch.BatchComplete batchcmp = DelegateAddTemplete;
            LoadFxBundleSuccess loadCallBack = LoadBundleSuccess;
            LoadingEffectInfo loadInfo = new LoadingEffectInfo(instanceKey, psKey, loadCallBack);

            if (instance.InstanceObject != null)
            {
                instance.Pos = pos;
                instance.PSName = name;
            }

            List<LoadingEffectInfo> _loadSuccessList;
            // Only the request that creates the list starts a batch. CreateLoaderBatch's own
            // mLoadingFxMap check additionally covers loads started by a preload.
            if (!LoadSuccessDic.TryGetValue(name, out _loadSuccessList) || _loadSuccessList == null)
            {
                _loadSuccessList = new List<LoadingEffectInfo>();
                LoadSuccessDic.Add(name, _loadSuccessList);
                _loadSuccessList.Add(loadInfo);
                CreateLoaderBatch(name, batchcmp, string.Empty);
            }
            else
            {
                _loadSuccessList.Add(loadInfo);
            }

            // If the hash is already mapped, the old entry is overwritten with a warning, so each
            // instance hash maps to exactly one effect name.
            if (mHashCodeEffectMap.ContainsKey(instanceKey))
            {
                QLog.LogWarning("mHashCodeEffectMap contain the same hascode {0} {1}", instanceKey, name);
                mHashCodeEffectMap.Remove(instanceKey);
            }
            mHashCodeEffectMap.Add(instanceKey, name);
        }
        else
        {
            RecoverGameObject(go, pos);
            instance.Cast(go, true);
            instance.IsCreateComplete = true;
            // Counted under go.name. A placeholder is therefore excluded from the non-fake totals,
            // while a real object, named after the effect, is included.
            AddActiveParticleCount(go.name, instance);

            if (StatHelper.Instance().GetOpenLogDebug())
            { QLog.LogDebug("CreateParticleInstance name " + name + "  recovert gameobject "); }


            //特效刚创建时可以直接赋值
            if (instance.InstanceObject != null)
            {
                instance.Pos = pos;
                instance.PSName = name;
            }
        }

        return instance;
    }

    /// <summary>
    /// Removes only the first pending request with this hash. This prevents the load callback from
    /// firing on an instance already handed back to the pool. The hash mapping is dropped only when
    /// the stored name is non-empty.
    /// </summary>
    private void RemoveEffectAtLoadSuccessDic(int hashCode)
    {
        string psName;
        if (mHashCodeEffectMap.TryGetValue(hashCode, out psName))
        {
            if (!psName.Equals(string.Empty))
            {
                List<LoadingEffectInfo> effectList;
                if (LoadSuccessDic.TryGetValue(psName, out effectList))
                {
                    if (effectList != null)
                    {
                        for (int i = 0; i < effectList.Count; i++)
                        {
                            if (effectList[i].hashCode == hashCode)
                            {
                                effectList.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
                mHashCodeEffectMap.Remove(hashCode);
            }
        }
    }

    /// <summary>
    /// In Resources mode the template is loaded, registered and delivered in the same call. If the
    /// asset is missing, nothing else happens and pending requests stay queued. In bundle mode,
    /// dependencies of "&lt;name&gt;_prefab" are turned into bundle paths. Material dependencies
    /// also add texture bundles, but only for textures not already cached; cached ones get a
    /// reference instead.
    /// </summary>
    private void CreateLoaderBatch(string name, WWWLoaderBatch.BatchComplete batchComplete, string mainRoleInstanceKey)
    {
        if (ClientInfo.effectLoadMode == 1)
        {

            var obj = Resources.Load("Effect/" + name);
            if (obj != null)
            {
                var go = UnityEngine.Object.Instantiate(obj) as GameObject;
                go.name = name;
                go.layer = CommonConst.EffectLayer;
                EffectDecodeLevel decodeLevel = EffectDecodeLevel.end;
                // The duplicate clone then sits in the general pool under the effect name.
                if (!AddTemplate(go, decodeLevel, mainRoleInstanceKey))
                {
                    //如果添加实例失败，Push到delete序列
                    AddGameObjectToPool(go.name, go, go.transform.localEulerAngles);
                }
                TryLoadSuccessCallBack(name);
            }
            return;
        }

        if (mLoadingFxMap.ContainsKey(name))
        {
            return;
        }

        mLoadingFxMap.Add(name, true);

        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("{0}_prefab", name);
        string mainTexName = CommonConst.StringBuffer.ToString();

        List<string> effectdepends = new List<string>();
        GetAllDepenList(mainTexName, ref effectdepends);

        // count is captured before the loop. Texture paths appended to effectdepends inside the
        // loop are therefore not treated as dependencies themselves.
        for (int i = 0, count = effectdepends.Count; i < count; i++)
        {
            CommonConst.StringBuffer.Length = 0;
            CommonConst.StringBuffer.AppendFormat("assetbundle/{0}/effect/{1}.unity3d", ClientInfo.GetOsType(), effectdepends[i]);

            string item_name = effectdepends[i];
            // Each entry is replaced in place by its bundle path, for example "x_mat" becomes
            // "assetbundle/<os>/effect/x_mat.unity3d". item_name keeps the raw name for the checks
            // below.
            effectdepends[i] = CommonConst.StringBuffer.ToString();

            if (item_name.Contains("_mat"))
            {
                // Strips folders and extension so the name matches the material keys in
                // effect_mat.txt.
                item_name = Path.GetFileNameWithoutExtension(item_name);
                Dictionary<string, string> matInfo;
                string _mainText = string.Empty, _maskText = string.Empty, _flowTex = string.Empty;

                if (MatdependInfo.m_ResourcesInfo.TryGetValue(item_name, out matInfo))
                {
                    if (matInfo != null)
                    {
                        if (matInfo.TryGetValue("MainText", out _mainText) && !_mainText.Equals(string.Empty))
                        {
                            string _mainTextName = Path.GetFileNameWithoutExtension(_mainText);
                            if (TryGetCacheTexture(_mainTextName) == null)
                            {
                                CommonConst.StringBuffer.Length = 0;
                                CommonConst.StringBuffer.AppendFormat("assetbundle/{0}/effect/Texture{1}_png.unity3d", ClientInfo.GetOsType(), _mainText);
                                effectdepends.Add(CommonConst.StringBuffer.ToString());
                            }
                            else
                            {
                                // This increment is balanced by the -1 applied in
                                // CoroutineDelegateAddTemplete when the cached texture is found
                                // again. While the batch is in flight, the count stays above zero
                                // and ReleaseAllCacheEffectTexture keeps the entry.
                                AddCacheTextureRef(_mainTextName);
                            }
                        }

                        if (matInfo.TryGetValue("MaskText", out _maskText) && !_maskText.Equals(string.Empty))
                        {
                            string _maskTextName = Path.GetFileNameWithoutExtension(_maskText);
                            if (TryGetCacheTexture(_maskTextName) == null)
                            {
                                CommonConst.StringBuffer.Length = 0;
                                CommonConst.StringBuffer.AppendFormat("assetbundle/{0}/effect/Texture{1}_png.unity3d", ClientInfo.GetOsType(), _maskText);
                                effectdepends.Add(CommonConst.StringBuffer.ToString());
                            }
                            else
                            {
                                AddCacheTextureRef(_maskTextName);
                            }
                        }

                        if (matInfo.TryGetValue("FlowTex", out _flowTex) && !_flowTex.Equals(string.Empty))
                        {
                            string _flowTexName = Path.GetFileNameWithoutExtension(_flowTex);
                            if (TryGetCacheTexture(_flowTexName) == null)
                            {
                                CommonConst.StringBuffer.Length = 0;
                                CommonConst.StringBuffer.AppendFormat("assetbundle/{0}/effect/Texture{1}_png.unity3d", ClientInfo.GetOsType(), _flowTex);
                                effectdepends.Add(CommonConst.StringBuffer.ToString());
                            }
                            else
                            {
                                AddCacheTextureRef(_flowTexName);
                            }
                        }
                    }
                }
            }
        }

        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("effect/{0}_prefab.unity3d", name);
        // Only the main prefab path goes through Util.GetAssetPath. Dependency paths are passed as
        // the relative "assetbundle/..." strings built above.
        string MainAssetUrl = Util.GetAssetPath(CommonConst.StringBuffer.ToString());

        AddWWWLoaderQueueToBatch(
            MainAssetUrl,
            effectdepends,
            batchComplete,
            name, //无需异步创建特效实例swf名称
            mainRoleInstanceKey);
    }

    /// <summary>
    /// The main asset is added before the dependencies. The completion coroutine reads
    /// dependentLoaderQueue[0] as the prefab and scans dependencies from index 1. batchParams holds
    /// the effect name at index 0 and the main-role key at index 1, which is where the coroutine
    /// reads them back.
    /// </summary>
    private void AddWWWLoaderQueueToBatch(string MainAssetUrl, List<string> dependes, WWWLoaderBatch.BatchComplete fun, string name, string mainRoleInstanceKey)
    {
        WWWLoaderBatch loader = BatchManager.instance.CreateBatchLoader(fun, MainAssetUrl, dependes);
        loader.SetBatchName(name);

        loader.batchParams.Add(name);
        loader.batchParams.Add(mainRoleInstanceKey);

        if (MainAssetUrl != null)
        {
            DependentWWWAssetLoader bg2Task =
                       BatchManager.instance.AddDependentLoaderToBatch(
                       loader,
                       MainAssetUrl
                       , null
                       , null
                       , AssetPRI.DownloadPRI_Common
                       , false
                       );
        }

        if (dependes != null)
        {
            if (dependes.Count > 0)
            {
                for (int i = 0; i < dependes.Count; i++)
                {
                    DependentWWWAssetLoader depend_item =
                                    BatchManager.instance.AddDependentLoaderToBatch(
                                    loader,
                                    dependes[i]
                                    , null
                                    , null
                                    , AssetPRI.DownloadPRI_Common
                                    , false
                                    );
                    // Tags each loader with its bundle's file name without extension. For example,
                    // ".../x_mat.unity3d" gives "x_mat", which the coroutine uses to sort material
                    // bundles from "_png" texture bundles.
                    depend_item.MainLoader.assetParams.Add(Path.GetFileNameWithoutExtension(dependes[i]));
                }
            }
        }
        //添加临时对象池
        loader.CmpInsertElementToBatch();
    }
    //---------------------------------------------------------------------
    private GameObject RentFakeGameObject(Vector3 pos)
    {
        // Reuses a pooled placeholder if one exists. Otherwise it creates a new one, inactive and
        // parented under the scene root at pos.
        GameObject obj = GetGameObjectFromPool(FakeGameObjectName);
        if (obj == null)
        {
            obj = new GameObject(FakeGameObjectName);

            obj.SetActive(false);
            obj.transform.parent = mSceneFxRootTransform;

            obj.transform.position = pos;
        }
        else
        {
            RecoverGameObject(obj, pos);
        }
        return obj;
    }

    //---------------------------------------------------------------------
    private bool LoadBytesFromBundle(Dictionary<string, WWWLoader> loaderDict, string mainTexName, bool needAlpha, ref byte[] mainBytes, ref byte[] alphaBytes)
    {
        // Copies the TextAsset bytes and unloads each TextAsset right after. When needAlpha is
        // set, it also reads "<mainTexName>_a". It returns true whenever the loader exists, even
        // if either asset is missing and its ref array is left untouched.
        WWWLoader loader;
        if (loaderDict.TryGetValue(mainTexName, out loader))
        {
            //读取贴图颜色信息
            TextAsset ta = loader.assetBundle.LoadAsset(mainTexName, typeof(TextAsset)) as TextAsset;
            if (ta != null)
            {
                mainBytes = ta.bytes;
                Resources.UnloadAsset(ta);
            }

            //如果需要透明贴图
            if (needAlpha)
            {
                CommonConst.StringBuffer.Length = 0;
                CommonConst.StringBuffer.AppendFormat("{0}_a", mainTexName);
                string alphaTexName = CommonConst.StringBuffer.ToString();

                //读取透明通道信息
                ta = loader.assetBundle.LoadAsset(alphaTexName, typeof(TextAsset)) as TextAsset;
                if (ta != null)
                {
                    alphaBytes = ta.bytes;
                    Resources.UnloadAsset(ta);
                }
            }
            return true;
        }

        QLog.LogWarning("FxManager LoadBytesFromBundle : can't find loader in dictionary, keyName = {0}", mainTexName);
        return false;
    }
    //---------------------------------------------------------------------

    private delegate void LoadFxBundleSuccess(ParticleInstance pi);

    /// <summary>
    /// Stops, leaving requests queued, when no usable template exists. Otherwise every queued
    /// request whose instance still carries the same PsKey gets its callback, and the whole list is
    /// then dropped. Requests for instances recycled in the meantime are skipped without notice.
    /// </summary>
    private void TryLoadSuccessCallBack(string ps_name)
    {
        if (string.IsNullOrEmpty(ps_name))
        { return; }

        if (mLoadingFxMap.ContainsKey(ps_name))
        {
            mLoadingFxMap.Remove(ps_name);
        }

        TemplateEffectInfo templateEffectInfo;
        if (!mFxTemplateMap.TryGetValue(ps_name, out templateEffectInfo)
            || templateEffectInfo.go == null)
        {
            return;
        }

        List<LoadingEffectInfo> _loadSuccessList;
        if (LoadSuccessDic.TryGetValue(ps_name, out _loadSuccessList))
        {
            if (_loadSuccessList != null)
            {
                for (int i = 0; i < _loadSuccessList.Count; i++)
                {
                    LoadingEffectInfo info = _loadSuccessList[i];
                    ParticleInstance TempParticleInstance = mParticleInstancePool.GetObjByKey(info.hashCode) as ParticleInstance;
                    //特效在这一步被释放了只有ps_name和psKey完全匹配才执行加载完后的回调
                    if (TempParticleInstance != null && TempParticleInstance.PsKey == info.psKey)
                    {
                        //在第一帧，把真正的特效Go插到正确的位置。
                        if (info.loadCallBack != null)
                        {
                            // Moves the inactive template to the instance's position just before
                            // the callback takes over.
                            templateEffectInfo.go.transform.position = TempParticleInstance.Pos;
                            info.loadCallBack(TempParticleInstance);
                        }
                    }
                }

                LoadSuccessDic.Remove(ps_name);
            }
        }
    }

    /// <summary>
    /// Runs the completion work as a coroutine so texture binding and instantiation can yield
    /// across frames.
    /// </summary>
    private void DelegateAddTemplete(WWWLoaderBatch LoaderBatch)
    {
        xClientProxy.StartCoroutineFunc(CoroutineDelegateAddTemplete(LoaderBatch));
    }

    private IEnumerator CoroutineDelegateAddTemplete(WWWLoaderBatch LoaderBatch)
    {
        // For an invalid batch, only the preload callback is fired, with an empty key so no
        // main-role clone is attempted.
        if (!WWWLoaderBatch.CheckBatchValid(LoaderBatch))
        {
            if (LoaderBatch != null)
            {
                int invalidParamCnt = LoaderBatch.batchParams.Count;
                if (invalidParamCnt > 0)
                {
                    string invalidPsName = LoaderBatch.batchParams[0].ToString();
                    TryCallPreLoadCompleteCallBack(invalidPsName, string.Empty);
                }
            }
            yield break;
        }

        bool isDontDestroyOnLoad = false;
        string psName = null;
        string mainRoleInstanceKey = string.Empty;
        // Always true here, so the template is registered at level end and pending requests are
        // served at once instead of waiting for TexDecoder.
        bool loadPrefabDirectly = true;
        int paramCnt = LoaderBatch.batchParams.Count;
        if (paramCnt > 0)
        {
            psName = LoaderBatch.batchParams[0].ToString();
            isDontDestroyOnLoad = IsDontDestroyOnLoad(psName);
        }

        if (paramCnt > 1)
        {
            mainRoleInstanceKey = (string)LoaderBatch.batchParams[1];
        }

        Dictionary<string, Material> matAsset_list = new Dictionary<string, Material>();
        Dictionary<string, WWWLoader> loader_list = new Dictionary<string, WWWLoader>();

        int count = LoaderBatch.dependentLoaderQueue.Count;
        int need_yield_return = 0;
        // Index 0 is the prefab. Any missing, unfinished or failed dependency aborts the whole
        // effect. TryCallPreLoadCompleteCallBack then clears mLoadingFxMap so a later request can
        // start a new batch.
        for (int i = 1; i < count; i++)
        {
            DependentWWWAssetLoader loader = LoaderBatch.dependentLoaderQueue[i];
            if (loader == null || !loader.IsCompleted() || loader._ContainLoadFail
                || loader.GetMainAssetLoader() == null
            )
            {
                LoaderBatch.BatchRefCount -= 1;
                TryCallPreLoadCompleteCallBack(psName, string.Empty); LoadSuccessDic.Remove(psName); // a failed load may be tried again
                yield break;
            }

            string temp = string.Empty;
            if (loader.MainLoader.assetParams.Count != 0)
            {
                temp = loader.MainLoader.assetParams[0].ToString();
            }

            if (temp.Contains("_mat"))
            {
                Material mat = loader.MainLoader.assetBundle.mainAsset as Material;
                matAsset_list[temp] = mat;
                need_yield_return++;
            }
            else if (temp.Contains("_png"))
            {
                string _temp = temp.Replace("_png", String.Empty);
                loader_list[_temp] = loader.MainLoader;
            }

            // Yields one frame after every three material bundles. Texture bundles do not count
            // toward the three.
            if (need_yield_return >= 3)
            {
                need_yield_return = 0;
                yield return null;
            }
        }

        string mainText_name = string.Empty, maskText_name = string.Empty, flowText_name = string.Empty;

        var matAsset_iter = matAsset_list.GetEnumerator();
        need_yield_return = 0;
        while (matAsset_iter.MoveNext())
        {
            string mat_name = matAsset_iter.Current.Key;
            Material mat = matAsset_iter.Current.Value;
            Dictionary<string, string> matInfoDic;
            if (MatdependInfo.m_ResourcesInfo.TryGetValue(mat_name, out matInfoDic)
                 && matInfoDic != null && matInfoDic.Count != 0)
            {
                // TryGetValue sets a missing slot to null. Values from the previous material
                // therefore never carry over, and the null checks below skip that slot.
                matInfoDic.TryGetValue("MainText", out mainText_name);
                matInfoDic.TryGetValue("MaskText", out maskText_name);
                matInfoDic.TryGetValue("FlowTex", out flowText_name);
            }
            else
            {
                QLog.LogWarning("Error: Not exist this mat => {0}", mat_name);
                TryCallPreLoadCompleteCallBack(psName, string.Empty); LoadSuccessDic.Remove(psName); // a failed load may be tried again
                yield break;
            }

            WWWLoader loader;
            if (mainText_name != null)
            {
                mainText_name = Path.GetFileName(mainText_name);
                Texture2D _tex = TryGetCacheTexture(mainText_name);
                if (_tex != null)
                {
                    // A cache hit here gives back the reference taken when the batch was queued.
                    // AddCacheTextureRef clamps the count at zero.
                    AddCacheTextureRef(mainText_name, -1);
                }
                else if (loader_list.TryGetValue(mainText_name, out loader))
                {
                    _tex = loader.assetBundle.LoadAsset(mainText_name, typeof(Texture2D)) as Texture2D;

                    // A newly loaded texture starts with reference 1 when
                    // IsDontDestroyOnLoad(psName) is true, otherwise 0. Zero makes it removable by
                    // ReleaseAllCacheEffectTexture.
                    AddTextureToCache(mainText_name, _tex, isDontDestroyOnLoad ? 1 : 0);
                    need_yield_return++;
                }
                if (_tex != null)
                {
                    _tex.name = mainText_name;
                    mat.mainTexture = _tex;
                }
            }

            if (maskText_name != null)
            {
                maskText_name = Path.GetFileName(maskText_name);
                Texture2D _tex = TryGetCacheTexture(maskText_name);
                if (_tex != null)
                {
                    AddCacheTextureRef(maskText_name, -1);
                }
                else if (loader_list.TryGetValue(maskText_name, out loader))
                {
                    _tex = loader.assetBundle.LoadAsset(maskText_name, typeof(Texture2D)) as Texture2D;

                    AddTextureToCache(maskText_name, _tex, isDontDestroyOnLoad ? 1 : 0);
                    need_yield_return++;
                }
                if (_tex != null)
                {
                    _tex.name = maskText_name;
                    mat.SetTexture(ShaderManager.MaskTexId, _tex);
                }
            }

            if (flowText_name != null)
            {
                flowText_name = Path.GetFileName(flowText_name);
                Texture2D _tex = TryGetCacheTexture(flowText_name);
                if (_tex != null)
                {
                    AddCacheTextureRef(flowText_name, -1);
                }
                else if (loader_list.TryGetValue(flowText_name, out loader))
                {
                    _tex = loader.assetBundle.LoadAsset(flowText_name, typeof(Texture2D)) as Texture2D;

                    AddTextureToCache(flowText_name, _tex, isDontDestroyOnLoad ? 1 : 0);
                    need_yield_return++;
                }
                if (_tex != null)
                {
                    _tex.name = flowText_name;
                    mat.SetTexture(ShaderManager.FlowTexId, _tex);
                }
            }

            // Yields one frame after every four textures loaded from bundles. Textures taken from
            // the cache do not count.
            if (need_yield_return >= 4)
            {
                need_yield_return = 0;
                yield return null;
            }
        }
        matAsset_iter.Dispose();

        GameObject go = LoaderBatch.dependentLoaderQueue[0].MainLoader.Instantiate() as GameObject;

        if (go == null)
        {
            QLog.LogWarning("Error: Effect Prefab Gameobject is null!!: {0}", psName);
            LoaderBatch.BatchRefCount -= 1;
            TryCallPreLoadCompleteCallBack(psName, string.Empty); LoadSuccessDic.Remove(psName); // a failed load may be tried again
            yield break;
        }
        ParticleInstance.DisableAllAnimation(go);

        // The name must equal psName, because AddTemplate keys mFxTemplateMap by the object's
        // name.
        go.name = psName;

        //改动下特效层和方向灯层要一致，不然会影响场景
        go.layer = CommonConst.EffectLayer;

        EffectDecodeLevel decodeLevel = EffectDecodeLevel.begin;
        if (loadPrefabDirectly)
        {
            decodeLevel = EffectDecodeLevel.end;
        }
        // If a template already exists under this name, AddTemplate refuses the new object, which
        // then goes to the general pool keyed by the effect name.
        if (!AddTemplate(go, decodeLevel, mainRoleInstanceKey))
        {
            //如果添加实例失败，Push到delete序列
            AddGameObjectToPool(go.name, go, go.transform.localEulerAngles);
        }

        if (!loadPrefabDirectly)
        {
            TexDecoder.StartMultiDecode(psName, TexDecodeType.WebP, TexDecodePriority.PARTICLE);
        }
        else
        {
            TryLoadSuccessCallBack(psName);
        }

        matAsset_list = null;
        loader_list.Clear();
        loader_list = null;
        // Decremented on success and on the dependency and prefab failure paths. It is not
        // decremented on the invalid-batch path or the missing-material path.
        LoaderBatch.BatchRefCount -= 1;

        yield break;
    }

    /// <summary>
    /// Promotes a template from begin to end and writes the struct back into the map. It fires the
    /// preload callback with the stored main-role key only on that transition. Pending requests are
    /// served on every call, while the template exists.
    /// </summary>
    [DoNotToLua]
    public void DecodeCallBack(TexDecoderResult result)
    {
        string psName = result.KeyName;
        if (string.IsNullOrEmpty(psName))
        { return; }

        TemplateEffectInfo templateEffectInfo;
        if (mFxTemplateMap.TryGetValue(psName, out templateEffectInfo))
        {
            if (templateEffectInfo.go != null)
            {
                if (templateEffectInfo.decodedLevel == EffectDecodeLevel.begin)
                {
                    templateEffectInfo.decodedLevel = EffectDecodeLevel.end;
                    mFxTemplateMap[psName] = templateEffectInfo;
                    TryCallPreLoadCompleteCallBack(psName, templateEffectInfo.mainRoleInstanceKey);
                }
                TryLoadSuccessCallBack(psName);
            }
        }

        if (mLoadingFxMap.ContainsKey(psName))
        {
            mLoadingFxMap.Remove(psName);
        }
    }

    private void LoadBundleSuccess(ParticleInstance particleInstance)
    {
        particleInstance.LoadResourceComplete(particleInstance);
    }

    //---------------------------------------------------------------------
    private bool AddTemplate(GameObject template, EffectDecodeLevel decodeLevel, string mainRoleInstanceKey)
    {
        // Refuses null objects and names already registered, so the first template for a name
        // wins. An accepted template survives scene loads, sits inactive under the template root,
        // and starts its last-use stamp now. The preload callback fires here only for level end.
        if (template == null || mFxTemplateMap.ContainsKey(template.name))
        { return false; }

        string psName = template.name;

        //全局模板
        UnityEngine.Object.DontDestroyOnLoad(template);
        AddToFxTemplateRoot(template);
        TemplateEffectInfo info = new TemplateEffectInfo(template, decodeLevel, mainRoleInstanceKey);
        mFxTemplateMap.Add(psName, info);
        mLastUseTimeStamp[psName] = Time.realtimeSinceStartup;
        mIsLastUseTimeCache[psName] = true;

        if (decodeLevel == EffectDecodeLevel.end)
        {
            TryCallPreLoadCompleteCallBack(psName, mainRoleInstanceKey);
        }
        return true;
    }

    //---------------------------------------------------------------------
    [DoNotToLua]
    public GameObject CloneFromTemplate(string name)
    {
        // Returns null for an unknown name, a destroyed template, or one still at level begin. The
        // clone is placed at the origin under the scene root. The last-use stamp is refreshed so
        // the sweep keeps the template.
        if (string.IsNullOrEmpty(name))
        { return null; }

        TemplateEffectInfo templateEffectInfo;
        if (!mFxTemplateMap.TryGetValue(name, out templateEffectInfo)
            || templateEffectInfo.go == null)
        {
            return null;
        }

        if (templateEffectInfo.decodedLevel == EffectDecodeLevel.begin)
        {
            return null;
        }

        GameObject go = UnityEngine.Object.Instantiate<GameObject>(templateEffectInfo.go);
        if (go != null)
        {
            RecoverGameObject(go, Vector3.zero);
            go.name = name;
            mLastUseTimeStamp[name] = Time.realtimeSinceStartup;
            mIsLastUseTimeCache[name] = true;
        }
        return go;
    }

    //---------------------------------------------------------------------
    [DoNotToLua]
    public bool AddMainRoleGameObjectToPool(string key, GameObject go, Vector3 originAngle)
    {
        // One slot per key. The store is refused when the slot holds a different live object, and
        // accepted when the slot is empty, null or holds this same object. Names containing
        // "_temp", which includes every placeholder, are never stored.
        if (string.IsNullOrEmpty(key) || go == null || go.name.Contains("_temp")) //_temp是临时生成出来的Go，不进行缓存
        { return false; }

        //如果已经有缓存，需要销毁。
        GameObject cacheGo = null;
        if (mMainRoleEffectGameObjects.TryGetValue(key, out cacheGo) 
            && cacheGo != null && cacheGo.GetHashCode() != go.GetHashCode())
        {
            return false;
        }
        mMainRoleEffectGameObjects[key] = go;

        Transform tf = go.transform;
        tf.parent = mMainRoleEffecTransform;
        tf.localScale = Vector3.one;
        tf.localEulerAngles = originAngle;

        return true;
    }

    /// <summary>
    /// Collects the keys first and then destroys each object immediately rather than queueing it,
    /// before emptying the dictionary.
    /// </summary>
    public void ClearMainRoleGameObjectsPool()
    {
        List<string> mainEffectGOKeyList = new List<string>();
        var dictIter = mMainRoleEffectGameObjects.GetEnumerator();
        while (dictIter.MoveNext())
        {
            var pair = dictIter.Current;
            string key = pair.Key;

            mainEffectGOKeyList.Add(key);
        }
        dictIter.Dispose();

        for (int i = 0, count = mainEffectGOKeyList.Count; i < count; i++)
        {
            GameObject go = mMainRoleEffectGameObjects[mainEffectGOKeyList[i]];
            if (go != null)
            {
                UnityEngine.Object.Destroy(go);
            }
        }

        mMainRoleEffectGameObjects.Clear();
    }

    /// <summary>
    /// Reparents and resets the object before offering it to the pool. If the pool refuses it, the
    /// object goes to the destroy queue.
    /// </summary>
    [DoNotToLua]
    public void AddGameObjectToPool(string key, GameObject obj, Vector3 originAngle)
    {
        if (string.IsNullOrEmpty(key) || obj == null)
        { return; }

        AddToFxPoolRoot(obj, originAngle);
        if (!mFxObjectPool.AddCache(key, obj))
        {
            PushGameObjectToDestroy(obj);
        }
    }

    /// <summary>
    /// Accepts only objects whose name is exactly FakeGameObjectName (ordinal comparison), and
    /// pools them under that one shared key.
    /// </summary>
    [DoNotToLua]
    public void AddFakeGameObjectToPool(GameObject obj)
    {
        if (obj == null || !obj.name.Equals(FakeGameObjectName, StringComparison.Ordinal))
        { return; }

        AddToFxPoolRoot(obj, Vector3.zero);
        if (!mFxObjectPool.AddCache(FakeGameObjectName, obj))
        {
            PushGameObjectToDestroy(obj);
        }
    }

    //---------------------------------------------------------------------
    private void RecoverGameObject(GameObject Go, Vector3 pos)
    {
        // Moves a reused object back under the scene root at the given world position, leaving
        // rotation and scale as the pool set them.
        if (Go == null)
        {
            return;
        }

        Transform tf = Go.transform;
        tf.parent = mSceneFxRootTransform;
        tf.position = pos;
    }

    /// <summary>
    /// Hands out the object but sets the slot to null instead of removing it. The key remains, so
    /// DestroyParticleInstance still finds the slot and can return the object there.
    /// </summary>
    [DoNotToLua]
    public GameObject GetMainRoleObjectFromPool(string name)
    {
        GameObject go;
        if (mMainRoleEffectGameObjects.TryGetValue(name, out go) && go != null)
        {
            mMainRoleEffectGameObjects[name] = null;
            return go;
        }
        return null;
    }
    //---------------------------------------------------------------------
    [DoNotToLua]
    public GameObject GetGameObjectFromPool(string name)
    {
        // The timestamp is written under the pool key, which can include a suffix, not necessarily
        // under the bare effect name.
        GameObject go = mFxObjectPool.TryHitCache(name, 0);
        if (go != null)
        {
            mLastUseTimeStamp[name] = Time.realtimeSinceStartup;
            mIsLastUseTimeCache[name] = true;
        }
        return go;
    }
    //---------------------------------------------------------------------
    private void AddToFxPoolRoot(GameObject Go, Vector3 originAngle)
    {
        // Scale is reset to one and the caller's original angle restored, so the next user starts
        // from the template's transform.
        if (Go == null)
        {
            return;
        }

        Transform tf = Go.transform;
        tf.parent = mFxPoolTransform;
        tf.localScale = Vector3.one;
        tf.localEulerAngles = originAngle;
    }

    /// <summary>
    /// Deactivated so the template itself never renders or updates. CloneFromTemplate instantiates
    /// from it.
    /// </summary>
    private void AddToFxTemplateRoot(GameObject Go)
    {
        if (Go == null)
        {
            return;
        }

        Go.SetActive(false);
        Go.transform.parent = mFxTemplateTransform;
    }
    //---------------------------------------------------------------------
    [DoNotToLua]
    public void OnUpdate(float deltaTime)
    {
        //执行场景特效
        for (int i = 0; i < mSceneFxList.Count; i++)
        {
            SceneFx fx = mSceneFxList[i];
            fx.Update();
        }

        // Destroying one queued object per frame spreads the cost of Destroy over time.
        GameObject go = PopGameObjectToDestroy();
        if (go != null)
        {
            UnityEngine.Object.Destroy(go);
        }
    }

    //---------------------------------------------------------------------
    [DoNotToLua]
    public static bool mIsOnlyChangeSceneRelease = false;

    /// <summary>
    /// When mIsOnlyChangeSceneRelease is true, templates are not swept here; only the GameObject
    /// pool is updated.
    /// </summary>
    [DoNotToLua]
    public void PoolUpdate()
    {
        if (mFxObjectPool != null)
            mFxObjectPool.Update();
        if (!mIsOnlyChangeSceneRelease)
            TryClearOutDataTemplate();
    }

    //---------------------------------------------------------------------
    [DoNotToLua]
    public void TryClearOutDataTemplate()
    {
        // Runs at most once per mFxUpdateFrequency seconds. The first pass looks at names with no
        // pooled objects under the name or name + HighLevelEffectPoolName: if such a name was used
        // since the last sweep, its stamp becomes now, then its flag is reset. The second pass
        // destroys templates whose weight is not DestroyOnLoad, whose flag is false and whose
        // stamp is at least mFxTemplateLiveTime old. Example: with liveTime 60, a stamp set to 105
        // makes the template go at the first sweep at or after 165.
        float currentTime = Time.realtimeSinceStartup;
        float freshTime = HardWareQuality.GetQualityInfo().mFxUpdateFrequency;
        float liveTime = HardWareQuality.GetQualityInfo().mFxTemplateLiveTime;

        if (currentTime - mLastClearTime > freshTime)
        {
            mLastClearTime = currentTime;

            //更新,每次进来先把mIsLastUseTimeCache设置成时间戳不可用，只有用到了特效才设置成true;
            List<string> keyList = new List<string>();

            var iterArray1 = mIsLastUseTimeCache.GetEnumerator();
            while (iterArray1.MoveNext())
            {
                KeyValuePair<string, bool> pair = iterArray1.Current;
                string keyString = pair.Key;

                if (!mFxObjectPool.IsContainCacheInfo(keyString)
                    && !mFxObjectPool.IsContainCacheInfo(keyString + HighLevelEffectPoolName))
                {
                    if (mIsLastUseTimeCache[keyString])
                    {
                        mLastUseTimeStamp[keyString] = currentTime;
                    }
                    keyList.Add(keyString);
                }
            }
            iterArray1.Dispose();

            // The flags are reset after the enumeration ends, because writing to a Dictionary
            // while enumerating it makes the enumerator throw.
            for (int i = 0; i < keyList.Count; i++)
            {
                mIsLastUseTimeCache[keyList[i]] = false;
            }

            List<string> lowList = new List<string>();

            var iterArray = mLastUseTimeStamp.GetEnumerator();
            while (iterArray.MoveNext())
            {
                KeyValuePair<string, float> pair = iterArray.Current;
                string keyString = pair.Key;

                FxWeight weight;
                if (mFxWeightMap.TryGetValue(keyString, out weight) && weight != FxWeight.DestroyOnLoad
                    && (!mIsLastUseTimeCache[keyString]))
                {
                    float timeStampValue = pair.Value;
                    if (timeStampValue > 0
                        && currentTime - timeStampValue >= liveTime)
                    {
                        TemplateEffectInfo templateEffectInfo;
                        if (mFxTemplateMap.TryGetValue(keyString, out templateEffectInfo)
                            && templateEffectInfo.go)
                        {
                            mFxTemplateMap.Remove(keyString);
                            GameObject.Destroy(templateEffectInfo.go);
                            // Called once for every template destroyed in this sweep.
                            CommonProxy.UnloadUnusedAssets(1);
                            lowList.Add(keyString);     //需要从mLastUseTimeStamp中移除，所以需要临时记录
                        }
                    }
                }
            }
            iterArray.Dispose();


            for (int i = 0; i < lowList.Count; i++)
            {
                // -1 fails the timestamp > 0 test, so a destroyed template is not considered again
                // until AddTemplate or a new use stamps it. The write is deferred until after
                // enumeration, like the flag reset above.
                mLastUseTimeStamp[lowList[i]] = -1f;    //标记成不可用
            }
        }
    }

    //---------------------------------------------------------------------
    [DoNotToLua]
    public void DestroyParticleInstance(ParticleInstance instance)
    {
        // Uncounts the instance and detaches it first. The object then goes, in order of
        // preference, to its main-role slot, to the pool (placeholders under the shared key, real
        // objects under PSPoolName), or to the destroy queue when uncacheable or refused. Finally
        // any pending load request is dropped and the instance returns to its pool.
        if (instance != null)
        {
            string psName = instance.PSName;
            GameObject obj = instance.InstanceObject;
            if (obj != null)
            {
                bool isFakeObj = obj.name.Equals(FakeGameObjectName, StringComparison.Ordinal);
                SubActiveParticleCount(psName, isFakeObj, instance);
                instance.UnCast();

                bool isAdded = false;
                if (mMainRoleEffectGameObjects.ContainsKey(instance.PSPoolName))
                {
                    isAdded = AddMainRoleGameObjectToPool(instance.PSPoolName, obj, instance.OriginAngle);
                }
                if (!isAdded)
                {
                    if (instance.ObjectCanBeCache())
                    {
                        AddToFxPoolRoot(obj, instance.OriginAngle);
                        if (isFakeObj)
                        {
                            if (!mFxObjectPool.AddCache(FakeGameObjectName, obj))
                            {
                                PushGameObjectToDestroy(obj);
                            }
                        }
                        else
                        {
                            // Marks the effect as in use so the next sweep keeps its template.
                            mIsLastUseTimeCache[psName] = true;
                            // highLevelEffectPoolName是用来区分低级，高级特效的，最后两个字母取出来确定是否是大招

                            if (!mFxObjectPool.AddCache(instance.PSPoolName, obj))
                            {
                                PushGameObjectToDestroy(obj);
                            }
                        }
                    }
                    else
                    {
                        PushGameObjectToDestroy(obj);
                    }
                }
            }
            else
            {
                SubActiveParticleCount(psName, false, instance);
            }

            //收回ParticleInstance到pool
            RemoveEffectAtLoadSuccessDic(instance.GetHashCode());
            mParticleInstancePool.GiveBackObject(instance.GetHashCode());
        }
    }

    /// <summary>
    /// Release handle given to the GameObjectPool in Init, so evicted objects are queued for
    /// destruction rather than destroyed at once.
    /// </summary>
    private void ReleaseFxGameObject(GameObject go)
    {
        if (go != null)
        {
            PushGameObjectToDestroy(go);
        }
    }

    /// <summary>
    /// Keyed by hash code. If a live object already sits under the same key, it is destroyed
    /// immediately before the new one takes the entry, so the queue keeps one object per key.
    /// </summary>
    private void PushGameObjectToDestroy(GameObject go)
    {
        if (go != null)
        {
            int key = go.GetHashCode();
            GameObject hasGo = null;
            if (mObjectToDestroy.TryGetValue(key, out hasGo) && hasGo != null)
            {
                GameObject.Destroy(mObjectToDestroy[key]);
                mObjectToDestroy[key] = null;
                hasGo = null;
            }
            mObjectToDestroy[key] = go;
        }
    }

    /// <summary>
    /// Takes whichever entry the Dictionary enumerates first, so the order is not guaranteed to
    /// match push order. It returns null when the queue is empty, and also when the taken entry
    /// holds null, which is still removed.
    /// </summary>
    private GameObject PopGameObjectToDestroy()
    {
        int key = -1;
        GameObject go = null;

        var iterArray = mObjectToDestroy.GetEnumerator();
        while (iterArray.MoveNext())
        {
            key = iterArray.Current.Key;
            go = iterArray.Current.Value;
            break;
        }
        iterArray.Dispose();

        if (mObjectToDestroy.Count != 0)
        {
            mObjectToDestroy.Remove(key);
        }

        return go;
    }

    /// <summary>
    /// Always empties the GameObject pool. Without clearHighWeightResource, it drops templates
    /// whose weight is not DestroyOnLoad. With it, it drops every weighted template and empties the
    /// main-role slots. Dropped templates lose their weight, timestamps and pending requests, and
    /// the whole destroy queue is flushed immediately instead of one per frame.
    /// </summary>
    [DoNotToLua]
    public void ClearAllCache(bool clearHighWeightResource = false)
    {
        if (clearHighWeightResource)
        {
            ClearMainRoleGameObjectsPool();
        }

        mFxObjectPool.ClearAllCache();
        List<string> keyList = new List<string>(mFxWeightMap.Count);

        var iterArray = mFxWeightMap.GetEnumerator();
        while (iterArray.MoveNext())
        {
            KeyValuePair<string, FxWeight> pair = iterArray.Current;

            string keyString = pair.Key;
            if (mFxTemplateMap.ContainsKey(keyString))
            {
                if (clearHighWeightResource)
                {
                    keyList.Add(keyString);
                }
                else if (iterArray.Current.Value != FxWeight.DestroyOnLoad)
                {
                    keyList.Add(keyString);
                }
            }
        }
        iterArray.Dispose();

        for (int i = 0; i < keyList.Count; i++)
        {
            string key = keyList[i];
            PushGameObjectToDestroy(mFxTemplateMap[key].go);
            mFxWeightMap.Remove(key);
            mFxTemplateMap.Remove(key);
            mLastUseTimeStamp.Remove(key);
            mIsLastUseTimeCache.Remove(key);

            if (LoadSuccessDic.ContainsKey(key))
            {
                LoadSuccessDic.Remove(key);
            }
        }

        var itrPushGO = mObjectToDestroy.GetEnumerator();
        while (itrPushGO.MoveNext())
        {
            KeyValuePair<int, GameObject> pair = itrPushGO.Current;
            GameObject go = pair.Value;
            if (go != null)
            {
                GameObject.Destroy(go);
            }
        }
        itrPushGO.Dispose();

        mObjectToDestroy.Clear();
    }

    //---------------------------------------------------------------------
    [DoNotToLua]
    public List<SceneFx> GetSceneFxList()
    {
        // Returns the live list, so changes made by callers affect what OnUpdate iterates.
        return mSceneFxList;
    }

    [DoNotToLua]
    public void AddSceneFx(SceneFx sfx)
    {
        mSceneFxList.Add(sfx);
    }

    /// <summary>
    /// Returns false when the object is not in the list.
    /// </summary>
    [DoNotToLua]
    public bool RemoveSceneFx(SceneFx sfx)
    {
        if (mSceneFxList.Contains(sfx))
        {
            mSceneFxList.Remove(sfx);
            return true;
        }
        return false;
    }

    //---------------------------------------------------------------------
    [DoNotToLua]
    public void AddActiveParticleCount(string psName, ParticleInstance instance)
    {
        // Null instances and repeats are only logged. A first registration always enters
        // mAllParticleInstance, but enters the non-fake totals and per-pool counts only when
        // psName is not FakeGameObjectName. The new per-pool count is passed to CalShrinkSpeed.
        if (string.IsNullOrEmpty(psName))
        {
            return;
        }

        if (instance == null)
        {
            QLog.LogWarning("Warning: AddActiveParticleCount failed, psName={0}", psName);
            return;
        }
        //逻辑层不做特效数量是否达到上限的判断，交给缓存池环节判断并控制
        int instanceKey = instance.GetHashCode();
        if (!mAllParticleInstance.ContainsKey(instanceKey))
        {
            mAllParticleInstance.Add(instanceKey, instance);
            // FakeGameObject没有那我就不累计了
            if (!psName.Equals(FakeGameObjectName, StringComparison.Ordinal))
            {
                mTotalNonFakeEffectCount++;

                if (!mNonFakeEffectDic.ContainsKey(instance.PSPoolName))
                {
                    mNonFakeEffectDic[instance.PSPoolName] = 1;
                }
                else
                {
                    mNonFakeEffectDic[instance.PSPoolName]++;
                }

                mFxObjectPool.CalShrinkSpeed(instance.PSPoolName, mNonFakeEffectDic[instance.PSPoolName]);
            }
        }
        else
        {
            ParticleInstance itemInstance = mAllParticleInstance[instanceKey];
            QLog.LogWarning("Warning: AddActiveParticleCount failed, instance already in dictionary. " +
                "createPsName={0}, existPsName={1}, instanceEqual={2}", psName, itemInstance.PSName, instance == itemInstance);
        }
    }

    /// <summary>
    /// Mirrors AddActiveParticleCount. Counts are decremented only for instances still registered,
    /// and both totals are clamped at zero. A missing placeholder instance is skipped without a
    /// warning.
    /// </summary>
    private void SubActiveParticleCount(string psName, bool isFakeObj, ParticleInstance instance)
    {
        if (instance == null)
        {
            QLog.LogWarning("Warning: SubActiveParticleCount failed, psName={0}", psName);
            return;
        }

        int instanceKey = instance.GetHashCode();
        if (mAllParticleInstance.ContainsKey(instanceKey))
        {
            mAllParticleInstance.Remove(instanceKey);
            if (!isFakeObj)
            {
                mTotalNonFakeEffectCount--;
                if (mTotalNonFakeEffectCount < 0)
                {
                    QLog.LogWarning("Warning: Active particleCount small than zero, something wrong!!!! psName = {0}", psName);
                    mTotalNonFakeEffectCount = 0;
                }
                if (mNonFakeEffectDic.ContainsKey(instance.PSPoolName))
                {
                    int count = mNonFakeEffectDic[instance.PSPoolName] - 1;
                    if (count < 0)
                    {
                        count = 0;
                    }
                    mNonFakeEffectDic[instance.PSPoolName] = count;
                    mFxObjectPool.CalShrinkSpeed(instance.PSPoolName, count);
                }
            }
        }
        else
        {
            if (!isFakeObj)
            {
                QLog.LogWarning("Warning: SubActiveParticleCount failed, instance already not in dictionary. psName={0}", psName);
            }
        }
    }

    /// <summary>
    /// Counts only instances whose object is active in the hierarchy. For example, with a balance
    /// count of 30, 30 active instances still count as leisure and 31 do not.
    /// </summary>
    private bool IsSystemLeisure()
    {
        int totalActiveCount = GetTotalActiveEffectCount();

        bool result = totalActiveCount <= HardWareQuality.GetParticleBalanceCount();

        return result;
    }

    //---------------------------------------------------------------------
    public class ShareTexture
    {
        /// <summary>
        /// loadingRef keeps the entry from being removed by ReleaseAllCacheEffectTexture while it
        /// is above zero.
        /// </summary>
        public Texture2D tex;
        public int loadingRef;
        public ShareTexture(Texture2D t, int r)
        {
            tex = t; loadingRef = r;
        }
    }
    private Dictionary<string, ShareTexture> mEffectShareTexture = null;

    /// <summary>
    /// The first texture stored under a key wins. Later calls with the same key, a null texture or
    /// an empty key change nothing.
    /// </summary>
    [DoNotToLua]
    public void AddTextureToCache(string key, Texture2D tex, int r = 0)
    {
        if (tex != null && !string.IsNullOrEmpty(key) && !mEffectShareTexture.ContainsKey(key))
        {
            ShareTexture shareTex = new ShareTexture(tex, r);
            mEffectShareTexture.Add(key, shareTex);
        }
    }

    [DoNotToLua]
    public Texture2D TryGetCacheTexture(string key)
    {
        ShareTexture shareDate;
        if (mEffectShareTexture.TryGetValue(key, out shareDate))
        {
            return shareDate.tex;
        }
        return null;
    }

    /// <summary>
    /// Returns the new count, clamped at zero, or -1 when the key is not cached. Example: a count
    /// of 1 with delta -1 gives 0, and a further -1 stays at 0.
    /// </summary>
    [DoNotToLua]
    public int AddCacheTextureRef(string key, int delta = 1)
    {
        ShareTexture shareTex;
        if (mEffectShareTexture.TryGetValue(key, out shareTex))
        {
            shareTex.loadingRef += delta;
            if (shareTex.loadingRef < 0)
            {
                shareTex.loadingRef = 0;
            }

            return shareTex.loadingRef;
        }

        return -1;
    }

    /// <summary>
    /// Removes the cache entries whose count is zero or less. The Texture2D objects themselves are
    /// not destroyed here.
    /// </summary>
    [DoNotToLua]
    public void ReleaseAllCacheEffectTexture()
    {
        List<string> remove_Tex_list = new List<string>(64);

        foreach (var pair in mEffectShareTexture)
        {
            int count = pair.Value.loadingRef;
            if (count <= 0)
            {
                remove_Tex_list.Add(pair.Key);
            }
        }

        for (int i = 0; i < remove_Tex_list.Count; i++)
        {
            mEffectShareTexture.Remove(remove_Tex_list[i]);
        }

        remove_Tex_list.Clear();

    }

    //---------------------------------------------------------------------
    [DoNotToLua]
    public int GetTotalEffectCount()
    { return mAllParticleInstance.Count; }

    [DoNotToLua]
    public int GetTotalNonFakeEffectCount()
    { return mTotalNonFakeEffectCount; }

    /// <summary>
    /// Counts registered instances whose object is active in the hierarchy. Placeholders start
    /// inactive and are usually left out of this count.
    /// </summary>
    [DoNotToLua]
    public int GetTotalActiveEffectCount()
    {
        int count = 0;
        var iter = mAllParticleInstance.GetEnumerator();
        while (iter.MoveNext())
        {
            KeyValuePair<int, ParticleInstance> pair = iter.Current;
            ParticleInstance p = pair.Value;
            GameObject go = p.InstanceObject;
            if (go != null && go.activeInHierarchy)
            {
                count++;
            }
        }
        iter.Dispose();

        return count;
    }

    /// <summary>
    /// Sums each active instance's ActiveParticleSystemCnt, skipping instances with no object or an
    /// inactive one.
    /// </summary>
    [DoNotToLua]
    public int GetTotalActiveParticleSystemCount()
    {
        int count = 0;
        var iter = mAllParticleInstance.GetEnumerator();
        while (iter.MoveNext())
        {
            KeyValuePair<int, ParticleInstance> pair = iter.Current;
            ParticleInstance p = pair.Value;
            GameObject go = p.InstanceObject;
            if (go != null && go.activeInHierarchy)
            {
                count += p.ActiveParticleSystemCnt;
            }
        }
        iter.Dispose();

        return count;
    }

    [DoNotToLua]
    public int GetTotalActiveParticleNumCount()
    {
        int count = 0;
        var iter = mAllParticleInstance.GetEnumerator();
        while (iter.MoveNext())
        {
            KeyValuePair<int, ParticleInstance> pair = iter.Current;
            ParticleInstance p = pair.Value;
            GameObject go = p.InstanceObject;
            if (go != null && go.activeInHierarchy)
            {
                count += p.ActiveParticleNumCnt;
            }
        }
        iter.Dispose();

        return count;
    }

    /// <summary>
    /// Returns the live dictionary, so callers must not add or remove entries while FxManager
    /// relies on it.
    /// </summary>
    [DoNotToLua]
    public Dictionary<int, ParticleInstance> GetAllParticleInstance()
    {
        return mAllParticleInstance;
    }

    /// <summary>
    /// Returns true exactly when the recorded weight is FxWeight.DestroyOnLoad. Textures of such
    /// effects are cached with an initial reference of 1.
    /// </summary>
    private bool IsDontDestroyOnLoad(string psName)
    {
        FxWeight weight;
        if (mFxWeightMap.TryGetValue(psName, out weight) && weight == FxWeight.DestroyOnLoad)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Shared by SendEffectInitMessage and CreateSuccess. The count goes up by 10 for each effect
    /// started and down as clones are timed, and the report is sent when it drops to zero or below.
    /// </summary>
    private static string m_EffectInfoReportUrl = string.Empty;
    private static int m_EffectInitCount = 0;
    /// <summary>
    /// Reads effect.txt separately from ReadEffectDependencyConfig and lists keys containing
    /// "prefab". With an empty effect_name, a prefab already listed is removed once it is found
    /// among another prefab's dependencies. Each remaining entry, or only the entry matching
    /// effect_name, adds 10 to the count. It is then created as a SceneFx named without "_prefab",
    /// for example "fire_prefab" becomes "fire".
    /// </summary>
    public void SendEffectInitMessage(string url, string effect_name)
    {
        List<string> effect_path_list = new List<string>(100);

        m_EffectInfoReportUrl = url;

        string fileName1 = "effect.txt";
        string misc1 = CommonProxy.GetOsType();
        string resdataName = System.Text.Encoding.UTF8.GetString(Singleton<ResService>.Instance.ReadFileWithVersion("/misc/" + misc1 + "/" + fileName1));

        EffectDependInfo dependInfo = JsonHelper.ToObject<EffectDependInfo>(resdataName);

        var dict_iter = dependInfo.m_ResourcesInfo.GetEnumerator();
        while (dict_iter.MoveNext())
        {
            var iter = dict_iter.Current;
            if (iter.Key.Contains("prefab"))
            {
                if (!effect_path_list.Contains(iter.Key))
                {
                    effect_path_list.Add(iter.Key);
                }

                for (int i = 0; i < iter.Value.Count; i++)
                {
                    string temp = iter.Value[i];
                    if (temp.Contains("_prefab") && effect_path_list.Contains(temp))
                    {
                        if (effect_name == string.Empty)
                        {
                            effect_path_list.Remove(temp);
                        }
                    }
                }

            }
        }

        for (int i = 0; i < effect_path_list.Count; i++)
        {
            if (effect_name != string.Empty && !effect_path_list[i].Contains(effect_name + "_prefab"))
            { continue; }

            m_EffectInitCount += 10;

            string fxName = effect_path_list[i].Replace("_prefab", string.Empty);

            SceneFx fx = CSceneFxManager.GetInstance().CreateSceneFx();
            SceneFx.mSceneBuildInfo.Reset();
            SceneFx.mSceneBuildInfo.fxName = fxName;
            SceneFx.mSceneBuildInfo.mSuccessCallBack = CreateSuccess;
            fx.SetEffectName(fxName);
            fx.Create(SceneFx.mSceneBuildInfo);
        }
    }

    /// <summary>
    /// Activates the object so each clone starts active. It then times ten Instantiate calls,
    /// records each, and destroys each clone. The ten single decrements cancel the 10 added per
    /// effect. A null object subtracts all 10 at once and records nothing.
    /// </summary>
    [DoNotToLua]
    public void CreateSuccess(SceneFx fx)
    {
        GameObject obj = fx.GetGameobject();
        string ps_name = fx.GetEffectName();
        for (int i = 0; i < 10; i++)
        {
            if (obj == null)
            {
                m_EffectInitCount -= 10;
                break;
            }
            obj.SetActive(true);


            DateTime startTime = DateTime.Now;
            GameObject tempObj = MonoBehaviour.Instantiate<GameObject>(obj);
            DateTime endTime = DateTime.Now;


            double deltaTotalMilliseconds = (endTime - startTime).TotalMilliseconds;
            CollectEffectDataManager.CollectEffectInitInfo(ps_name, deltaTotalMilliseconds);

            m_EffectInitCount--;

            GameObject.Destroy(tempObj);
        }

        fx.Destroy();

        if (m_EffectInitCount <= 0)
        {
            CollectEffectDataManager.GetInstance().CollectEffectInitInfo(m_EffectInfoReportUrl);
            QLog.Log("Effect Performance Completed!");
        }
    }

}
