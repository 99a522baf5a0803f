/*
 * Loads one AssetBundle for the batch system and reports completion through callbacks.
 * StartLoadRes either queues a download through ResService when the resource needs updating, or
 * opens the local bundle at once; after a download, downloadDelegate continues with the local
 * load. The local load runs synchronously for layout assets outside scene loading and for the
 * superlative sync priority, and as an MEC coroutine otherwise. Every outcome ends in
 * SetLoadResult, which marks the loader done and notifies, in order, BatchManager, the up-layer
 * callback and any subscribed batches. Reset returns all fields to defaults so an instance can be
 * reused.
 */
using UnityEngine;
using MEC;
using System.Collections.Generic;
using EngineCore;
using System.Collections;

public class WWWLoader : MonoBehaviour
{
    /// <summary>
    /// Asset加载类型
    /// </summary>
    public enum AssetType
    {
        AssetType_AssetBundle = 0,
        AssetType_Text,
        AssetType_Texture,
        AssetType_StreamAudio,
        AssetType_Movie
    }

    public delegate void LoadCompleteCallBack_BatchLayer();


    public delegate void LoadCompleteCallBack_UpLayer(DependentWWWAssetLoader thisLoader);


    public delegate void ResourceNotFoundCallBack_UpLayer(string url);


    public delegate void ResourceDownloadCallback(DownResInfo down_res);

    /// <summary>
    /// Set directly by the sync path, and by the coroutine or the assetBundle getter when an async
    /// create request exists.
    /// </summary>
    protected AssetBundle mAssetBundle;

    protected AssetBundleCreateRequest mBundleCreateRequest;

    protected AssetBundleRequest mBundleRequest;

    /// <summary>
    /// Assetbundle类型,
    /// 根据类型对不同资源的下载加载做具体的设置。
    /// </summary>
    protected AssetType mAssetType;

    /// <summary>
    /// Cache for the synchronous LoadAll; it is valid only while mLoaded is true.
    /// </summary>
    protected Object[] mLoadObjects;

    protected string mAssetUrl;

    /// <summary>
    /// 针对一些常驻资源的引用
    /// </summary>
    public int mRefCount;

    protected bool mLoaded;

    protected bool mIsDone;

    /// <summary>
    /// Makes UnLoad act at most once per load; a synchronous LoadAll clears it again.
    /// </summary>
    protected bool mUnLoaded;

    protected bool mLoadAllAfterSelfComplete;

    public LoadCompleteCallBack_UpLayer mLoadCompleteCallBack_UpLayer;
 
    public ResourceNotFoundCallBack_UpLayer mResourceNotFoundCallBack;

    protected AssetPRI mPRIType = AssetPRI.DownloadPRI_Common;

    /// <summary>
    /// Starts as Result_Succeed, so loadedSuccess is true and error is empty before any load has
    /// finished. Read isDone to know whether the result is final.
    /// </summary>
    protected AssetResult mLoadResult = AssetResult.Result_Succeed;

    protected List<object> mParams = new List<object>();

    /// <summary>
    /// Batches subscribe their completion check here; it runs after the up-layer callback on every
    /// SetLoadResult.
    /// </summary>
    public event LoadCompleteCallBack_BatchLayer mCurrLoadComplete_InvokeBatchCB;

    public List<object> assetParams
    {
        get
        {
            return mParams;
        }
        set
        {
            if (mParams != value)
            {
                mParams = value;
            }
        }
    }

    /// <summary>
    /// 资源url。
    /// 加载Ab时作为资源key来使用
    /// </summary>
    public string url
    {
        get
        {
            return mAssetUrl;
        }
        set
        {
            if (mAssetUrl != value)
            {
                mAssetUrl = value;
            }
        }
    }

    /// <summary>
    /// 资源加载优先级
    /// </summary>
    public AssetPRI assetPRIType
    {
        get
        {
            return mPRIType;
        }
        set
        {
            if (mPRIType != value)
            {
                mPRIType = value;
            }
        }
    }

    /// <summary>
    /// 资源加载类型
    /// </summary>
    public AssetType assetType
    {
        get
        {
            return mAssetType;
        }
        set
        {
            if (mAssetType != value)
            {
                mAssetType = value;
            }
        }
    }

    /// <summary>
    /// 标记资源是否一个加载全部子资源
    /// </summary>
    public bool loadAllAfterSelfComplete
    {
        get
        {
            return mLoadAllAfterSelfComplete;
        }
        set
        {
            mLoadAllAfterSelfComplete = value;
        }
    }

