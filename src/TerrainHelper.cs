/*
 * Runs a flag-driven scene change for 2D and 3D maps, moved forward one stage at a time each time
 * OnUpdate is called. ChangeScene resets the flags and starts the async loads. Loader callbacks
 * and Lua-facing entry points such as DownloadSceneRes raise the flags. OnUpdate consumes each
 * flag in turn: it deserializes the config, runs the Lua config callback, reports download
 * progress, builds the scene roots and loads models and obstacles, then finishes. Lua functions
 * passed in receive stage names and are disposed after one use or in loadingEnd. The same
 * singleton also builds bundle paths from the per-scene config caches, runs level-based background
 * downloads, loads UI scene configs and forwards 2D background calls to Scene2DLoadManager.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;

public class TerrainHelper : MonoBehaviour
{
    /// <summary>
    /// Replaced by a new loader on every ParseObstacleInfo call and handed out by GetTerrainLoader;
    /// it stays null until the first obstacle parse.
    /// </summary>
    private TerrainLoader mTerrainLoader;
    [DoNotToLua]
    public static LightmapData mainscene_lightmap_data = null;      //主场景光照贴图数据 
    [DoNotToLua]
    public bool mLoadUnitySceneComplete = false;
    [DoNotToLua]
    public bool mLoadSceneConfigComplete = false;                       //地图信息加载完成
    /// <summary>
    /// Each of these flags is raised by a callback or an earlier stage and cleared by the OnUpdate
    /// stage that consumes it, so each stage runs at most once per raise.
    /// </summary>
    private bool mLoadSceneBaseModelComplete = false;                   //场景基础模型信息加载完成
    private bool mDeserializeSceneConfigComplete = false;               //反序列化场景配置信息中
    private bool mChangeSceneComplete = false;                          //场景信息准备完成
    private bool mLoadSceneObstacleComplete = false;                    //场景阻挡信息加载完成
    /// <summary>
    /// While true, OnUpdate sends download progress on every call. DownloadSceneRes sets it when it
    /// queues files; DownloadSceneResComplete and loadingEnd clear it.
    /// </summary>
    private bool mDownloadingRes = false;
    /// <summary>
    /// Raised only by a successful DownloadSceneResComplete; it starts step 4 of OnUpdate, which
    /// builds the scene.
    /// </summary>
    private bool mResDownloadFinish = false;
    /// <summary>
    /// Copy of the position given to ChangeScene, later passed to LoadSceneBaseModel.
    /// </summary>
    private Vector3 mPlayerPosition = Vector3.zero;                     //玩家位置

    /// <summary>
    /// Static scratch points that GetNowPosHeight overwrites on every call.
    /// </summary>
    private static Vector3 mUpPoint;
    private static Vector3 mDownPoint;

    #region LuaCallBack
    /// <summary>
    /// Called once by HandleLoadConfigCallBack after the config has been deserialized, then
    /// disposed and set to null.
    /// </summary>
    private LuaFunction TerrainLoadConfigCallBack;              //lua的加载场景地图成功的CallBack
    private LuaFunction UISceneLoadCallBack;                    //lua的uiscene的成功的刷新的callback!
    /// <summary>
    /// Stored by DownloadSceneRes and called only from loadingEnd, always with true.
    /// </summary>
    private LuaFunction TerrainDownLoadCallback;                //lua的加载场景资源成功的CallBack
    /// <summary>
    /// Called on every OnUpdate while mIsLoadingScene is true; disposed in loadingEnd.
    /// </summary>
    private LuaFunction UpdateProcess;                          //lua的加载场景进度的CallBack
    private LuaFunction mUnLoadResCompleteCallBack = null;      //lua清理资源后的回调函数
    /// <summary>
    /// Receives stage names such as "ChangerScene" and "TerrainLoadSuccess". The first ChangeScene
    /// overload overwrites it with null.
    /// </summary>
    public LuaFunction NotifyProgressStage;
    public LuaFunction NotifyTipsStage;
    /// <summary>
    /// Pending callback for a level download started by SetResLevel; DownloadLevelCompleted calls
    /// it and disposes it.
    /// </summary>
    private LuaFunction ResLevelCallBack;
    #endregion

    public string current_load_tips { get; set; }

    public delegate void VoidDelegate();

    #region [Singleton 实例相关]
    /// <summary>
    /// TerrainHelper Instance 
    /// </summary>
    protected static TerrainHelper mInstance = null;

    /// <summary>
    /// Created lazily. The first access builds a host GameObject named after the class and keeps it
    /// across scene loads.
    /// </summary>
    public static TerrainHelper Instance
    {
        get
        {
            if (mInstance == null)
            {
                GameObject helperObj = new GameObject();
                // DontDestroyOnLoad keeps this object alive through the "Loading" scene and the
                // target scene, which this object itself triggers.
                DontDestroyOnLoad(helperObj);

                helperObj.transform.localPosition = Vector3.zero;
                helperObj.transform.localRotation = Quaternion.identity;
                helperObj.transform.localScale = Vector3.one;

                // AddComponent runs Awake, which is empty, so mInstance is assigned only on this
                // line.
                mInstance = helperObj.AddComponent<TerrainHelper>();
                helperObj.name = typeof(TerrainHelper).Name;
            }
            return mInstance;
        }
    }

    void Awake()
    {

    }

    #endregion

    public static TerrainHelper GetInstance()
    {
        return Instance;
    }

    /// <summary>
    /// Value of Time.realtimeSinceStartup taken when ChangeScene began; ChangeSceneSuccess uses it
    /// to log the total duration.
    /// </summary>
    public float GetLoadSceneBeginTime()
    {
        return mLoadSceneBeginTime;
    }

    public bool IsLoadingScene()
    {
        return mIsLoadingScene;
    }

    /// <summary>
    /// Must be set before ChangeScene. Every stage in OnUpdate reads this flag while it runs, so
    /// changing it mid-load sends later stages down the other branch.
    /// </summary>
    public void SetIs2DMap(bool flag)
    {
        mIs2DMap = flag;
    }

    /// <summary>
    /// Advances the scene-change pipeline through numbered stages. Several stages can fire in the
    /// same call when their flags are already set. It is not a Unity message, so loading advances
    /// only as often as a caller invokes it.
    /// </summary>
    public void OnUpdate()
    {
        //1、读取场景的配置信息后才进行下一步处理 
        if (mLoadSceneConfigComplete && mLoadUnitySceneComplete && mLoad2DSceneComponentConfigComplete)
        {
            // Clearing these two flags makes step 1 fire once. mLoadUnitySceneComplete is left set
            // because the final completion check needs it too.
            mLoadSceneConfigComplete = false;
            mLoad2DSceneComponentConfigComplete = false;

            // 2D maps have no model, effect or prefab config to deserialize, so step 2 is reached
            // on the next check directly.
            if (mIs2DMap)
            {
                mDeserializeSceneConfigComplete = true;
            }
            else
            {
                // Starts a coroutine that spreads deserialization over frames and raises
                // mDeserializeSceneConfigComplete only if every required entry is found.
                DeserializeSceneAllConfig(mNowSceneID, mMapDataSceneID);
            }
        }

        //2、反序列化完场景配置文件，进行处理
        if (mDeserializeSceneConfigComplete)
        {
            // Step 2 hands control to Lua through the one-shot config callback. Step 4 waits for
            // mResDownloadFinish, which DownloadSceneRes raises.
            mDeserializeSceneConfigComplete = false;

            HandleLoadConfigCallBack();
        }

        //3、检查需要下载的资源
        if (mDownloadingRes)
        {
            //修复android进度条不走问题
            float process_cur = (mSceneResDownloadSize >> 13) / 128f;
            // Shifting right by 13 and dividing by 128 divides by 2^20 in steps of 1/128. For
            // example, 3,145,728 >> 13 is 384, and 384 / 128 gives 3.0.
            float process_tot = (mSceneResSize >> 13) / 128f;

            if (NotifyProgressStage != null)
                NotifyProgressStage.Call<string, float>("isDownLoadingRes", process_cur / process_tot);

            //Unity4.3存在多个load相同资源是。返回的downloadhandle 的downloadprogress值一样的问题，Unity4.3不灵的话可以换成如下进度计算方式
            if (NotifyTipsStage != null)
            {
                // Random.Range with ints excludes the upper bound, so need_time is between 200 and
                // 299.
                int need_time = UnityEngine.Random.Range(200, 300);
                NotifyTipsStage.Call<string, float, float, int>("isDownLoadingRes", process_cur, process_tot, need_time);
            }
        }

        //4、场景资源处理完成，进行场景的初始化
        if (mResDownloadFinish)
        {
            mResDownloadFinish = false;

            if (mIs2DMap)
            {
                // 2D maps have no base models to load, so that half of step 5's condition is met
                // immediately and only the obstacle parse remains.
                mLoadSceneBaseModelComplete = true;

                LoadSceneObstacleInfo();
            }
            else
            {
                // Destroys the previous scene's root objects immediately, before CreateSceneRoot
                // makes new ones named after mNowSceneID.
                CleanSceneRoot();
                CreateSceneRoot();

                // The completion handler is assigned before the load starts, so
                // LoadSceneBaseModelComplete can raise the other half of step 5.
                Singleton<SceneModelLoadManager>.GetInstance().OnSceneBaseModelLoad = LoadSceneBaseModelComplete;
                Singleton<SceneModelLoadManager>.GetInstance().LoadSceneBaseModel(mNowSceneID, mPlayerPosition);

                Singleton<SceneEffectLoadManager>.GetInstance().RegistSceneEffect(mNowSceneID);
                Singleton<ScenePrefabLoadManager>.GetInstance().RegistScenePrefab(mNowSceneID);

                // This parses synchronously. When map_data is present, mLoadSceneObstacleComplete
                // is already set by the time this call returns.
                LoadSceneObstacleInfo();
            }
        }

        //5、场景的模型和地形加载完成
        if (mLoadSceneBaseModelComplete && mLoadSceneObstacleComplete)
        {
            // Both inputs are cleared so step 5 fires once; mChangeSceneComplete then waits for
            // the final check together with mLoadUnitySceneComplete.
            mLoadSceneBaseModelComplete = false;
            mLoadSceneObstacleComplete = false;
            mChangeSceneComplete = true;
        }

        // Lua progress is polled once per OnUpdate for the whole load; loadingEnd clears
        // mIsLoadingScene.
        if (mIsLoadingScene && UpdateProcess != null)
        {
            UpdateProcess.Call();
        }

        // The flag stays true while loading and for about 10 seconds after loadingEnd. Before any
        // load it compares against the initial tag 0, so it is also true for the first 10 seconds
        // of runtime.
        if (mIsLoadingScene || Time.realtimeSinceStartup - mSceneLoadCompleteTimeTag < 10)
        {
            changingScenetimeDelayFlag = true;
        }
        else
        {
            if (changingScenetimeDelayFlag)
                changingScenetimeDelayFlag = false;
        }

        // Final stage. It runs once both the model/obstacle work and the Unity scene load have
        // reported completion.
        if (mChangeSceneComplete && mLoadUnitySceneComplete)
        {
            //加载完成以后再创建静态面板
            if (StatHelper.Instance().getEnableFpsPanel())
                StaticPanel.CreateInstance();
            else
                StaticPanel.Destroy();

            // Both flags are reset before ChangeSceneSuccess, so the next OnUpdate does not run
            // this block again.
            mLoadUnitySceneComplete = false;
            mChangeSceneComplete = false;
            ChangeSceneSuccess();

            if (!mIs2DMap)
            {
                // Auxiliary models load only after success is reported; their completion triggers
                // an unused-asset unload.
                Singleton<SceneModelLoadManager>.GetInstance().OnSceneAuxModelLoad = LoadSceneAuxModelComplete;
                Singleton<SceneModelLoadManager>.GetInstance().LoadSceneAuxModel(mNowSceneID);
            }
        }

        //更新优先级队列内容
        Singleton<Scene2DLoadManager>.Instance.Update();
    }

    /// <summary>
    /// Stores the Lua function that UnLoadResourceInPool calls after the weather effects are
    /// cleared.
    /// </summary>
    public void RegisterUnLoadResCompleteCallBack(LuaFunction luaCallBack)
    {
        mUnLoadResCompleteCallBack = luaCallBack;
    }

    //场景切换时,特殊的scene清理策略
    public void UnLoadResourceInPool()
    {
        // Rain and snow are cleared first, and the Lua callback runs afterwards.
        RainManager.GetInstance().ChangeSceneToClear();
        SnowManager.ForceCloseSnow();

        if (mUnLoadResCompleteCallBack != null)
        {
            mUnLoadResCompleteCallBack.Call();
        }
    }

    /// <summary>
    /// Releases pooled objects, caches, idle mesh holders, sound cache and cached effect textures.
    /// The pool clear comes first.
    /// </summary>
    private void UnLoadResourceInPoolInternal()
    {
        //此处要提前，否则会出现卡顿
        PoolManager.instance.ClearAllCache(false);

        TemplateFactoryManager.GetInstance().SubCacheTimeAfterChangeScene();
        ModelResourceManager.GetInstance().SubCacheTimeAfterChangeScene();
        ModelResourceManager.GetInstance().ReleaseAllIdleMeshHolder();

        TemplateFactoryManager.GetInstance().PrintWarningInfo();

        soundManager.GetInstance().ClearSoundCache();

        FxManager.GetInstance().ReleaseAllCacheEffectTexture();
    }

    public void LoadLoadingScene()
    {
        // Caches are dropped before switching to the "Loading" scene, so the old scene's pooled
        // resources are not carried into it.
        UnLoadResourceInPoolInternal();

        QLog.Log("KeyPath: TerrainHelper load empty scene");

        StatManager.PerformanceModule.Instance.ProccessMemMark("[ChangeScene]  Load EmptyScene Begin: ");
        // The async load is not awaited, so the memory marks around it bracket only the request,
        // not the load.
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("Loading");
        StatManager.PerformanceModule.Instance.ProccessMemMark("[ChangeScene]  Load EmptyScene End: ");
    }

    public void ChangeScene(string mapName, string dataName, Vector3 playerPosition,
                            bool noNeedHeightInfo,
                            LuaFunction TerrainLoadConfigCallBack)
    {
        // Forwards with null for the progress, notify and tips callbacks, which clears any
        // NotifyProgressStage or NotifyTipsStage set earlier.
        ChangeScene(mapName, dataName, playerPosition, null, TerrainLoadConfigCallBack, null, null);
    }

    /// <summary>
    /// Entry point of a scene change. It resets every stage flag, stores the Lua callbacks and
    /// scene ids, then starts the 2D or 3D loaders. Completion arrives later through callbacks and
    /// OnUpdate.
    /// </summary>
    public void ChangeScene(string sceneName, string dataName, Vector3 playerPosition,
                            LuaFunction TerrainLoadProgressCallBack,
                            LuaFunction TerrainLoadConfigCallBack,
                            LuaFunction NotifyProgress,
                            LuaFunction NotifyTips)
    {
        // Background loading runs at high priority for the whole change; ChangeSceneSuccess sets
        // it back to Normal.
        SetApplicationBackgroundLoadingPriority(ThreadPriority.High);

        mLoadSceneBeginTime = Time.realtimeSinceStartup;
        QLog.Log("[key-path] [ChangeScene] 1 - Change Scene Begin {0}, Used Memory:{1}, Time:{2}", sceneName, XDevice.GetInstance().GetUsedMemory(), Time.realtimeSinceStartup);
        StatManager.PerformanceModule.Instance.ProccessMemMark("[ChangeScene] ChangeScene Begin:" + sceneName);

        xClientProxy.Reset();

        // Runs before mNowSceneID and mMapDataSceneID are replaced, so it drops the cached config
        // of the scene being left.
        ClearSceneAllConfig();
        // Defaults to true so 3D loads do not wait on it; the 2D branch below sets it false until
        // Load2DComponentConfigComplete runs.
        mLoad2DSceneComponentConfigComplete = true;
        mLoadUnitySceneComplete = false;
        mLoadSceneConfigComplete = false;
        mDeserializeSceneConfigComplete = false;
        mLoadSceneBaseModelComplete = false;
        mLoadSceneObstacleComplete = false;
        mChangeSceneComplete = false;

        mDownloadingRes = false;
        mResDownloadFinish = false;

        // Keeps UpdateProcess polled and changingScenetimeDelayFlag raised until loadingEnd.
        mIsLoadingScene = true;

        //注册委托
        UpdateProcess = TerrainLoadProgressCallBack;
        this.TerrainLoadConfigCallBack = TerrainLoadConfigCallBack;
        NotifyProgressStage = NotifyProgress;
        NotifyTipsStage = NotifyTips;

        // mNowSceneID names the scene asset and keys the model, effect and prefab caches.
        // mMapDataSceneID keys SceneConfigFile and the obstacle data. The two can differ.
        mOldSceneID = mNowSceneID;
        mNowSceneID = sceneName;
        mMapDataSceneID = dataName;
        mPlayerPosition = new Vector3(playerPosition.x, playerPosition.y, playerPosition.z);

        if (NotifyProgressStage != null)
            NotifyProgressStage.Call<string>("ChangerScene");

        if (mIs2DMap)
        {
            // 2D loads also wait for the component config, which Load2DComponentConfigComplete
            // reports.
            mLoad2DSceneComponentConfigComplete = false;
            Singleton<Scene2DLoadManager>.Instance.ResetTileCache();
            Singleton<Scene2DLoadManager>.Instance.LoadUnityScene(mNowSceneID);
            Singleton<Scene2DLoadManager>.Instance.LoadSceneObstacleConfig(dataName, false);
        }
        else
        {
            if (NotifyTipsStage != null)
                NotifyTipsStage.Call<string>("terrain_init_config");

            // Each handler is assigned before its load starts. The config handler raises
            // mLoadSceneConfigComplete for step 1.
            Singleton<SceneLoadManager>.GetInstance().mOnSceneLoad = OnLoadSceneUnityComplete;
            Singleton<SceneLoadManager>.GetInstance().LoadSceneAsset(mNowSceneID);

            Singleton<SceneConfigLoadManager>.GetInstance().OnSceneConfigLoad = OnLoadSceneConfigComplete;
            Singleton<SceneConfigLoadManager>.GetInstance().LoadSceneConfig(mNowSceneID, mMapDataSceneID, false);

            Singleton<SceneModelLoadManager>.GetInstance().PrepareLoadSceneModel(mNowSceneID);
        }
    }

    public void ChangeSceneObstacle(string dataName)
    {
        QLog.Log("[key-path] [ChangeScene] Change Scene Obstacle From {0} To {1}, Time:{2}", mMapDataSceneID, dataName, Time.realtimeSinceStartup);

        // Reloads only when the data id differs, using ordinal comparison. The loaded data returns
        // through OnLoadSceneObstacleComplete, which parses it again into MapInstance.
        if (!mMapDataSceneID.Equals(dataName, StringComparison.Ordinal))
        {
            mMapDataSceneID = dataName;
            Singleton<SceneObstacleLoadManager>.GetInstance().OnSceneObstacleLoad = OnLoadSceneObstacleComplete;
            Singleton<SceneObstacleLoadManager>.GetInstance().LoadSceneObstacle(mNowSceneID, mMapDataSceneID);
        }
    }

    private void ChangeSceneSuccess()
    {
        // Once the scene is built, its deserialized config is dropped again, unless
        // mNeedCacheConfigFileSceneList keeps it.
        Singleton<Scene2DLoadManager>.GetInstance().TryClearSceneConfigCache();
        ClearSceneAllConfig();

        QLog.Log("KeyPath: TerrainHelper do UnloadUnusedAssets and GC");

        if (NotifyProgressStage != null)
            NotifyProgressStage.Call<string>("TerrainLoadSuccess");
        float endTime = Time.realtimeSinceStartup;
        // Restores the priority raised at the start of ChangeScene.
        SetApplicationBackgroundLoadingPriority(ThreadPriority.Normal);

        StatManager.PerformanceModule.Instance.ProccessMemMark("[ChangeScene]  ChangeScene End:" + mNowSceneID);
        QLog.Log("[key-path] Change Scene End. Change Scene {0},  Used Time:{1}, Used Memory:{2}, Time:{3}",
                     mNowSceneID, endTime - mLoadSceneBeginTime, XDevice.GetInstance().GetUsedMemory(), endTime);
    }

    #region 场景的加载/反序列化配置信息

    //清理配置信息
    private void ClearSceneAllConfig()
    {
        // On this device class, every cached entry for every scene is dropped, including
        // UISceneConfigFile. The other branch removes only the current scene's entries.
        if (XDevice.GetInstance().IsIos512M())
        {
            GetInstance().UISceneConfigFile.Clear();
            GetInstance().SceneConfigFile.Clear();
            Singleton<SceneModelLoadManager>.GetInstance().mSceneModelInfoProtoDic.Clear();
            Singleton<SceneModelLoadManager>.GetInstance().mSceneFbxMatInfoDic.Clear();
            Singleton<SceneEffectLoadManager>.GetInstance().SceneEffectInfoList.Clear();
            Singleton<ScenePrefabLoadManager>.GetInstance().ScenePrefabInfoDic.Clear();
        }
        else
        {
            // Scenes listed in mNeedCacheConfigFileSceneList keep their configs across changes.
            // The config file is keyed by the data id, and the other caches by the scene id.
            if (!mNeedCacheConfigFileSceneList.Contains(mNowSceneID))
            {
                if (GetInstance().SceneConfigFile.ContainsKey(mMapDataSceneID))
                {
                    GetInstance().SceneConfigFile.Remove(mMapDataSceneID);
                }

                if (Singleton<SceneModelLoadManager>.GetInstance().mSceneModelInfoProtoDic.ContainsKey(mNowSceneID))
                {
                    Singleton<SceneModelLoadManager>.GetInstance().mSceneModelInfoProtoDic.Remove(mNowSceneID);
                }

                if (Singleton<SceneModelLoadManager>.GetInstance().mSceneFbxMatInfoDic.ContainsKey(mNowSceneID))
                {
                    Singleton<SceneModelLoadManager>.GetInstance().mSceneFbxMatInfoDic.Remove(mNowSceneID);
                }

                if (Singleton<SceneEffectLoadManager>.GetInstance().SceneEffectInfoList.ContainsKey(mNowSceneID))
                {
                    Singleton<SceneEffectLoadManager>.GetInstance().SceneEffectInfoList.Remove(mNowSceneID);
                }

                if (Singleton<ScenePrefabLoadManager>.GetInstance().ScenePrefabInfoDic.ContainsKey(mNowSceneID))
                {
                    Singleton<ScenePrefabLoadManager>.GetInstance().ScenePrefabInfoDic.Remove(mNowSceneID);
                }
            }
        }
    }

    private void ClearSceneObstacleConfig()
    {
        if (XDevice.GetInstance().IsIos512M())
        {
            GetInstance().SceneConfigFile.Clear();
        }
        else
        {
            if (!mNeedCacheConfigFileSceneList.Contains(mNowSceneID))
            {
                if (GetInstance().SceneConfigFile.ContainsKey(mMapDataSceneID))
                {
                    GetInstance().SceneConfigFile.Remove(mMapDataSceneID);
                }
            }
        }
    }

    //创建场景模型根节点
    private void CleanSceneRoot()
    {
        // Destroys immediately rather than at the end of the frame, so the old roots are gone
        // before new ones with the same names are created.
        GameObject.DestroyImmediate(SceneRoot);
        GameObject.DestroyImmediate(SceneEffectRoot);
    }
    private void CreateSceneRoot()
    {
        CleanSceneRoot();

        // Both roots are named from the scene id. For scene "701", they are "701" and
        // "701_effect".
        SceneRoot = new GameObject(mNowSceneID);
        SceneRootTransform = SceneRoot.transform;

        SceneEffectRoot = new GameObject(mNowSceneID + "_effect");
        SceneEffectRootTransform = SceneEffectRoot.transform;

        //同一场景下的特效统一管理
        SceneEffectRootTransform.parent = SceneRootTransform;
    }

    [DoNotToLua]
    public void Load2DComponentConfigComplete()
    {
        // Completes the third condition of OnUpdate step 1 for 2D loads.
        mLoad2DSceneComponentConfigComplete = true;
    }

    private void DeserializeSceneAllConfig(string sceneID, string mapSceneID)
    {
        QLog.Log(string.Format("[key-path] [ChangeScene] 3.1 - Deserialize Scene All Config {0} {1} Begin, Time:{2}", sceneID, mapSceneID, Time.realtimeSinceStartup));

        // Runs on a coroutine host, so the work below continues over later frames.
        Util.StartCoroutineFunc(DeserializeSceneAllInfoCoroutine(sceneID, mapSceneID));
    }

    private IEnumerator DeserializeSceneAllInfoCoroutine(string sceneID, string mapSceneID)
    {
        // The loop runs at most once and serves as a block that any failure can leave with break.
        // A failed exit never raises mDeserializeSceneConfigComplete, so the load stops before
        // step 2.
        while (true)
        {
            if (NotifyTipsStage != null)
            {
                NotifyTipsStage.Call<string>("terrain_load_model");
            }

            // Reads the config by data id, but stores results in caches keyed by scene id. Entries
            // already cached are not deserialized again.
            if (!SceneConfigFile.ContainsKey(mapSceneID))
            {
                QLog.LogWarning("Error: [ChangeScene] 3.1.1 - Load scene config error!");
                break;
            }

            //加载场景模型信息
            if (!Singleton<SceneModelLoadManager>.GetInstance().mSceneModelInfoProtoDic.ContainsKey(sceneID))
            {
                // map_info is required. If it is missing, the coroutine stops without completing.
                TextAsset scene_info;
                if (SceneConfigFile[mapSceneID].map_config_dic.TryGetValue("map_info", out scene_info))
                {
                    QLog.Log(string.Format("[key-path] [ChangeScene] 3.1.1 - Deserialize map_info Begin, Time:{0}", Time.realtimeSinceStartup));

                    //protobuf
                    System.IO.MemoryStream switch_ms = new MemoryStream(scene_info.bytes);
                    List<SceneModelInfoProto> sceneModelInfo =
                    ProtoBuf.Serializer.Deserialize
                        <List<SceneModelInfoProto>>(switch_ms);
                    Singleton<SceneModelLoadManager>.GetInstance().mSceneModelInfoProtoDic[sceneID] = sceneModelInfo;
                    switch_ms.Dispose();

                    QLog.Log(string.Format("[key-path] [ChangeScene] 3.1.1 - Deserialize map_info End, Time:{0}", Time.realtimeSinceStartup));
                }
                else
                {
                    QLog.LogWarning("Error：no scene map_info data!!  sceneID: {0}", sceneID);
                    break;
                }

                // Yields one frame after the model-info deserialization, so the remaining steps do
                // not run in the same frame. This happens only when it was actually deserialized.
                yield return null;
            }

            //加载场景材质信息
            if (!Singleton<SceneModelLoadManager>.GetInstance().mSceneFbxMatInfoDic.ContainsKey(sceneID))
            {
                // map_fbx_mat_info is required as well; GetSceneModelAssetList reads the result.
                TextAsset mapFbxMatInfo;
                if (SceneConfigFile[mapSceneID].map_config_dic.TryGetValue("map_fbx_mat_info", out mapFbxMatInfo))
                {
                    QLog.Log(string.Format("[key-path] [ChangeScene] 3.1.2 - Deserialize map_fbx_mat_info Begin, Time:{0}", Time.realtimeSinceStartup));

                    //protobuf
                    System.IO.MemoryStream switch_ms = new MemoryStream(mapFbxMatInfo.bytes);
                    Dictionary<string, Dictionary<string, List<string>>> sceneFbxMatInfo =
                    ProtoBuf.Serializer.Deserialize
                        <Dictionary<string, Dictionary<string, List<string>>>>(switch_ms);
                    Singleton<SceneModelLoadManager>.GetInstance().mSceneFbxMatInfoDic[sceneID] = sceneFbxMatInfo;
                    switch_ms.Dispose();

                    QLog.Log(string.Format("[key-path] [ChangeScene] 3.1.2 - Deserialize map_fbx_mat_info End, Time:{0}", Time.realtimeSinceStartup));
                }
                else
                {
                    QLog.LogWarning("Error：no scene map_fbx_mat_info data!!  sceneID: {0}", sceneID);
                    break;
                }
            }

            //加载场景所需的特效配置
            TextAsset mapEffectInfo;
            // Effect info is optional: a missing key skips this step without failing.
            // SetCurrentEffectInfoList below still runs either way.
            if (!Singleton<SceneEffectLoadManager>.GetInstance().SceneEffectInfoList.ContainsKey(sceneID) && SceneConfigFile[mapSceneID].map_config_dic.TryGetValue("map_effect_info", out mapEffectInfo))
            {
                QLog.Log(string.Format("[key-path] [ChangeScene] 3.1.3 - Deserialize map_effect_info Begin, Time:{0}", Time.realtimeSinceStartup));

                //protobuf
                System.IO.MemoryStream ms = new MemoryStream(mapEffectInfo.bytes);
                List<PrefabTransformInfoProto> sceneEffectInfo =
                ProtoBuf.Serializer.Deserialize
                    <List<PrefabTransformInfoProto>>(ms);
                Singleton<SceneEffectLoadManager>.GetInstance().SceneEffectInfoList[sceneID] = sceneEffectInfo;
                ms.Dispose();

                QLog.Log(string.Format("[key-path] [ChangeScene] 3.1.3 - Deserialize map_effect_info End, Time:{0}", Time.realtimeSinceStartup));
            }
            Singleton<SceneEffectLoadManager>.GetInstance().SetCurrentEffectInfoList(sceneID);

            //加载场景所需的齿轮等配置
            TextAsset mapPrefabInfo;
            if (!Singleton<ScenePrefabLoadManager>.GetInstance().ScenePrefabInfoDic.ContainsKey(sceneID) && SceneConfigFile[mapSceneID].map_config_dic.TryGetValue("map_prefab_info", out mapPrefabInfo))
            {
                QLog.Log(string.Format("[key-path] [ChangeScene] 3.1.4 - Deserialize map_prefab_info Begin, Time:{0}", Time.realtimeSinceStartup));

                // Prefab info is JSON text parsed with LitJson, unlike the protobuf entries above;
                // it is optional in the same way.
                List<ScenePrefabInfo> scenePrefabInfo =
                     LitJson.JsonMapper.ToObject<List<ScenePrefabInfo>>(mapPrefabInfo.text);

                Singleton<ScenePrefabLoadManager>.GetInstance().ScenePrefabInfoDic[sceneID] = scenePrefabInfo;

                QLog.Log(string.Format("[key-path] [ChangeScene] 3.1.4 - Deserialize map_prefab_info End, Time:{0}", Time.realtimeSinceStartup));
            }
            Singleton<ScenePrefabLoadManager>.GetInstance().SetCurrentScenePrefabInfo(sceneID);

            if (NotifyProgressStage != null)
                NotifyProgressStage.Call<string, int>("OnLoadSceneAllConfigComplete", 0);

            QLog.Log(string.Format("[key-path] [ChangeScene] 3.1 - Deserialize Scene All Config End, Time:{0}", Time.realtimeSinceStartup));
            // Raising this flag lets the next OnUpdate run step 2.
            mDeserializeSceneConfigComplete = true;

            break;
        }
    }
    #endregion

    #region 场景阻挡信息的加载/读取

    /// <summary>
    /// Parses map_data from the current data id's config into MapInstance and raises
    /// mLoadSceneObstacleComplete for step 5. If the config or key is missing, it logs and leaves
    /// that flag unset.
    /// </summary>
    private void LoadSceneObstacleInfo()
    {
        if (!SceneConfigFile.ContainsKey(mMapDataSceneID))
        {
            QLog.Log("Error: [ChangeScene] 6 - Load Scene Obstacle Info Error, Time:{0}", Time.realtimeSinceStartup);
            return;
        }

        TextAsset mapData;
        if (SceneConfigFile[mMapDataSceneID].map_config_dic.TryGetValue("map_data", out mapData))
        {
            //解析地形
            ParseObstacleInfo(mapData.bytes);

            mLoadSceneObstacleComplete = true;
            if (NotifyProgressStage != null)
                NotifyProgressStage.Call<string>("LoadMapComplete");

            QLog.Log("[key-path] [ChangeScene] 6 - Load Scene Obstacle Info End, Time:{0}", Time.realtimeSinceStartup);

            StatManager.PerformanceModule.Instance.ProccessMemMark("[ChangeScene]  Parse Scene ObstacleInfo end: ");
        }
        else
        {
            //没有阻挡信息
            QLog.LogWarning("Error : no scene map_data data!!");
            return;
        }
    }

    private void ParseObstacleInfo(byte[] obstacleInfo)
    {
        // A fresh loader per parse, so GetTerrainLoader afterwards returns the data of the latest
        // map.
        mTerrainLoader = new TerrainLoader();
        mTerrainLoader.loadMapFile(obstacleInfo);

        // All three MapInstance calls take the same mask width and height from the loader.
        Singleton<MapInstance>.GetInstance().CreateZoneInfo(mTerrainLoader.m_v, mTerrainLoader.mask_width, mTerrainLoader.mask_height);
        Singleton<MapInstance>.GetInstance().AllocNewArray(mTerrainLoader.mask_width, mTerrainLoader.mask_height);
        Singleton<MapInstance>.GetInstance().CreateAreaNoInfo(mTerrainLoader.m_area_no, mTerrainLoader.mask_width, mTerrainLoader.mask_height);
    }
    #endregion

    #region 各种回调函数

    /// <summary>
    /// Reports progress only; this handler changes no flag.
    /// </summary>
    public void OnLoadSceneUnityComplete()
    {
        if (NotifyProgressStage != null)
            NotifyProgressStage.Call<string, int>("OnLoadSceneUnityComplete", 0);
    }

    [DoNotToLua]
    public void OnLoadSceneConfigComplete()
    {
        if (NotifyProgressStage != null)
            NotifyProgressStage.Call<string, int>("OnLoadSceneConfigComplete", 0);
        
        // One of the three conditions for step 1 of OnUpdate.
        mLoadSceneConfigComplete = true;
    }

    [DoNotToLua]
    public void OnLoadSceneObstacleComplete()
    {
        // Also reached after ChangeSceneObstacle swaps mMapDataSceneID, so the new data id's
        // map_data is parsed.
        LoadSceneObstacleInfo();
    }

    private void LoadSceneBaseModelComplete()
    {
        if (NotifyTipsStage != null)
            NotifyTipsStage.Call<string>("terrain_init_map");

        if (NotifyProgressStage != null)
            NotifyProgressStage.Call<string>("LoadSceneModelComplete");

        // Half of step 5's condition; the other half comes from LoadSceneObstacleInfo.
        mLoadSceneBaseModelComplete = true;
    }

    private void LoadSceneAuxModelComplete()
    {
        // Runs after LoadSceneAuxModel finishes, which happens only after ChangeSceneSuccess.
        xClientProxy.DoUnloadUnusedAssets(false);
    }

    private void HandleLoadConfigCallBack()
    {
        // One-shot. The function is disposed and set to null, so a later step 2 without a new
        // ChangeScene calls nothing.
        if (TerrainLoadConfigCallBack != null)
        {
            TerrainLoadConfigCallBack.Call();
            TerrainLoadConfigCallBack.Dispose();
            TerrainLoadConfigCallBack = null;
        }
    }
    #endregion

    #region UI 场景 读取
    /// <summary>
    /// Sets the static now_uiscene_name that OnLoadUISceneConfigComplete reads, then loads the UI
    /// scene config through the same config manager with its last flag set true.
    /// </summary>
    public void LoadUIScene(string uiscene_name, LuaFunction loadUISceneSuccessCall)
    {
        UISceneLoadCallBack = loadUISceneSuccessCall;
        UISceneLoadManager.now_uiscene_name = uiscene_name;

        Singleton<SceneConfigLoadManager>.GetInstance().LoadSceneConfig(UISceneLoadManager.now_uiscene_name, UISceneLoadManager.now_uiscene_name, true);
        Singleton<SceneConfigLoadManager>.GetInstance().OnUISceneConfigLoad = OnLoadUISceneConfigComplete;
    }
    #endregion

    #region 2D背景
    public void LoadTerrainTile(int w, int h)
    {
        Singleton<Scene2DLoadManager>.Instance.LoadTerrainTile(w, h);
    }

    public void UnloadTerrainTile(int w, int h)
    {
        Singleton<Scene2DLoadManager>.Instance.UnloadTerrainTile(w, h);
    }

    public void UnloadPreScene()
    {
        Singleton<Scene2DLoadManager>.Instance.UnloadPreScene();
    }

    public void LoadComponentAsync()
    {
        Singleton<Scene2DLoadManager>.Instance.LoadComponentAsync();
    }

    public GameObject CreateBackgroundObj(string name, bool isDynamic = false)
    {
        return Singleton<Scene2DLoadManager>.Instance.CreateBackgroundObj(name, isDynamic);
    }

    public void SetBackgroundAlpha(string name, float value)
    {
        Singleton<Scene2DLoadManager>.Instance.SetBackgroundAlpha(name, value);
    }

    public void SetBackgroundSpeed(string name, float xSpeed, float ySpeed)
    {
        Singleton<Scene2DLoadManager>.Instance.SetBackgroundSpeed(name, xSpeed, ySpeed);
    }

    public void SetBackgroundImage(GameObject go, string backgroundID, int width, int height)
    {
        Singleton<Scene2DLoadManager>.Instance.SetBackgroundImage(go, backgroundID, width, height);
    }

    public void RemoveBackgroundObj(GameObject go)
    {
        Singleton<Scene2DLoadManager>.Instance.RemoveBackgroundObj(go);
    }

    public void ObjShowForSeconds(GameObject obj, float seconds)
    {
        Singleton<Scene2DLoadManager>.Instance.ObjShowForSeconds(obj,seconds);
    }

    public GameObject CreateMinimapGround(float width, float height, string assetsPath, string mapName, LuaFunction completeCallback)
    {
        return Singleton<Scene2DLoadManager>.Instance.CreateMinimapGround(width, height, assetsPath, mapName, completeCallback);
    }

    public void SetTileSize(int tile_size)
    {
        Scene2DLoadManager.SetTileSize(tile_size);
    }
    #endregion

    private void OnLoadUISceneConfigComplete()
    {
        // Needs both map_info and map_fbx_mat_info. If either is missing, it returns early, the UI
        // scene is not loaded, and the Lua callback is never called.
        if (!UISceneConfigFile.ContainsKey(UISceneLoadManager.now_uiscene_name))
        {
            QLog.LogWarning("Error: [key-path] [ui_scene] Load ui scene error ! {0}", UISceneLoadManager.now_uiscene_name);
            return;
        }

        TextAsset mapData;

        //加载场景模型信息
        if (UISceneConfigFile[UISceneLoadManager.now_uiscene_name].map_config_dic.TryGetValue("map_info", out mapData))
        {
            //protobuf
            System.IO.MemoryStream uimapdata_ms = new MemoryStream(mapData.bytes);

            List<SceneModelInfoProto> sceneModelInfo =
            ProtoBuf.Serializer.Deserialize
                <List<SceneModelInfoProto>>(uimapdata_ms);

            Singleton<UISceneLoadManager>.GetInstance().UISceneModelInfoList = sceneModelInfo;
            uimapdata_ms.Dispose();
        }
        else
        {
            QLog.LogWarning("no uiscene map_info data!!  uisceneID: {0}", UISceneLoadManager.now_uiscene_name);
            return;
        }

        //加载场景材质信息
        TextAsset mapMatInfo;
        if (UISceneConfigFile[UISceneLoadManager.now_uiscene_name].map_config_dic.TryGetValue("map_fbx_mat_info", out mapMatInfo))
        {
            //protobuf
            System.IO.MemoryStream mapmat_ms = new MemoryStream(mapMatInfo.bytes);

            Dictionary<string, Dictionary<string, List<string>>> sceneFbxMatInfo =
            ProtoBuf.Serializer.Deserialize
                <Dictionary<string, Dictionary<string, List<string>>>>(mapmat_ms);

            Singleton<UISceneLoadManager>.GetInstance().UISceneFbxMatInfo = sceneFbxMatInfo;
            mapmat_ms.Dispose();
        }
        else
        {
            QLog.LogWarning("no uiscene map_fbx_mat_info data!!  uisceneID: {0}", UISceneLoadManager.now_uiscene_name);
            return;
        }

        // The model-load completion handler is assigned here; when it fires, OnLoadUISceneComplete
        // calls the Lua callback.
        Singleton<UISceneLoadManager>.GetInstance().LoadUIScene();
        Singleton<UISceneLoadManager>.GetInstance().OnUISceneModelLoad = OnLoadUISceneComplete;
    }

    private void OnLoadUISceneComplete()
    {
        // One-shot, like HandleLoadConfigCallBack: the function is called, disposed and set to
        // null.
        if (UISceneLoadCallBack != null)
        {
            UISceneLoadCallBack.Call();
            UISceneLoadCallBack.Dispose();
            UISceneLoadCallBack = null;
        }
    }

    private bool mLoad2DSceneComponentConfigComplete = true;
    /// <summary>
    /// Scene ids whose config stays cached across scene changes; SetNeedCacheConfigFileSceneList
    /// replaces the whole list.
    /// </summary>
    private List<string> mNeedCacheConfigFileSceneList = new List<string>();

    #region 检查/下载优先级资源
    /// <summary>
    /// Queues a normalized asset path for the next DownloadSceneRes, skipping duplicates.
    /// DownloadSceneRes clears the list once it has been checked.
    /// </summary>
    public void AddSceneResInfo(string res_name)
    {
        string normalized_name = Util.NormalizePath(Util.GetAssetPath(res_name));
        if (!mTmpResEnsureList.Contains(normalized_name))
        {
            mTmpResEnsureList.Add(normalized_name);
        }
    }

    /// <summary>
    /// The first priority set for a path is kept; later calls for the same path are ignored. The
    /// dictionary goes with every SetResLevel download.
    /// </summary>
    public void SetSceneResPriority(string res_name, int priority)
    {
        string normalized_name = Util.NormalizePath(Util.GetAssetPath(res_name));
        if (!mSceneResPriorityDict.ContainsKey(normalized_name))
        {
            mSceneResPriorityDict.Add(normalized_name, priority);
        }
    }

    /// <summary>
    /// Forwards to DownloadSceneRes.
    /// </summary>
    public void DownloadSceneResEx(LuaFunction callback, bool isDownloadRes)
    {
        DownloadSceneRes(callback);
    }

    public int GetResLocalLevel()
    {
        return ClientInfo.ResLocalLevel;
    }

    /// <summary>
    /// A DownloadingLevel of 0 means not yet initialized, so it starts from the remote level.
    /// Example: with DownloadingLevel 0 and a remote level of 2, asking for 3 starts a 2→3 download
    /// and sets DownloadingLevel to 3. Asking for 3 again then returns at once with (2, 1).
    /// </summary>
    public void SetResLevel(int level, LuaFunction luacallback)
    {
        if (DownloadingLevel==0)
        {
             DownloadingLevel=ClientInfo.ResRemoteLevel;
        }
        // A level at or below the one already downloading or downloaded gets an immediate success
        // callback and starts no new download.
        if (level <= DownloadingLevel)
        {
            if (luacallback != null)
            {
                luacallback.Call<int, int>(ClientInfo.ResRemoteLevel, 1);
                luacallback.Dispose();
                luacallback = null;
            }
            QLog.Log("[KeyPath] TerrainHelper SetResLevel DownloadingLevel:{0}, ResRemoteLevel:{1}, level:{2}, return",DownloadingLevel,ClientInfo.ResRemoteLevel,level);
            return;
        }
        // A null callback leaves any earlier pending ResLevelCallBack in place.
        if (luacallback != null)
            ResLevelCallBack = luacallback;
 
        QLog.Log("[KeyPath] TerrainHelper SetResLevel DownloadingLevel:{0}, ResRemoteLevel:{1} level:{2} luacallback:{3} time:{4}",DownloadingLevel,ClientInfo.ResRemoteLevel,level,luacallback!=null,Time.realtimeSinceStartup);
        Singleton<ResService>.Instance.StartDownLoadResBack(DownloadingLevel, level, mSceneResPriorityDict, DownloadLevelCompleted);
        // Raised as soon as the download starts, not when it ends, so repeated requests for the
        // same level return early.
        DownloadingLevel=level;
        QLog.Log("[keypath] TerrainHelper LevelDownloadCheck done, time:{0}", Time.realtimeSinceStartup  );
    }
    private void DownloadLevelCompleted(DownloadResult result, string[] file_list = null)
    {
        if (result == DownloadResult.SUCCESS)
        {
            // Takes DownloadingLevel as it stands when the result arrives, which is the most
            // recently requested level.
            ClientInfo.ResLocalLevel = DownloadingLevel;
            ClientInfo.ResRemoteLevel= DownloadingLevel;
			QLog.Log("KeyPath: Download Level Resource Completed complete !!! luacallback:{0}",ResLevelCallBack!=null);
            
        }
        else
        {
            QLog.Log("KeyPath: Download Level Resource failed !!!");
        }
        if (ResLevelCallBack!=null)
        {
            // The Lua callback gets the remote level and 1 for success or 0 for failure.
            ResLevelCallBack.Call<int, int>(ClientInfo.ResRemoteLevel, result == DownloadResult.SUCCESS ? 1 : 0);
            ResLevelCallBack.Dispose();
            ResLevelCallBack = null;
        }
    }
    /// <summary>
    /// Normalizes through CommonProxy.GetAssetPath rather than Util.GetAssetPath; returns without
    /// adding when the list is null.
    /// </summary>
    public void AddPriorResInfo(string res_name)
    {
        string normalized_name = Util.NormalizePath(CommonProxy.GetAssetPath(res_name));

        if (mSilenceDownloadList == null)
            return;

        if (!mSilenceDownloadList.Contains(normalized_name))
        {
            mSilenceDownloadList.Add(normalized_name);
        }
    }

    /// <summary>
    /// Counts the result of each queued scene file. Only successful files add their size to the
    /// progress total. When every file has reported, it completes with success only if none failed.
    /// Example: 4 files with 3 successes and 1 failure call DownloadSceneResComplete(false) on the
    /// fourth result.
    /// </summary>
    private void SceneResDownloadDelegate(DownResInfo info)
    {
        if (info.Result == DownloadResult.SUCCESS)
        {
            mSceneResSuccNum++;
            mSceneResDownloadSize += info.Size;
            QLog.LogDebug("PriorResDownloadDelegate success:{0} {1}", info.Path, mSceneResSuccNum);
        }
        else
        {
            mSceneResFailNum++;
            QLog.LogDebug("PriorResDownloadDelegate Failed:{0} {1}", info.Path, mSceneResFailNum);
        }

        if (mSceneResSuccNum + mSceneResFailNum >= mSceneResNum)
        {
            bool success = true;
            if (mSceneResFailNum > 0)
                success = false;

            DownloadSceneResComplete(success);
        }
    }

    /// <summary>
    /// Decides whether scene files must be fetched before the scene is built. Every path ends in
    /// DownloadSceneResComplete, either at once or after the last queued file reports.
    /// </summary>
    public void DownloadSceneRes(LuaFunction callback)
    {
        if (NotifyTipsStage != null)
        {
            NotifyTipsStage.Call<string>("terrain_check_res");
        }
        
        if (NotifyProgressStage != null)
        {
            NotifyProgressStage.Call<string>("DownloadSceneRes");
        }

        TerrainDownLoadCallback = callback;

        // Downloading is skipped, and completion is immediate, when scene downloading is off or
        // the local level is 9999.
        if (ClientInfo.bSceneResDownload)
        {
            if (ClientInfo.ResLocalLevel!=9999)
            {
                mLocalResEnsureList.Clear();
                // Fills mLocalResEnsureList with the files still needed and returns their total
                // size; the pending request list is then cleared.
                int total_size = Singleton<ResService>.Instance.BatchEnsureFileList(mTmpResEnsureList.ToArray(), ref mLocalResEnsureList);
                mTmpResEnsureList.Clear();

                QLog.Log("DownloadSceneRes size:{0} num:{1}", total_size, mLocalResEnsureList.Count);
                if (total_size == 0)
                {
                    DownloadSceneResComplete(true);
                }
                else
                {
                    if (NotifyTipsStage != null)
                    {
                        NotifyTipsStage.Call<string>("terrain_download_res");
                    }

                    // The general download queue is paused so the necessary-priority scene files
                    // go first. DownloadSceneResComplete resumes it.
                    Singleton<DownloadManager>.Instance.Pause();
                    mDownloadingRes = true;

                    // The counters are reset before any file is queued, so results from an earlier
                    // download cannot be counted in this one.
                    mSceneResNum = mLocalResEnsureList.Count;
                    mSceneResSuccNum = 0;
                    mSceneResFailNum = 0;
                    mSceneResSize = total_size;
                    mSceneResDownloadSize = 0;
                    for (int i = 0; i < mLocalResEnsureList.Count; i++)
                    {
                        string file_name = mLocalResEnsureList[i];
                        Singleton<ResService>.Instance.CreateNewLoadQuest(file_name, AssetPRI.DownloadPRI_Necessary, SceneResDownloadDelegate);
                    }
                }
            }
            else
            {
                DownloadSceneResComplete(true);
            }
        }
        else
        {
            DownloadSceneResComplete(true);
        }
    }

    private IEnumerator ResourceCheck(string[] table)
    {
        DiffFileList outResList = new DiffFileList();
        int fps = Application.targetFrameRate;
        if (0 >= fps)
            fps = 30;
        float stepTime = 1.0f / fps;
        foreach (string res in table)
        {
            string _tipsConfig = "正在检查资源";
            ClientInfo.ReadLoadingModuleString("resource_check", ref _tipsConfig);
            if (Singleton<ResService>.GetInstance().CheckIsNeedUpdate(res))
            {
                DataInfo data = new DataInfo();
                string tmpStr = res;
                data.md5 = Singleton<ResService>.Instance.GetRemoteResMd5(tmpStr);
                data.priority = 0;
                data.version = Singleton<ResService>.Instance.GetRemoteResVersion(tmpStr);

                outResList.list.Add(res, data);
                outResList.size += Singleton<ResService>.Instance.GetRemoteResSize(res);
            }
            
            if(Time.deltaTime > stepTime)
                yield return null;
        }

        if (outResList.list.Count > 0)
        {
            Singleton<DownloadManager>.Instance.AddBatchDownload(outResList, DownloadCompleted, FileType.NormalFile);

            if (NotifyTipsStage != null)
            {
                NotifyTipsStage.Call<string>("terrain_download_res");
            }
        }
        else //没有资源需要下载
        {
            Singleton<ResService>.Instance.remainFileList = null;
            checkType = ResCheckType.None;
            DownloadSceneResComplete(true);
        }
		QLog.Log("[keypath] ResourceCheck end");
    }

    private void DownloadCompleted(DownloadResult result, string[] file_list = null)
    {
        if (result == DownloadResult.SUCCESS)
        {
            QLog.Log("DownloadCompleted succ !!!");
            DownloadSceneResComplete(true);
        }
        else
        {
            QLog.Log("DownloadCompleted fail !!!");
            if (NotifyTipsStage != null)
            {
                NotifyTipsStage.Call<string>("DownLoadError");
            }
            DownloadSceneResComplete(false);
        }
        checkType = ResCheckType.None;
    }

    private void DownloadSceneResComplete(bool result)
    {
        // Resume matches the Pause above, but it also runs on the paths that never paused.
        QLog.Log("DownloadSceneResComplete {0}", result);

        //添加的优先资源无论成功失败都重置
        Singleton<DownloadManager>.Instance.Resume();

        // Only success raises mResDownloadFinish. After a failure, progress reporting stops and
        // the tips report the failure, but the scene build in OnUpdate never starts.
        if (result)
        {
            if (NotifyTipsStage != null)
            {
                NotifyTipsStage.Call<string>("scene_loading_finish");
            }

            if (NotifyProgressStage != null)
            {
                NotifyProgressStage.Call<string>("DownloadSceneResComplete");
            }

            mResDownloadFinish = true;
            mDownloadingRes = false;         
        }
        else
        {
            mDownloadingRes = false;         

            if (NotifyTipsStage != null)
            {
                NotifyTipsStage.Call<string>("terrain_download_failed");
            }
        }
    }
    #endregion

    /// <summary>
    /// Closes a load: it ends progress polling, calls the download callback with true, and disposes
    /// every stage callback. It also stamps the time that keeps changingScenetimeDelayFlag up for
    /// about 10 more seconds.
    /// </summary>
    public void loadingEnd()
    {
        mIsLoadingScene = false;

        if (TerrainDownLoadCallback != null)
        {
            mDownloadingRes = false;

            TerrainDownLoadCallback.Call<bool>(true);
            TerrainDownLoadCallback.Dispose();
            TerrainDownLoadCallback = null;
        }

        if (UpdateProcess != null)
        {
            UpdateProcess.Dispose();
            UpdateProcess = null;
        }

        if (NotifyProgressStage != null)
        {
            NotifyProgressStage.Dispose();
            NotifyProgressStage = null;
        }

        if (NotifyTipsStage != null)
        {
            NotifyTipsStage.Dispose();
            NotifyTipsStage = null;
        }

        // The cast drops the fraction. Ending at 123.7 s stores 123, so the delay flag holds until
        // realtime reaches 133, about 9.3 s later.
        mSceneLoadCompleteTimeTag = (ulong)Time.realtimeSinceStartup;
    }

    public bool GetChangingScenetimeDelayFlag()
    {
        return changingScenetimeDelayFlag;
    }

    #region 场景资源的名称获取接口
    //获取场景配置地图
    public string GetSceneFileBundle(string scene_id)
    {
        // Reuses the shared CommonConst.StringBuffer: setting Length to 0 clears what earlier
        // calls left, and ToString returns a separate string. For scene "701" the result is
        // "map/scene/701.unity3d".
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("map/scene/{0}.unity3d", scene_id);

        return CommonConst.StringBuffer.ToString();
    }

    public string GetSceneFilePrefabBundle(string scene_id)
    {
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("map/scene/{0}_prefab.unity3d", scene_id);

        return CommonConst.StringBuffer.ToString();
    }

    //获取场景碰撞数据
    public string GetSceneDataFileBundle(string scene_id)
    {
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("map/data/{0}Data.unity3d", scene_id);

        return CommonConst.StringBuffer.ToString();
    }

    //获取场景当前光照文件
    public string GetLightMapFileBundle(string scene_id)
    {
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("map/scene/{0}Lightmap.unity3d", scene_id);

        return CommonConst.StringBuffer.ToString();
    }

    //获取场景所需模型
    public string GetSceneModelAssetFileBundle(string asset, string type)
    {
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("components/{0}_{1}.unity3d", asset, type);

        return CommonConst.StringBuffer.ToString();
    }

    /// <summary>
    /// Builds one bundle path for each asset in the cached material info. The outer key is ignored,
    /// and the inner key becomes the type suffix. It returns an empty array when the scene has no
    /// entry.
    /// </summary>
    public string[] GetSceneModelAssetList(string scene_id)
    {
        Dictionary<string, Dictionary<string, List<string>>> sceneFbxMatInfoDic;
        if (Singleton<SceneModelLoadManager>.GetInstance().mSceneFbxMatInfoDic.TryGetValue(scene_id, out sceneFbxMatInfoDic) && sceneFbxMatInfoDic != null)
        {
            //所需资源1.fbx,2.mat,3.texture
            List<string> fbx_mat_list = new List<string>();

            foreach (var fbxMatInfoKVP in sceneFbxMatInfoDic)
            {
                foreach (var value in fbxMatInfoKVP.Value)
                {
                    List<string> assets = value.Value;

                    if (assets != null && assets.Count > 0)
                    {
                        for (int j = 0; j < assets.Count; j++)
                        {
                            // Example: inner key "k" with assets "a" and "b" yields
                            // "components/a_k.unity3d" and "components/b_k.unity3d"; no duplicates
                            // are removed.
                            string asset = GetSceneModelAssetFileBundle(assets[j], value.Key);

                            fbx_mat_list.Add(asset);
                        }
                    }
                }
            }

            return fbx_mat_list.ToArray();
        }

        return new string[0];
    }

    //获取场景所需特效
    public string[] GetSceneEffectFileBundle(string scene_id)
    {
        // Reads the effect list that the deserialize coroutine cached for the scene and maps each
        // name to "effect/SceneEffect/{name}.prefab.unity3d". It returns an empty array when the
        // scene has no entry or a null one.
        List<PrefabTransformInfoProto> sceneEffectInfoList;
        if (Singleton<SceneEffectLoadManager>.GetInstance().SceneEffectInfoList.TryGetValue(scene_id, out sceneEffectInfoList) && sceneEffectInfoList != null)
        {
            //所需资源1.fx,2.texture
            List<string> fx_texture_list = new List<string>();

            for (int i = 0; i < sceneEffectInfoList.Count; i++)
            {
                //filter same ones
                string effect_name = sceneEffectInfoList[i].name;
                if (!fx_texture_list.Contains(effect_name))
                {
                    CommonConst.StringBuffer.Length = 0;
                    //fx.unity3d/prefab.unity3d
                    CommonConst.StringBuffer.AppendFormat("effect/SceneEffect/{0}.prefab.unity3d", effect_name);

                    fx_texture_list.Add(CommonConst.StringBuffer.ToString());
                }
            }

            return fx_texture_list.ToArray();
        }

        return new string[0];
    }

    //获取场景所需齿轮
    public string[] GetSceneGearFileBundle(string scene_id)
    {
        // Prefab info is cached only when map_prefab_info was present, so scenes without it yield
        // an empty array.
        if (!Singleton<ScenePrefabLoadManager>.GetInstance().ScenePrefabInfoDic.ContainsKey(scene_id))
            return new string[0];

        List<ScenePrefabInfo> scenePrefabInfoList = Singleton<ScenePrefabLoadManager>.GetInstance().ScenePrefabInfoDic[scene_id];

        //所需资源1.prefab,2.gear
        List<string> prefab_gear_list = new List<string>();

        for (int i = 0; i < scenePrefabInfoList.Count; i++)
        {
            //filter same ones
            if (!prefab_gear_list.Contains(scenePrefabInfoList[i].prefabName))
            {
                // Each prefab name maps to "map/model/gear/{name}.unity3d".
                CommonConst.StringBuffer.Length = 0;
                //map/model/gear/QJGCHDM004.unity3d
                CommonConst.StringBuffer.AppendFormat("map/model/gear/{0}.unity3d", scenePrefabInfoList[i].prefabName);

                prefab_gear_list.Add(CommonConst.StringBuffer.ToString());
            }
        }

        return prefab_gear_list.ToArray();
    }
    #endregion

    #region 特殊场景处理方式
    [DoNotToLua]
    public List<string> GetNeedCacheConfigFileSceneList()
    {
        return mNeedCacheConfigFileSceneList;
    }

    [DoNotToLua]
    public Dictionary<string, ConfigData> SceneConfigFile = new Dictionary<string, ConfigData>();
    [DoNotToLua]
    public Dictionary<string, ConfigData> UISceneConfigFile = new Dictionary<string, ConfigData>();
    #endregion

    [DoNotToLua]
    public string GetCurrentSceneId()
    {
        return mNowSceneID;
    }

    [DoNotToLua]
    public TerrainLoader GetTerrainLoader()
    {
        return mTerrainLoader;
    }

    /// <summary>
    /// Replaces the list with a copy of the array; the change takes effect the next time
    /// ClearSceneAllConfig runs.
    /// </summary>
    public void SetNeedCacheConfigFileSceneList(string[] sceneList)
    {
        mNeedCacheConfigFileSceneList = new List<string>(sceneList);
    }

    /// <summary>
    /// Casts a line straight down from y 500 to y -500 at (x, z), testing only the terrain layer,
    /// and returns the height of the hit point.
    /// </summary>
    public float GetNowPosHeight(float x, float z)
    {
        mUpPoint.Set(x, 500f, z);
        mDownPoint.Set(x, -500f, z);

        RaycastHit hitInfo;
        if (Physics.Linecast(mUpPoint, mDownPoint, out hitInfo, 1 << CommonConst.TerrainLayer))
        {
            return hitInfo.point.y;
        }
        else
        {
            // Returned when nothing on the terrain layer lies between y 500 and y -500.
            return -1;
        }
    }

    //设置后台线程优先级
    [DoNotToLua]
    public static void SetApplicationBackgroundLoadingPriority(ThreadPriority value)
    {
        // Sets Unity's priority for background asset loading threads for the whole application.
        Application.backgroundLoadingPriority = value;
    }

    //正在切换场景标志
    [DoNotToLua]
    public static bool changingScenetimeDelayFlag = false;

    private float mLoadSceneBeginTime = 0;                                          //加载场景开始时间
    /// <summary>
    /// Whole seconds from loadingEnd; OnUpdate compares against it for the post-load delay window.
    /// </summary>
    private ulong mSceneLoadCompleteTimeTag = 0;                                    //场景加载完成标签
    private bool mIsLoadingScene = false;                                           //正在加载场景

    [DoNotToLua]
    public bool checkUIResource = false;
    [DoNotToLua]
    public int DownloadingLevel = 0;


    /// <summary>
    /// Each id starts as "701" until the first ChangeScene.
    /// </summary>
    private string mNowSceneID = "701";                                             //当前场景ID
    private string mOldSceneID = "701";                                             //旧场景ID
    private string mMapDataSceneID = "701";                                         //地图数据文件的场景ID

    #region Scene Gameobject Cache
    /// <summary>
    /// Rebuilt by CreateSceneRoot on every 3D load; the effect root is parented under it.
    /// </summary>
    public GameObject SceneRoot;
    public Transform SceneRootTransform;

    public GameObject SceneEffectRoot;
    public Transform SceneEffectRootTransform;
    #endregion

    private bool mIs2DMap = false;                                          //是否为2D场景

    public ResCheckType checkType = ResCheckType.None;

    /// <summary>
    /// Set by DownloadSceneRes and updated by SceneResDownloadDelegate; the two sizes feed the
    /// progress calculation in OnUpdate.
    /// </summary>
    private int mSceneResNum;//开始下载的资源数量
    private int mSceneResSuccNum;//当前已下载的资源数量
    private int mSceneResFailNum;//当前已失败的资源数量
    private int mSceneResSize = 0;//本次下载总量
    private int mSceneResDownloadSize = 0;//本次已下载总量
    /// <summary>
    /// Requests from AddSceneResInfo wait here until the next DownloadSceneRes, which turns them
    /// into mLocalResEnsureList.
    /// </summary>
    private List<string> mTmpResEnsureList = new List<string>();
    private List<string> mLocalResEnsureList = new List<string>();

    private Dictionary<string, int> mSceneResPriorityDict = new Dictionary<string, int>();
    private List<string> mSilenceDownloadList = new List<string>();

    /// <summary>
    /// Values start at 1, not 0.
    /// </summary>
    public enum ResCheckType : int
    {
        None = 1,
        CheckUI = 2,
        CheckAll = 3
    }
}
