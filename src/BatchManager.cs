/*
 * A singleton component that schedules asset-bundle downloads for batches of dependent assets,
 * caps how many run at once, and frees loaders and batches once nothing references them. Callers
 * create a batch with CreateBatchLoader and add assets with AddDependentLoaderToBatch; loaders are
 * shared across batches by URL through mWWWAssetLoaderQueue_TotalDict and each keeps a reference
 * count. When OnOneWWWLoaderComplete is called for a finished loader, it starts the best-priority
 * waiting loader. OnLateUpdate is not a Unity message, so other code must call it each frame; it
 * frees released batches, unloads unreferenced loaders a few at a time, and fires queued batch
 * callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

class BatchManager : MonoBehaviour
{
    static BatchManager _Instance;
    /// <summary>
    /// Cap on concurrent downloads, compared against the loading list count minus
    /// _wwwDownloadingAssetCnt.
    /// </summary>
    private int mMaxParaLoadCount = 3;
    /// <summary>
    /// Grows by one per batch; RemoveToDownloadedBatchList matches batches by this id rather than
    /// by reference.
    /// </summary>
    private int mBatchTotalId = 0;
    /// <summary>
    /// Frame of the last resume from pause; CanBatchCallBack stays false until more than one frame
    /// has passed since it.
    /// </summary>
    int mResumeFrameCount = 0;

    /// <summary>
    /// Batches created but not yet moved to mDownloadedBatchs.
    /// </summary>
    List<WWWLoaderBatch> mBatchLoaderQueue = new List<WWWLoaderBatch>(5);
    /// <summary>
    /// Batches whose loads are done; OnLateUpdate releases at most one per frame once its
    /// BatchRefCount drops to zero or below.
    /// </summary>
    List<WWWLoaderBatch> mDownloadedBatchs = new List<WWWLoaderBatch>(10);

    /// <summary>
    /// Every live loader keyed by URL, so a URL requested by several batches shares one loader
    /// instead of downloading twice.
    /// </summary>
    Dictionary<string, WWWLoader> mWWWAssetLoaderQueue_TotalDict = new Dictionary<string, WWWLoader>(50);
    List<WWWLoader> mWWWAssetLoaderQueue_WaitList = new List<WWWLoader>(20);
    List<WWWLoader> mWWWAssetLoaderQueue_LoadingList = new List<WWWLoader>(5);
    /// <summary>
    /// Scratch list of keys to remove after enumeration, since the dictionary cannot be changed
    /// while it is being enumerated.
    /// </summary>
    List<string> mTmpList = new List<string>();
    Queue<WWWLoaderBatch> mWaitCallBackBatchQueue = new Queue<WWWLoaderBatch>(5);

    /// <summary>
    /// Subtracted from the loading list count when checking the concurrency cap; the setter ignores
    /// negative and unchanged values.
    /// </summary>
    private int _wwwDownloadingAssetCnt = 0;
    public int wwwDownloadingAssetCnt
    {
        get { return _wwwDownloadingAssetCnt; }
        set
        {
            if (value >= 0 && value != _wwwDownloadingAssetCnt)
            {
                _wwwDownloadingAssetCnt = value;
            }
        }
    }

    MonoBehaviourPool mWWWLoaderPool = new MonoBehaviourPool();
    ObjectPool<WWWLoaderBatch> mWWWLoaderBatchPool = new ObjectPool<WWWLoaderBatch>();

    /// <summary>
    /// Disposes the loader pool and clears both batch lists; the loader dictionary, wait and
    /// loading lists and callback queue are left as they are.
    /// </summary>
    public void Destroy()
    {
        mWWWLoaderPool.Dispose();
        mWWWLoaderPool = null;

        mBatchLoaderQueue.Clear();
        mDownloadedBatchs.Clear();
    }

    bool mCanBatchCallBack = true;
    public bool CanBatchCallBack
    {
        get
        {
            // A resume at frame 100 makes this true again from frame 102, leaving the upper layer
            // a frame to handle the background/foreground switch.
            if (!mCanBatchCallBack && Time.frameCount - mResumeFrameCount > 1)
            {
                mCanBatchCallBack = true;
            }
            return mCanBatchCallBack;
        }
    }

    public static BatchManager instance
    {
        get
        {
            // First access builds a GameObject that survives scene loads and sets up both pools
            // exactly once.
            if (_Instance == null)
            {
                GameObject holder = new GameObject("BatchManager");
                DontDestroyOnLoad(holder);
                _Instance = holder.AddComponent(typeof(BatchManager)) as BatchManager;
                _Instance.mWWWLoaderPool.Initialize(typeof(WWWLoader), 20, 40, holder, "Asset");
                _Instance.mWWWLoaderBatchPool.Initialize(typeof(WWWLoaderBatch), null, 5, 10);
            }

            return _Instance;
        }
    }

    public void SetMaxParaCount(int count)
    {
        // Zero or negative counts are ignored, keeping at least one download slot.
        if (count <= 0)
            return;

        mMaxParaLoadCount = count;
        QLog.Log("BatchManager SetMaxParaCount count = {0}", count);
    }

    void OnApplicationPause(bool pauseStatus)
    {
        QLog.Log("OnApplicationPause = {0}", pauseStatus);

        if (pauseStatus)
        {
            mCanBatchCallBack = false;
        }
        else
        {
            //预留一帧的时间来处理 上层前后台切换的处理.
            mResumeFrameCount = Time.frameCount;
        }
    }

    public void OnLateUpdate()
    {
        if (mDownloadedBatchs.Count > 0)
        {
            for (int i = 0; i < mDownloadedBatchs.Count; ++i)
            {
                WWWLoaderBatch loaderBatch = mDownloadedBatchs[i];
                // Releasing a batch only drops one reference on each dependent's main loader; the
                // actual unload happens in the dictionary pass below.
                if (loaderBatch.BatchRefCount <= 0)
                {
                    for (int dependIndex = loaderBatch.dependentLoaderQueue.Count - 1; dependIndex >= 0; dependIndex--)
                    {
                        WWWLoader mainLoader = loaderBatch.dependentLoaderQueue[dependIndex].MainLoader;

                        --mainLoader.WWWLoaderRefCount;
                    }
                    DestroyLoaderBatch(loaderBatch);
                    mDownloadedBatchs.RemoveAt(i);
                    // Stopping after RemoveAt also avoids skipping the element that shifts into
                    // index i.
                    break; //每一帧只处理一个.
                }
            }
        }

        bool needUnload = false;

        int loaderCnt = mWWWAssetLoaderQueue_TotalDict.Count;
        if (loaderCnt > 0 && CanBatchCallBack)
        {
            mTmpList.Clear();

            // At most two loaders are unloaded per frame, except while a scene is loading, when
            // every unreferenced loader may go at once.
            int eachFrameUnloadCnt = 2;
            if (TerrainHelper.GetInstance() != null && TerrainHelper.GetInstance().IsLoadingScene())
            {
                eachFrameUnloadCnt = loaderCnt;
            }

            var enumerator = mWWWAssetLoaderQueue_TotalDict.GetEnumerator();
            while (enumerator.MoveNext())
            {
                KeyValuePair<string, WWWLoader> pair = enumerator.Current;
                WWWLoader loader = (WWWLoader)pair.Value;

                // A loader at zero or fewer references is unloaded without destroying loaded
                // objects, returned to the pool and queued for removal from the dictionary.
                if (loader.WWWLoaderRefCount <= 0)
                {
                    needUnload = true;
                    loader.UnLoad(false);
                    DestoryLoader(loader);
                    mTmpList.Add(pair.Key);
                    if (--eachFrameUnloadCnt <= 0)
                    {
                        break;
                    }
                }
            }
            enumerator.Dispose();

            for (int i = 0; i < mTmpList.Count; ++i)
            {
                mWWWAssetLoaderQueue_TotalDict.Remove(mTmpList[i]);
            }
        }

        // The unused-asset sweep runs only on frames that actually unloaded something.
        if (needUnload)
        {
            xClientProxy.UnloadUnusedAssets(1);
        }


        //真正的CALL回调
        if (mWaitCallBackBatchQueue.Count > 0)
        {
            // Callbacks fire in FIFO order, at most CommonConst.BatchCallBackCntEachFrame per
            // frame; this drain does not check CanBatchCallBack.
            for (int i = CommonConst.BatchCallBackCntEachFrame; mWaitCallBackBatchQueue.Count > 0 && i > 0; --i)
            {
                WWWLoaderBatch batch = mWaitCallBackBatchQueue.Dequeue();
                batch.HandleBatchCompleteCallBack();
            }
        }

    }

    /// <summary>
    /// Releases a batch at once instead of waiting for OnLateUpdate: main loaders that reach zero
    /// references are removed from the dictionary and pooled without UnLoad or an unused-asset
    /// sweep. Does nothing unless BatchRefCount is zero or below, and removes the batch even if its
    /// downloads are unfinished.
    /// </summary>
    public void TryReleaseBatchImmediateNoUnload(WWWLoaderBatch wWWLoaderBatch)
    {
        if (wWWLoaderBatch != null && wWWLoaderBatch.BatchRefCount <= 0)
        {
            for (int dependIndex = wWWLoaderBatch.dependentLoaderQueue.Count - 1; dependIndex >= 0; dependIndex--)
            {
                WWWLoader mainLoader = wWWLoaderBatch.dependentLoaderQueue[dependIndex].MainLoader;
                --mainLoader.WWWLoaderRefCount;
                if (mainLoader.WWWLoaderRefCount <= 0)
                {
                    if (mWWWAssetLoaderQueue_TotalDict.ContainsKey(mainLoader.url))
                    {
                        mWWWAssetLoaderQueue_TotalDict.Remove(mainLoader.url);
                    }
                    DestoryLoader(mainLoader);
                }
            }

            DestroyLoaderBatch(wWWLoaderBatch);

            //资源没有下载完 也要释放.
            if (mBatchLoaderQueue.Contains(wWWLoaderBatch))
            {
                mBatchLoaderQueue.Remove(wWWLoaderBatch);
            }

            if (mDownloadedBatchs.Contains(wWWLoaderBatch))
            {
                mDownloadedBatchs.Remove(wWWLoaderBatch);
            }
        }
    }

    /// <summary>
    /// Gives the batch a fresh id, stores its callbacks and starts BatchRefCount at one for the
    /// caller; the batch waits in mBatchLoaderQueue until RemoveToDownloadedBatchList takes it out.
    /// </summary>
    public WWWLoaderBatch CreateBatchLoader(WWWLoaderBatch.BatchComplete fun, string sMainUrl, List<string> depends, WWWLoaderBatch.BatchNotFoundCallBack fun2 = null, bool immediateCallBack = false)
    {
        WWWLoaderBatch batch = CreateLoaderBatch();
        batch.miBatchID = mBatchTotalId++;

        batch.mBatchCompleteEvent = fun;
        batch.mBatchNotFoundEvent = fun2;
        batch.SetImmediateCallBack(immediateCallBack);

        mBatchLoaderQueue.Add(batch);
        ++batch.BatchRefCount;

        return batch;
    }

    /// <summary>
    /// Same as the overload above without the URL arguments; the reference count is raised before
    /// the immediate-callback flag is set.
    /// </summary>
    public WWWLoaderBatch CreateBatchLoader(WWWLoaderBatch.BatchComplete fun, WWWLoaderBatch.BatchNotFoundCallBack fun2 = null, bool immediateCallBack = false)
    {
        WWWLoaderBatch batch = CreateLoaderBatch();
        batch.miBatchID = mBatchTotalId++;

        batch.mBatchCompleteEvent = fun;
        batch.mBatchNotFoundEvent = fun2;
        ++batch.BatchRefCount;
        batch.SetImmediateCallBack(immediateCallBack);

        mBatchLoaderQueue.Add(batch);

        return batch;
    }

    /// <summary>
    /// Returns null for a null batch or empty URL. An unknown URL gets a new loader registered in
    /// both the batch and the dictionary, unless the batch already holds a dependent for that URL,
    /// in which case null comes back. A known URL reuses the shared loader, attached as finished or
    /// unfinished by its isDone.
    /// </summary>
    public DependentWWWAssetLoader AddDependentLoaderToBatch(WWWLoaderBatch batch, string assetUrl, List<string> dependes = null, WWWLoader.LoadCompleteCallBack_UpLayer WWWLoaderCmpCBFun = null, AssetPRI downloadpri = AssetPRI.DownloadPRI_Common, bool loadAllAfterSelfComplete = false)
    {
        if (batch == null || string.IsNullOrEmpty(assetUrl))
        {
            return null;
        }

        WWWLoader loader = null;
        if (!mWWWAssetLoaderQueue_TotalDict.TryGetValue(assetUrl, out loader) || loader == null)
        {
            DependentWWWAssetLoader depend = null;
            if (batch.FindDependentLoaderInQueue(assetUrl) == null)
            {
                loader = LoadResources(batch, assetUrl, WWWLoaderCmpCBFun, WWWLoader.AssetType.AssetType_AssetBundle, batch.BatchNotFoundHandle, downloadpri, loadAllAfterSelfComplete);
                depend = batch.AddLoaderToDependQueue(loader);

                mWWWAssetLoaderQueue_TotalDict.Add(assetUrl, loader);
            }
            return depend;
        }
        else
        {
            if (!loader.isDone)
            {
                return batch.AddExistUncmpLoader(loader, WWWLoaderCmpCBFun, batch.BatchNotFoundHandle);
            }
            else
            {
                return batch.AddExistCmpLoader(loader, WWWLoaderCmpCBFun);
            }
        }
    }


    /// <summary>
    /// Configures a pooled loader, clamps out-of-range priorities to low, gives it one reference
    /// and hooks the batch's per-loader callback, then starts it or parks it on the wait list.
    /// </summary>
    WWWLoader LoadResources(WWWLoaderBatch batch, string path, WWWLoader.LoadCompleteCallBack_UpLayer fun, WWWLoader.AssetType assetType, WWWLoader.ResourceNotFoundCallBack_UpLayer fun2, AssetPRI assetPRIType = AssetPRI.DownloadPRI_Common, bool loadAllAfterSelfComplete = false)
    {
        WWWLoader loader = BatchManager.instance.CreateLoader();
        loader.name = path;
        loader.Reset();
        loader.assetPRIType = assetPRIType;
        if (loader.assetPRIType >= AssetPRI.DownloadPRI_Invalid)
        {
            loader.assetPRIType = AssetPRI.DownloadPRI_Low;
        }

        loader.assetType = assetType;
        loader.url = path;
        loader.loadAllAfterSelfComplete = loadAllAfterSelfComplete;
        loader.mLoadCompleteCallBack_UpLayer = fun;
        loader.mResourceNotFoundCallBack = fun2;
        loader.mCurrLoadComplete_InvokeBatchCB += batch.AfterEachLoaderCmpInvokeBatchCB;
        ++loader.WWWLoaderRefCount;

        // Example: four loaders loading with one counted as downloading gives 3, which is not
        // below the default cap of 3, so the new loader waits.
        int currActiveCnt = mWWWAssetLoaderQueue_LoadingList.Count - _wwwDownloadingAssetCnt;
        if (currActiveCnt < 0)
        {
            QLog.LogError("wwwAssetLoadingCnt is less than zero !!!");
        }
        if (currActiveCnt < mMaxParaLoadCount)
        {
            mWWWAssetLoaderQueue_LoadingList.Add(loader);
            loader.StartLoadRes();
        }
        else
        {
            mWWWAssetLoaderQueue_WaitList.Add(loader);
        }

        return loader;
    }

    /// <summary>
    /// Drops the finished loader from the loading list and promotes at most one waiter per call.
    /// </summary>
    public void OnOneWWWLoaderComplete(WWWLoader asset)
    {
        if (mWWWAssetLoaderQueue_LoadingList.Contains(asset))
        {
            mWWWAssetLoaderQueue_LoadingList.Remove(asset);
        }

        int firstPRI = 9;
        WWWLoader findLoader = null;
        // Lowest numeric priority wins; the strict comparison keeps the earliest waiter on ties,
        // and a start value of 9 means priorities of 9 or more are never picked.
        for (int i = mWWWAssetLoaderQueue_WaitList.Count, targetIndex = 0; targetIndex < i; ++targetIndex)
        {
            WWWLoader currLoader = mWWWAssetLoaderQueue_WaitList[targetIndex];
            if ((int)currLoader.assetPRIType < firstPRI)
            {
                firstPRI = (int)currLoader.assetPRIType;
                findLoader = currLoader;
            }
        }

        if (findLoader != null)
        {
            int currActiveCnt = mWWWAssetLoaderQueue_LoadingList.Count - _wwwDownloadingAssetCnt;
            if (currActiveCnt < 0)
            {
                QLog.LogError("wwwAssetLoadingCnt is less than zero !!!");
            }
            // The Contains check keeps a loader from being listed as loading twice.
            if (currActiveCnt < mMaxParaLoadCount && !mWWWAssetLoaderQueue_LoadingList.Contains(findLoader))
            {
                mWWWAssetLoaderQueue_WaitList.Remove(findLoader);
                mWWWAssetLoaderQueue_LoadingList.Add(findLoader);
                findLoader.StartLoadRes();
            }
        }
    }


    /// <summary>
    /// Removes every queued batch with this id and appends it to the downloaded list only if no
    /// batch with that id is already there.
    /// </summary>
    public void RemoveToDownloadedBatchList(WWWLoaderBatch batch)
    {
        for (int i = mBatchLoaderQueue.Count - 1; i >= 0; i--)
        {
            if (mBatchLoaderQueue[i].miBatchID == batch.miBatchID)
            {
                mBatchLoaderQueue.RemoveAt(i);
            }
        }

        for (int i = mDownloadedBatchs.Count - 1; i >= 0; i--)
        {
            if (mDownloadedBatchs[i].miBatchID == batch.miBatchID)
            {
                return;
            }
        }
        mDownloadedBatchs.Add(batch);
    }

    #region 用对象池来处理
    public WWWLoaderBatch CreateLoaderBatch()
    {
        return mWWWLoaderBatchPool.RentObject() as WWWLoaderBatch;
    }

    /// <summary>
    /// The pool identifies rented objects by their hash code, so the same instance must be handed
    /// back.
    /// </summary>
    public void DestroyLoaderBatch(WWWLoaderBatch loaderBatch)
    {
        mWWWLoaderBatchPool.GiveBackObject(loaderBatch.GetHashCode());
    }

    public WWWLoader CreateLoader()
    {
        return mWWWLoaderPool.RentObject() as WWWLoader;
    }

    /// <summary>
    /// Renaming first leaves no stale URL on the pooled object's name.
    /// </summary>
    public void DestoryLoader(WWWLoader asset)
    {
        asset.name = "WWWLoader_pool_obj";
        mWWWLoaderPool.GiveBackObject(asset.GetHashCode());
    }

    public void AddToCallbackQueue(WWWLoaderBatch batch)
    {
        // A batch already waiting is not queued again, so its callback fires once per drain.
        if (!mWaitCallBackBatchQueue.Contains(batch))
        {
            mWaitCallBackBatchQueue.Enqueue(batch);
        }
    }

    #endregion
}
