/*
 * Drives client startup and the per-frame loop. Awake registers the static instance, fills the
 * CommonProxy delegates and brings up config, logging, UI and the loading panel. Update then
 * spreads the remaining startup over its first three unpaused frames before it ticks Lua and the
 * managers every frame. Reload is a coroutine that reloads config and Lua packs, runs main.lua,
 * and then either starts Lua once shaders are ready or resumes a reconnect. Static flags and
 * timestamps, shared by UnloadUnusedAssets, CheckUnloadUnusedAssets and the GC helpers, defer
 * asset unloading to fixed intervals or to memory warnings.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using CustomFlat;
using LuaInterface;
using UI;

using MEC;

public class xClientProxy : MonoBehaviour
{
    private static xClientProxy instance = null;
    public static bool IsReConnect=false;
    public static bool m_upload_csharp_error = false;
    public static bool mGetMemWarning = false;

    /// <summary>
    /// Seconds of real time between checks in CheckUnloadUnusedAssets; SetGCDelayTime only accepts
    /// values that keep or raise it.
    /// </summary>
    public static double mGCDelayTime = 3600;
    /// <summary>
    /// Sum of the weights passed to UnloadUnusedAssets since the last unload.
    /// CheckUnloadUnusedAssets only logs it and decides on mNeedUnloadUnusedAssets alone.
    /// </summary>
    private static int mNeedUnloadUnusedAssetsWeight = 0; // 内存下降权重
    public static int mNeedUnloadUnusedAssetsThreshold = 100000; // 内存下降触发阈值
    private static bool mNeedUnloadUnusedAssets = false;  // 内存下降
    /// <summary>
    /// Static, so main.lua runs at most once per process, even across Reload calls.
    /// </summary>
    private static bool mLoadMainLua = false;
    /// <summary>
    /// realtimeSinceStartup of the last unload, reset or interval check; this is the start of the
    /// current interval.
    /// </summary>
    private static float mLastGcTime = 0;

    private bool mBInit = false;
    public static bool mPaused = false;			//游戏暂停
    /// <summary>
    /// Counts frames until initialization finishes; paused frames return before this counter is
    /// touched.
    /// </summary>
    private int mFrameCount = 0;	//第一帧不启动游戏

    /// <summary>
    /// Sets instance first because StartCoroutineFunc and StopCoroutineFunc go through it.
    /// SetDelegate runs next so the CommonProxy slots are filled before the other systems are
    /// initialized.
    /// </summary>
    void Awake()
    {
        instance = this;
        IsReConnect=false;   

        Util.Initpath();
        SetDelegate();

		AssetBundleConfig.Init ();
        
        //log等级开关，OpenLog(0)是关闭log打印
        QLog.OpenLog(5);
		HardWareQuality.Init ();
		ShaderManager.GetInstance().Init();
        UIResManager.Instance.Init();
        UIManager.Instance.Init();

        Setting();

		Singleton<ResService>.GetInstance().Reset();

		// Opening the panel here lets the first Update frame draw it before the slow
		// initialization steps run.
		UILoadPanel.Instance.OpenView();

		if (UnityEngine.Debug.isDebugBuild)
		{
			QLog.Log ("Awake log : dll is debug model.......");
		}

        Screen.orientation = ScreenOrientation.Portrait;
	}

	/// <summary>
	/// Runs on the second update frame. DontDestroyOnLoad keeps this object, and with it the update
	/// loop, across scene loads.
	/// </summary>
	void FirstInit()
	{
        Singleton<LuaLoader>.Instance.Init();

		QLog.Log("[keypath] CS Engine Version: {0}", 1635);
		QLog.Log ("[keypath] Webp Version: {0}", WebPConvert.GetUsedWebpVersion ());

		QLog.Log ("xClientProxy FirstInit UNITY_ANDROID");

		//启动Lua GC收集调度器
        Singleton<LuaCollector>.GetInstance().Init();
		DontDestroyOnLoad(gameObject);        

		UILoadPanel.Instance.Init();
		QLog.Log("[keypath] xClientProxy_FirstInit_end");
	}

    //首次启动构造类实例
    void Init()
    {
		QLog.Log("[keypath] xClientProxy_Init_begin");
		HardWareQuality.PrintDeviceInfo();
        PlatformMsgHandler.Init();
        GetCmdLine();
		// When the flag is set, Unity error and exception logs are routed through HandleLog.
		if (m_upload_csharp_error)
		{
			QLog.Log("Init upload C# error");
			Application.logMessageReceived += HandleLog;
		}

        Singleton<ResService>.CreateInstance();
        Singleton<HttpAccessor>.Instance.Start();
		Singleton<UpdateControllerEx>.Instance.Init ();

		//启动解图片service
        Singleton<TexDecoder> .GetInstance().Start();

		Singleton<UpdateControllerEx>.Instance.ToShowPanel();

        Singleton<FxManager>.Instance.ReadEffectDependencyConfig();

		ShaderManager.GetInstance().InitAllShader("shaderEX");

        QKeyboard.SetUIScreenSize();

        // Starts the unload interval timer at the end of initialization.
        mLastGcTime = UnityEngine.Time.realtimeSinceStartup;

        QLog.Log("[keypath] xClientProxy_Init_end");
    }

    void OnDisable()
    {
		Application.RegisterLogCallback( null );
    }

    public static void Pause()
    {
        mPaused = true;
    }

    public static void Resume()
    {
        mPaused = false;
    }

    void Update()
    {
		if (mPaused)
			return;
        // With mFrameCount starting at 0: frame 1 only draws, frame 2 runs FirstInit and returns,
        // and frame 3 runs Init, sets mBInit and falls through to the regular ticks in that same
        // frame.
        if (!mBInit)
        {
			mFrameCount++;
			if (mFrameCount<2)		//第一帧先绘制界面，因为shader解压会耗掉1秒钟
				return;
			else if (mFrameCount==2)
			{
				FirstInit();
			}
        
			if (mFrameCount<3)		//第二帧解压shader，解压完毕执行lua start函数
				return;

			Init();

			mBInit = true;
        }

        Singleton<LuaLoader>.Instance.FrameRegister();

        float frameTime = UnityEngine.Time.deltaTime;

        // StatHelper flags let Lua ticking and the manager ticks be switched off separately;
        // CheckUnloadUnusedAssets runs either way.
        if( StatHelper.Instance().mLuaMgrUpdate )
            Singleton<LuaScriptMgr>.GetInstance().Update(); // lua's
        if( StatHelper.Instance().mXClientUpdate )
        {
            Singleton<UpdateControllerEx>.Instance.Update(frameTime); //UIManager update
            Singleton<SpawnDataManager>.GetInstance().OnUpdate();
            Singleton<ModelDataManager>.GetInstance().OnUpdate();
            Singleton<FxManager>.GetInstance().OnUpdate(frameTime);
            Singleton<PoolManager>.GetInstance().OnUpdate();
            Singleton<InputEventManager>.GetInstance().OnUpdate(frameTime);
			Singleton<Aoi>.GetInstance().OnUpdate();
            Singleton<HttpAccessor>.Instance.OnUpdate();
            Singleton<DownloadManager>.Instance.Update();
            Singleton<ResService>.Instance.Update();
            Singleton<ZipLoader>.Instance.Update();
            Singleton<TexDecoder>.GetInstance().OnUpdate();
            Singleton<SmoothModule>.GetInstance().OnUpdate();

            // Resource management
            GrassManager.GetInstance().Update();
            ImageEffectManager.Update();
            MapInstance.GetInstance().Update();
            TerrainHelper.GetInstance().OnUpdate();
            TemplateFactoryManager.GetInstance().OnUpdate();
            ModelResourceManager.GetInstance().OnUpdate();

            CSSleepManager.GetInstance().OnTick();
        }

        CheckUnloadUnusedAssets();
    }

    void FixedUpdate()
    {
		if (mPaused)
			return;
        // Lua's fixed update starts only after Init has completed, and it is skipped while paused.
        if (!mBInit)
            return;

        Singleton<LuaScriptMgr>.GetInstance().FixedUpdate();// lua update
    }

    void LateUpdate()
    {
		if (mPaused)
			return;
        if (!mBInit)
            return ;

        Singleton<ModelDataManager>.GetInstance().OnLateUpdate();
        BatchManager.instance.OnLateUpdate();
    }

    /// <summary>
    /// Stops Lua first, then shuts down HTTP, texture decoding, resources, the map and grass. It is
    /// called from both OnApplicationQuit and OnCancleGameStart, so it can run more than once in a
    /// session.
    /// </summary>
    void OnQuitGame(string param)
    {
		QLog.Log("[keypath] xClientProxy_OnQuitGame_begin");
        Singleton<LuaScriptMgr>.GetInstance().CallLuaFunction("Stop");

        Singleton<HttpAccessor>.Instance.OnDestroy();
        Singleton<TexDecoder>.GetInstance().OnDestroy();

        Singleton<ResService>.Instance.OnDestroy();
        MapInstance.GetInstance().OnDestroy();

        GrassManager.GetInstance().OnDestroy();

		QLog.Log("[keypath] xClientProxy_OnQuitGame_end");
    }

    //登录界面点击取消需要释放一些资源
    public void OnCancleGameStart()
    {
        OnQuitGame(null);
    }

    void OnDestroy()
    {

    }

    /// <summary>
    /// Coroutine that yields between heavy steps to spread them over frames. When hasUpdate is true
    /// it also re-reads config and effect dependencies and reinitializes shaders before starting
    /// Lua. A failed pak reload is only logged, and the sequence continues.
    /// </summary>
    public static IEnumerator Reload(bool hasUpdate)
    {
		QLog.Log("[keypath] xClientProxy_Reload_begin at Time: {0} {1}", UnityEngine.Time.realtimeSinceStartup, hasUpdate);

        if (hasUpdate)
        {
            ClientInfo.ReadAllConfig();

            yield return null;
        }

		if (!Singleton<LuaLoader>.Instance.ReloadPak())
		{
            QLog.Log("[keypath] LuaLoad reload pak error");
		}

		yield return null;

        QLog.Log("[keypath] UIResManager Preload Begin, Time: {0}", UnityEngine.Time.realtimeSinceStartup);
        UIResManager.Instance.PreLoad();
        QLog.Log("[keypath] UIResManager Preload End, Time: {0}", UnityEngine.Time.realtimeSinceStartup);

        // These globals are pushed before LuaLoader starts and before main.lua runs, so the
        // scripts can read them.
        Singleton<LuaScriptMgr>.GetInstance().PushGlobalIndexToLua("USE_TOLUA_1", true);
        Singleton<LuaScriptMgr>.GetInstance().PushGlobalIndexToLua("OPEN_LUA_GC", true);
        Singleton<LuaScriptMgr>.GetInstance().PushGlobalIndexToLua("OPEN_DEBUG_MODULE", ClientInfo.open_debug_module);
        Singleton<LuaScriptMgr>.GetInstance().PushGlobalIndexToLua("OPEN_JUDGE_FUNCTION_EXIST", true);

        Singleton<LuaLoader>.Instance.Start();
		Singleton<LuaLoader>.Instance.RegisterAll();



        yield return null;
        QLog.Log("[keypath] xClientProxy_Reload LoadMainLua Begin: {0}", UnityEngine.Time.realtimeSinceStartup);
        LoadMainLua();
        QLog.Log("[keypath] xClientProxy_Reload LoadMainLua End: {0}", UnityEngine.Time.realtimeSinceStartup);


        yield return null;

        yield return null;

        //KTS特殊处理
		if (hasUpdate)
		{
			Singleton<FxManager>.Instance.ReadEffectDependencyConfig();

		    yield return null;
		}

		TerrainHelper.Instance.checkUIResource = false;

        //是否断线重连
        if (!IsReConnect)
        {
            // On a fresh start after an update, shaders are reinitialized and
            // StartLuaAfterShaderComplete is launched from their completion callback. Without an
            // update, it is launched at once.
            if (hasUpdate)
            {
                ShaderManager.ShaderFindComplete ShaderComplete = delegate()
                {
                    StartCoroutineFunc(StartLuaAfterShaderComplete());
                };
                ShaderManager.GetInstance().InitAllShader("shaderEX", ShaderComplete);
            }
            else
            {
                QLog.Log("[keypath] xClientProxy_Reload StartLuaAfterShaderComplete Begin: {0}", UnityEngine.Time.realtimeSinceStartup);
                StartCoroutineFunc(StartLuaAfterShaderComplete());
                QLog.Log("[keypath] xClientProxy_Reload StartLuaAfterShaderComplete End: {0}", UnityEngine.Time.realtimeSinceStartup);
            }
        }
        else
        {
            // On reconnect main.lua is already loaded, so the reload script runs, the update
            // function is bound again, and ReConnectSuccess is called in place of start.
            LuaScriptMgr.Instance.ReloadFile("reload");

            Singleton<LuaScriptMgr>.GetInstance().SetLuaUpdateFun("update");

            LuaScriptMgr.Instance.CallLuaFunction("ReConnectSuccess");
        }

		QLog.Log("[keypath] xClientProxy_Reload_end at Time: {0}", UnityEngine.Time.realtimeSinceStartup);
    }

    /// <summary>
    /// Polls once per frame until the shader manager reports that every shader has loaded, then
    /// calls StartLua.
    /// </summary>
    static IEnumerator StartLuaAfterShaderComplete()
    {
        while (!ShaderManager.GetInstance().CheckAllShaderLoadComplete())
        {
            QLog.Log("Shader not load complete yet, can't start lua!!!");
            yield return null;
        }

		QLog.Log("[keypath] xClientProxy startLua");
        StartLua();
    }

    void GetCmdLine()
    {
    }

    /// <summary>
    /// With the default 3600, once an hour of real time has passed the timer resets whether or not
    /// an unload was requested. A request that arrives just after a check therefore waits up to a
    /// full interval.
    /// </summary>
    void CheckUnloadUnusedAssets()
    {
        float nowTime = UnityEngine.Time.realtimeSinceStartup;
        float deltaTime = nowTime - mLastGcTime;

        if (deltaTime >= mGCDelayTime)
        {
            mLastGcTime = nowTime;

            if (mNeedUnloadUnusedAssets)
            {
                QLog.LogWarning("KeyPath: xClientProxy update do UnloadUnusedAssets and GC, mNeedUnloadUnusedAssetsWeight = {0}, deltaTime = {1} s", mNeedUnloadUnusedAssetsWeight, deltaTime);

                DoUnloadUnusedAssets();
            }
        }


    }

    /// <summary>
    /// Clears the request flags before starting, so requests that arrive during the unload are kept
    /// for the next interval. It waits for Resources.UnloadUnusedAssets and one more frame, then
    /// runs a managed GC and restarts the timer.
    /// </summary>
    private static IEnumerator IUnloadUnusedAssets()
    {
        mNeedUnloadUnusedAssets = false;
        mNeedUnloadUnusedAssetsWeight = 0;

        AsyncOperation op = Resources.UnloadUnusedAssets();

        while (!op.isDone)
        {
            yield return null;
        }

        yield return null;

        System.GC.Collect();

        mLastGcTime = UnityEngine.Time.realtimeSinceStartup;
    }
    public static void DoGCCollect()
    {
        System.GC.Collect();
        QLog.Log("KeyPath: XclientProxy do gc.collect !");
    }


    /// <summary>
    /// OnlyDoGcCollect=true runs GC.Collect synchronously; otherwise the full unload runs as a
    /// coroutine on instance.
    /// </summary>
    public static void DoUnloadUnusedAssets(bool OnlyDoGcCollect = false)
    {
        mNeedUnloadUnusedAssets = false;
        mNeedUnloadUnusedAssetsWeight = 0;

        mLastGcTime = UnityEngine.Time.realtimeSinceStartup;

        if (OnlyDoGcCollect == true)
        {
            DoGCCollect();
        }
        else
        {
            StartCoroutineFunc(IUnloadUnusedAssets());
        }
    }

    /// <summary>
    /// Drops any pending request and restarts the timer without unloading, which pushes the next
    /// possible unload a full interval out.
    /// </summary>
    public static void UpdateUnloadInfo()
    {
        mNeedUnloadUnusedAssets = false;
        mNeedUnloadUnusedAssetsWeight = 0;
        mLastGcTime = UnityEngine.Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Records a request only while no scene is loading; requests made during a scene load are
    /// dropped, not queued.
    /// </summary>
    public static void UnloadUnusedAssets(int weight = 0)
    {
        if (!TerrainHelper.GetInstance().IsLoadingScene())
        {
			mNeedUnloadUnusedAssets = true;
			mNeedUnloadUnusedAssetsWeight += weight;
		}
    }

    public static void LoadMainLua()
    {
        if (!mLoadMainLua)
        {
            Singleton<LuaScriptMgr>.GetInstance().DoFile("main.lua");

            mLoadMainLua = true;
        }    
    }

    /// <summary>
    /// Lua's start runs before the per-frame update function is bound, and the UI manager is
    /// created after both.
    /// </summary>
    public static void StartLua()
    {
        Singleton<LuaScriptMgr>.GetInstance().CallLuaFunction("start");
        Singleton<LuaScriptMgr>.GetInstance().SetLuaUpdateFun("update");
        Singleton<LuaScriptMgr>.GetInstance().CallLuaFunction("OnCreateUiManager");
        Singleton<ModelDataManager>.GetInstance().ReadModelDataSkinQuality();
        ProtocalAnalyze.RegisterRecvCallback();
    }

	/// <summary>
	/// Handles only Error and Exception entries that have a non-empty message. The regex strips a
	/// leading time stamp shaped like 12:34:56.789-012: from the message. Messages mentioning
	/// LuaScriptException or LuaLog go to QLog.LuaLog, and all others go to QLog.LogError. The
	/// shared StringBuffer is emptied before and after use.
	/// </summary>
	private void HandleLog(string condition, string stackTrace, LogType type)
	{
		bool isErrorType = false;
		isErrorType = type == LogType.Error || type == LogType.Exception;
		if (string.IsNullOrEmpty(condition))
		{
			return ;
		}
		if (isErrorType)
		{
			CommonConst.StringBuffer.Length = 0;
			condition = Regex.Replace(condition, @"^\d\d:\d\d:\d\d.\d\d\d-\d\d\d: ", string.Empty);
			CommonConst.StringBuffer.AppendFormat (" type :{0} \t condition :{1}\n c#  stackTrace :{2} \n", type, condition, stackTrace);
			if (condition.Contains ("LuaScriptException") || condition.Contains ("LuaLog"))
			{
                QLog.LuaLog((int)LuaIdeDebugInsTypeEnum.List, CommonConst.StringBuffer.ToString());
			}             
			else
			{
				QLog.LogError(CommonConst.StringBuffer.ToString());
			}
				
			CommonConst.StringBuffer.Length = 0;
		}
	}

    private void Setting()
    {
        // -1 is SleepTimeout.NeverSleep, which keeps the screen on.
        Screen.sleepTimeout = -1;
        ClientInfo.ReadAllConfig();

        Util.SetParams();

       //KTS 使用lua的反射加载
        System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
    }

    void Restart()
    {
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = up.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("RebootApplication");
    }

    /// <summary>
    /// Coroutines run on the component stored in instance, so Awake must have run first.
    /// </summary>
    public static Coroutine StartCoroutineFunc(IEnumerator func)
    {
        return instance.StartCoroutine(func);
    }

    public static CoroutineHandle RunCoroutine(IEnumerator<float> func)
    {
        return Timing.RunCoroutine(func);
    }

    public static void StopCoroutineFunc(Coroutine func)
    {
        instance.StopCoroutine(func);        
    }

    void OnApplicationQuit()
    {
        OnQuitGame(null);
    }

	/// <summary>
	/// Re-arms GetMemWarning so that the next memory warning triggers another cleanup.
	/// </summary>
	public static void Reset()
	{
		if (mGetMemWarning)
		{
			mGetMemWarning = false;
		}
	}

    /// <summary>
    /// Runs once until Reset is called: it clears caches, starts an asset unload and forces a full
    /// Lua garbage collection.
    /// </summary>
    public void GetMemWarning () {
        if (!mGetMemWarning)
        {
            QLog.LogWarning("KeyPath: GetMemWarning, do UnloadUnusedAssets and GC, Memory : " + XDevice.GetInstance().GetUsedMemory());
            ImmediateClearCache();
            xClientProxy.DoUnloadUnusedAssets(false);
            LuaDLL.lua_gc(Singleton<LuaScriptMgr>.GetInstance().lua.L, LuaGCOptions.LUA_GCCOLLECT, 0);
            mGetMemWarning = true;
        }
    }

    /// <summary>
    /// With the default 3600, SetGCDelayTime(600) is ignored and SetGCDelayTime(7200) is applied;
    /// when the current value is 0 or less, any time is accepted.
    /// </summary>
    public static void SetGCDelayTime(double time)
    {
        // 已经有定时要求时，忽视其他要求。
        if (mGCDelayTime > 0 && mGCDelayTime > time)
            return;

        mGCDelayTime = time;
    }

    public static void SetGCWeightThreshold(int threshold)
    {
        mNeedUnloadUnusedAssetsThreshold = threshold;
    }

    /// <summary>
    /// Each call halves the cache lifetimes again. The minimum tile count is taken from the already
    /// capped maximum: a maximum of 100 becomes 40 with a minimum of 20, and a maximum of 30 stays
    /// 30 with a minimum of 20.
    /// </summary>
    public static void ImmediateClearCache()
    {
        UIResourceManager.instance.TryUnloadUIResouce(true);
        TemplateFactoryManager.GetInstance().ImmediateReleaseAllUnUsedFactory();
        ModelResourceManager.GetInstance().ImmediateReleaseAllUnUsedCache();

        CommonConst.TemplateFactoryCacheTime = CommonConst.TemplateFactoryCacheTime / 2;
        CommonConst.ModelResCacheTime = CommonConst.ModelResCacheTime / 2;
        CommonConst.SceneTileResMaxCacheCnt = Math.Min(CommonConst.SceneTileResMaxCacheCnt, 40);
        CommonConst.SceneTileResMinCacheCnt = Math.Min(CommonConst.SceneTileResMaxCacheCnt, 20);
    }

    //KTS 设置lua回调函数
    [DoNotToLua]
    public static void SetDelegate()
    {
        // Fills CommonProxy's function slots with this client's implementations. The
        // instance-bound entries capture the ResService, XDevice and LuaLoader singletons as they
        // exist when Awake calls this.
        CommonProxy.getNativeHeapAllocateSizeFun = Unity3DHelper.getNativeHeapAllocateSize;
        CommonProxy.GCCollectFun = DoGCCollect;
        CommonProxy.SetGCWeightThresholdFun = SetGCWeightThreshold;
        CommonProxy.UnloadUnusedAssetsFun = UnloadUnusedAssets;
        CommonProxy.ResetFun = Reset;

		CommonProxy.readBytesFromAssetsFun = Unity3DHelper.readBytesFromAssets;
        CommonProxy.StartCoroutineFuncFun = StartCoroutineFunc;
        CommonProxy.StopCoroutineFuncFun = StopCoroutineFunc;

        CommonProxy.LoadTextureFun = SyncResLoader.LoadTexture;
        CommonProxy.LoadGameObjectFromBundleFun = SyncResLoader.LoadGameObjectFromBundle;
        CommonProxy.LoadTextureFromBundleFun = SyncResLoader.LoadTextureFromBundle;
        CommonProxy.LoadMaterialFromBundleFun = SyncResLoader.LoadMaterialFromBundle;

        CommonProxy.GetReadOnlyPathFun = Util.GetReadOnlyPath;
        CommonProxy.GetHTTPDownloadPathFun = Util.GetHTTPDownloadPath;
        CommonProxy.GetReadablePathFun = Util.GetReadablePath;
        CommonProxy.GetDownStreamPathFun = Util.GetDownStreamPath;
        CommonProxy.GetDownWritablePathFun = Util.GetDownWritablePath;
        CommonProxy.GetDownReadOnlyPathFun = Util.GetDownReadOnlyPath;
        CommonProxy.GetAssetPathFun = Util.GetAssetPath;
        CommonProxy.GetWritablePathFun = Util.GetWritablePath;

        CommonProxy.SetObjectAndChildrenLayerFun = Util.SetObjectAndChildrenLayer;
        CommonProxy.GetChildFun = Util.GetChild;
        CommonProxy.GetFilePathWithVersionFun= Singleton<ResService>.GetInstance().GetFilePathWithVersion;
        CommonProxy.IsIos512MFun= XDevice.GetInstance().IsIos512M;
        CommonProxy.ReadFileWithVersionFun = Singleton<ResService>.Instance.ReadFileWithVersion;

        CommonProxy.getCPUMaxFreqKHzFun = Unity3DHelper.getCPUMaxFreqKHz;
        CommonProxy.getNumberOfCPUCoresFun = Unity3DHelper.getNumberOfCPUCores;
        CommonProxy.GetMemoryVailFun = Unity3DHelper.get_memory_vail;
        CommonProxy.GetUsedMemoryFun = XDevice.GetInstance().GetUsedMemory;
        CommonProxy.getDeviceModelFun = XDevice.GetInstance().getDeviceModel;
        CommonProxy.ClearLuaPakFun = Util.ClearLuaPak;
        CommonProxy.GetLuaPakCountFun = Singleton<LuaLoader>.Instance.GetLuaPakCount;

        CommonProxy.SetHttpCallBackFun = PlatformMsgHandler.SetHttpCallBack;
        CommonProxy.SetResLevelFun = ClientInfo.SetResLevel;
      
    }
}