    /// <summary>
    /// 一个WWwLoaer的名字
    /// </summary>
    /// <value></value>
    public string _name
    {
        get
        {
            // Gives the main asset's name only when the load did not fail and both the bundle and
            // its main asset exist; otherwise returns an empty string.
            if( string.IsNullOrEmpty(error) && 
                assetBundle != null &&
                assetBundle.mainAsset != null  )
            {
                return assetBundle.mainAsset.name;
            }

            return string.Empty;
        }
    }

    /// <summary>
    /// 资源加载器引用计数
    /// </summary>
    public int WWWLoaderRefCount
    {
        get
        {
            return mRefCount;
        }
        set
        {
            if (mRefCount != value)
            {
                mRefCount = value;
            }
        }
    }

    /// <summary>
    /// 当前加载器是否已经加载和下载过
    /// </summary>
    public bool isDone
    {
        get
        {
            return mIsDone;
        }
    }

    /// <summary>
    /// 资源加载错误报错
    /// </summary>
    public string error
    {
        get
        {
            if( mLoadResult == AssetResult.Result_Error )
            {
                return "error";
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// 资源加载是否成功
    /// </summary>
    public bool loadedSuccess{
        get{
            return mLoadResult != AssetResult.Result_Error;
        }
    }

    /// <summary>
    /// 加载资源得到的AssetBundle
    /// </summary>
    public AssetBundle assetBundle
    {
        get
        {
            // The bundle is taken from the async create request on first read and then kept, so
            // later reads skip the request.
            if (mAssetBundle != null)
            {
                return mAssetBundle;
            }
            if (mBundleCreateRequest != null)
            {
                mAssetBundle = mBundleCreateRequest.assetBundle;
            }

            return mAssetBundle;
        }
        set
        {
            mAssetBundle = value;
        }
    }

    /// <summary>
    /// Puts every field back to its default and drops all callbacks and subscribers, so a reused
    /// loader keeps nothing from its last use. It does not unload the bundle, so UnLoad must come
    /// first if the bundle has to be freed.
    /// </summary>
    public void Reset()
    {
        mAssetBundle = null;

        mBundleCreateRequest = null;

        mBundleRequest = null;

        mAssetUrl = null;

        mRefCount = 0;

        mLoaded = false;

        mUnLoaded = false;

        mIsDone = false;

        mLoadAllAfterSelfComplete = false;

        mLoadObjects = null;

        mLoadResult = AssetResult.Result_Succeed;

        mPRIType = AssetPRI.DownloadPRI_Common;

        mAssetType = AssetType.AssetType_AssetBundle;

        mParams.Clear();

        mResourceNotFoundCallBack = null;

        mLoadCompleteCallBack_UpLayer = null;

        mCurrLoadComplete_InvokeBatchCB = null;
    }

    private void downloadDelegate(DownResInfo info)
    {
        // Matches the increment in StartLoadRes, so BatchManager's count of downloading assets
        // drops on both success and failure.
        BatchManager.instance.wwwDownloadingAssetCnt--;
        if (info.Result == DownloadResult.SUCCESS)
        {
            // Once the download has succeeded the file is local, and loading continues as if it
            // had been found locally.
            LoadResThroughLFF();
        }
        else
        {
            SetLoadResult(AssetResult.Result_Error);
            QLog.Log("Download Resource Failed: {0}", url);
        }
    }

    /// <summary>
    /// 开始加载
    /// </summary>
    public void StartLoadRes()
    {
        bool  forceDisableDownloadGame = false;
        // A download is considered only when play-time resource download is on and the client is
        // not in full-download mode. Otherwise the bundle is opened from local storage.
        if (forceDisableDownloadGame || (ClientInfo.bPlayResDownload && ClientInfo.ResLocalLevel != EResLocalLevel.FullDownloadMode))
        {
            if (Singleton<ResService>.Instance.CheckIsNeedUpdate(url) || forceDisableDownloadGame)
            {
                // The not-found callback fires before the download is queued, so the upper layer
                // learns the asset is missing locally while the download is still pending.
                if (mResourceNotFoundCallBack != null)
                {
                    mResourceNotFoundCallBack(url);
                }
                BatchManager.instance.wwwDownloadingAssetCnt++;
                Singleton<ResService>.Instance.CreateNewLoadQuest(url, assetPRIType, downloadDelegate);
                return;
            }
        }
        LoadResThroughLFF();
    }

    /// <summary>
    /// 通过LoadFromFile加载资源
    /// </summary>
    private void LoadResThroughLFF()
    {
        if (string.IsNullOrEmpty(url))
        {
            SetLoadResult(AssetResult.Result_Error);
            QLog.LogError("LoadFromFile: Assetbundle path is null!!");
            return;
        }

        // A request left from an earlier load on this loader is unloaded first, because Unity
        // refuses to open a bundle while another bundle with the same content is still loaded.
        if (mBundleCreateRequest != null)
        {
            UnLoad(false);
            mBundleCreateRequest = null;
            mBundleRequest = null;
        }

        // Layout assets load synchronously only when no scene is loading. During scene loads, and
        // for every other priority except superlative sync, the coroutine is used.
        if ((assetPRIType == AssetPRI.DownloadPRI_Layout && !TerrainHelper.GetInstance().IsLoadingScene()) ||
           assetPRIType == AssetPRI.DownloadPRI_Superlative_Sync)
        {
            LoadFromFile();
        }
        else
        {
            xClientProxy.RunCoroutine(CoroutineLoadResThroughLFF());
        }
    }

    /// <summary>
    /// Async variant of LoadFromFile. When the bundle cannot load by path it reads from
    /// memory, like the sync path.
    /// </summary>
    public IEnumerator<float> CoroutineLoadResThroughLFF()
    {
        // Follows LoadFromFile step for step, but each Unity call is the async version and the
        // coroutine waits on it with Timing.WaitUntilDone.
        ResService.ResLoadInfo resLoadInfo = Singleton<ResService>.GetInstance().GetResLoadInfo(url);
        if (resLoadInfo.Exist())
        {
            if (resLoadInfo.CanLoadWithPath())
            {
                if (resLoadInfo.IsStreamingAssets())
                {
                    // As in LoadFromFile, streaming-asset bundles skip the CRC check and start
                    // AssetBundleConfig.Offset bytes into the file.
                    mBundleCreateRequest = AssetBundle.LoadFromFileAsync(resLoadInfo.GetPathForLoadfromfile(), 0, AssetBundleConfig.Offset);
                }
                else
                {
                    mBundleCreateRequest = AssetBundle.LoadFromFileAsync(resLoadInfo.GetPathForLoadfromfile());
                }
            }
            else
            {
                // When the resource can't be opened by path, its bytes from ResService are loaded
                // from memory instead.
                mBundleCreateRequest = AssetBundle.LoadFromMemoryAsync(resLoadInfo.GetData());
            }
            yield return Timing.WaitUntilDone(mBundleCreateRequest);
            mAssetBundle = mBundleCreateRequest.assetBundle;
            if (mAssetBundle != null)
            {
                // With loadAllAfterSelfComplete set, success is reported only after all sub-assets
                // have loaded. mBundleRequest keeps that request so LoadAll can return its
                // allAssets.
                if (mLoadAllAfterSelfComplete)
                {
                    mBundleRequest = LoadAllAsync();
                    yield return Timing.WaitUntilDone(mBundleRequest);
                }
                SetLoadResult(AssetResult.Result_Succeed);
            }
            else
            {
                SetLoadResult(AssetResult.Result_Error);
            }
            // yield break ends the coroutine here, so the not-found branch below runs only when
            // the resource does not exist.
            yield break;
        }
        QLog.LogError("File NOT FOUND :{0}", url);
        SetLoadResult(AssetResult.Result_Error);
    }

    private void LoadFromFile()
    {
        ResService.ResLoadInfo resLoadInfo = Singleton<ResService>.GetInstance().GetResLoadInfo(url);
        if (resLoadInfo.Exist())
        {
            if (resLoadInfo.CanLoadWithPath())
            {
                if(resLoadInfo.IsStreamingAssets())
                {
                    mAssetBundle = AssetBundle.LoadFromFile(resLoadInfo.GetPathForLoadfromfile(), 0, AssetBundleConfig.Offset);
                }
                else
                {
                    mAssetBundle = AssetBundle.LoadFromFile(resLoadInfo.GetPathForLoadfromfile());
                }
                
            }
            else
            {
                mAssetBundle = AssetBundle.LoadFromMemory(resLoadInfo.GetData());
            }
            if (mAssetBundle != null)
            {
                SetLoadResult(AssetResult.Result_Succeed);
            }
            else
            {
                SetLoadResult(AssetResult.Result_Error);
            }
        }
        else
        {
            QLog.LogError("File NOT FOUND :{0}", url);
            SetLoadResult(AssetResult.Result_Error);
        }
    }

    private void WWWLoaderCallbacks()
    {
        // Runs for failures too, so listeners must check loadedSuccess or error to tell the
        // outcome.
        BatchManager.instance.OnOneWWWLoaderComplete(this);

        if (mLoadCompleteCallBack_UpLayer != null)
        {
            WWWLoaderUpLayerCB();
        }

        if (mCurrLoadComplete_InvokeBatchCB != null)
        {
            mCurrLoadComplete_InvokeBatchCB();
        }
    }

    /// <summary>
    /// 处理上层回调
    /// </summary>
    private void WWWLoaderUpLayerCB()
    {
        if (mLoadCompleteCallBack_UpLayer != null)
        {
            // Each call wraps this loader in a new DependentWWWAssetLoader. The up-layer callback
            // therefore gets a different wrapper object from the one a batch keeps in its queue.
            DependentWWWAssetLoader dependLoader = new DependentWWWAssetLoader();
            dependLoader.MainLoader = this;
            mLoadCompleteCallBack_UpLayer(dependLoader);
        }
    }

    /// <summary>
    /// 加载资源
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public Object Load(string name)
    {
        // Returns null instead of throwing when no bundle is available.
        if(assetBundle == null)
        {
            return null;
        }

        return assetBundle.LoadAsset(name);
    }
 
    /// <summary>
    /// 加载资源
    /// </summary>
    /// <param name="name"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public Object Load(string name, System.Type type)
    {
        if(assetBundle == null)
        {
            return null;
        }
        return assetBundle.LoadAsset(name, type);
    }

    /// <summary>
    /// 异步加载资源
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public AssetBundleRequest LoadAsync(string name)
    {
        // Requires a loaded bundle, because the call goes straight to assetBundle and a null
        // bundle throws.
        return assetBundle.LoadAssetAsync(name);
    }

    /// <summary>
    /// 异步加载资源
    /// </summary>
    /// <param name="name"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public AssetBundleRequest LoadAsync(string name, System.Type type)
    {
        return assetBundle.LoadAssetAsync(name, type);
    }

    /// <summary>
    /// 加载全部子资源
    /// </summary>
    /// <returns></returns>
    public Object[] LoadAll()
    {
        // Checks three sources in order. First the cached result of an earlier sync call, then the
        // async request made by the coroutine for loadAllAfterSelfComplete, and last a synchronous
        // LoadAllAssets whose result is cached.
        if(mLoaded)
        {
            return mLoadObjects;
        }
        else if(mBundleRequest != null )
        {
            return mBundleRequest.allAssets;
        }
        else if(assetBundle == null)
        {
            return null;
        }
        mLoadObjects = assetBundle.LoadAllAssets();
        mLoaded = true;
        mUnLoaded = false;
        return mLoadObjects;
    }

    /// <summary>
    /// 异步加载全部子资源
    /// </summary>
    /// <returns></returns>
    public AssetBundleRequest LoadAllAsync()
    {
        // Has the same precondition as LoadAsync; the coroutine calls it only after confirming the
        // bundle is not null.
        return assetBundle.LoadAllAssetsAsync();
    }

    /// <summary>
    /// 实例化加载的资源
    /// </summary>
    /// <returns></returns>
    public Object Instantiate()
    {
        if(assetBundle == null )
        {
            return null;
        }
        Object mainAsset = assetBundle.mainAsset;
        if(mainAsset == null )
        {
            return null;
        }
        Object instAsset = GameObject.Instantiate(mainAsset);
        // The clone is given the source asset's name, which drops the "(Clone)" suffix Unity adds
        // to instantiated objects.
        instAsset.name = mainAsset.name;
        return instAsset;
    }

    /// <summary>  
    /// 实例化加载的资源
    /// </summary>  
    /// <param name="pos"></param>
    /// <param name="q"></param>
    /// <returns></returns>  
    public Object Instantiate(Vector3 pos, Quaternion q)
    {
        if(assetBundle == null )
        {
            return null;
        }
        Object mainAsset = assetBundle.mainAsset;
        if(mainAsset == null )
        {
            return null;
        }
        Object instAsset = GameObject.Instantiate(mainAsset, pos, q);
        instAsset.name = mainAsset.name;
        return instAsset;
    }

    /// <summary>
    /// 卸载
    /// </summary>
    /// <param name="unloadAllLoadedObjects"></param>
    public void UnLoad(bool unloadAllLoadedObjects)
    {
        // Because of the mUnLoaded guard, repeated calls do nothing until a synchronous LoadAll or
        // Reset clears the flag.
        if(mUnLoaded)
        {
            return;
        }

        if(assetBundle == null)
        {
            return;
        }
        assetBundle.Unload(unloadAllLoadedObjects);
        mUnLoaded = true;
        mLoaded = false;
        // Dropping the requests stops the assetBundle getter and LoadAll from reaching back into
        // them; mAssetBundle itself is left set.
        mBundleRequest = null;
        mBundleCreateRequest = null;
    }

    private static void LogErrorWithLuaStack(string content)
    {
    }

    private void SetLoadResult(AssetResult result)
    {
        // mIsDone is set before the callbacks run, because batches test isDone on every loader
        // while deciding whether they are complete.
        mIsDone = true;
        mLoadResult = result;
        WWWLoaderCallbacks();
    }
}
