/*
 * Groups the WWWLoaders a request depends on and raises one completion callback once all of them
 * are finished. AddExistUncmpLoader subscribes the batch's check to a loader's completion event,
 * while AddExistCmpLoader runs the check at once. CmpInsertElementToBatch closes the batch and
 * runs the check again. The check passes only when insertion is closed and every loader is done;
 * the callback then runs directly or is queued in BatchManager. If any loader failed, the ref
 * count is zeroed instead, and Reset clears all state so the instance can be reused.
 */
using System;
using System.Collections.Generic;
using EngineCore;

public class WWWLoaderBatch : IPooledObjSupporter
{
    /// <summary>
    /// Batch全部加载完成后的回调
    /// </summary>
    /// <param name="batch"></param>
    public delegate void BatchComplete(WWWLoaderBatch batch);

    /// <summary>
    /// AssetBundle寻找失败的回调
    /// 如果没有提供这个回调，那和BatchComplete一样处理
    /// </summary>
    /// <param name="batch"></param>
    /// <param name="url"></param>
    public delegate void BatchNotFoundCallBack(WWWLoaderBatch batch, string url);

    public int miBatchID;

    private string mBatchName;

    private int mBatchRefCount;

    /// <summary>
    /// Stays false until CmpInsertElementToBatch, which keeps the batch from completing while
    /// loaders are still being added.
    /// </summary>
    private bool mFlag_InsertElementToBatchEnd;

    /// <summary>
    /// Ensures mBatchCompleteEvent fires at most once, even if HandleBatchCompleteCallBack runs
    /// more than once.
    /// </summary>
    private bool mFlagBatchEventHasCalled;

    private List<object> mBatchParams;

    //数据队列只可以追加
    private List<DependentWWWAssetLoader> mDependentLoaderQueue;

    //回调
    public BatchComplete mBatchCompleteEvent;

    public BatchNotFoundCallBack mBatchNotFoundEvent;

    /// <summary>
    /// Shared counter behind GetHashCode; myHashIndex stays -1 until the first GetHashCode call on
    /// an instance.
    /// </summary>
    private static int hashIndex = 0;
    private int myHashIndex = -1;

    //强制回调/延迟回调
    private bool mImmediateCallBack;
    public WWWLoaderBatch()
    {
        mBatchParams = new List<object>();

        mDependentLoaderQueue = new List<DependentWWWAssetLoader>();

        mBatchName = "NoName";
        miBatchID = 0;
        mBatchRefCount = 0;
        mBatchCompleteEvent = null;
        mBatchNotFoundEvent = null;
        mFlag_InsertElementToBatchEnd = false;
        mFlagBatchEventHasCalled = false;
        mImmediateCallBack = false;
    }

    /// <summary>
    /// 标记一个批是否结束
    /// </summary>
    /// <value><c>true</c> if flag batch has completed; otherwise, <c>false</c>.</value>
    public bool Flag_BatchHasCompleted
    {
        get
        {
            // Unlike IsBatchQueueCompleted, this is false when any loader has failed.
            return DetectIsBatchLoadCompleted ();
        }
    }

    /// <summary>
    /// 添加参数接口
    /// </summary>
    public List<object> batchParams
    {
        get
        {
            return mBatchParams;
        }
        set
        {
            if (mBatchParams != value)
            {
                mBatchParams = value;
            }
        }
    }

    /// <summary>
    /// 依赖加载器队列
    /// 只增不减
    /// </summary>
    /// <value></value>
    public List<DependentWWWAssetLoader> dependentLoaderQueue
    {
        get
        {
            return mDependentLoaderQueue;
        }
    }

    /// <summary>
    /// Batch 引用计数，标记当前Batch是添加了多少次
    /// </summary>
    public int BatchRefCount
    {
        get
        {
            return mBatchRefCount;
        }
        set
        {
            if (mBatchRefCount != value)
            {
                mBatchRefCount = value;
            }
        }
    }

    public int totalDependentAssetNumInQueue
    {
        get
        {
            return mDependentLoaderQueue.Count;
        }
    }

    public bool _isErrorLoaderExist
    {
        get
        {
            int depLoaderCnt = mDependentLoaderQueue.Count;
            for (int i = 0; i < depLoaderCnt; i++)
            {
                // Becomes true as soon as one dependent loader reports a failed load; an empty
                // queue gives false.
                if (mDependentLoaderQueue[i]._ContainLoadFail)
                {
                    return true;
                }
            }
            return false;
        }
    }


    /// <summary>
    /// Leaves myHashIndex untouched, so a reused instance keeps its hash value.
    /// </summary>
    public void Reset()
    {
        mBatchName = "NoName";

        miBatchID = 0;

        mBatchRefCount = 0;

        mBatchParams.Clear();

        mDependentLoaderQueue.Clear();

        mBatchCompleteEvent = null;

        mBatchNotFoundEvent = null;

        mFlag_InsertElementToBatchEnd = false;

        mFlagBatchEventHasCalled = false;

        mImmediateCallBack = false;
    }

    public void SetBatchName(string BatchName)
    {
        mBatchName = BatchName;
    }

    public string GetBatchName()
    {
        return mBatchName;
    }

    /// <summary>
    /// 设置立刻回调flag
    /// </summary>
    /// <param name="flag"></param>
    public void SetImmediateCallBack(bool flag)
    {
        mImmediateCallBack = flag;
    }

    /// <summary>
    /// 当对Batch追加元素完毕Batch时调用
    /// 工作如下事情
    /// 1：标志添加已经完成
    /// 2：主动回调一次
    /// </summary>
    public void CmpInsertElementToBatch()
    {
        // The flag must be set before the check, because the check returns early while the flag is
        // false.
        mFlag_InsertElementToBatchEnd = true;

        //有时候实际加载立刻完毕了，还没来的急append到batch中就需要调用回调了。
        AfterEachLoaderCmpInvokeBatchCB();
    }

    /// <summary>
    ///  添加没有加载或者正在加载的loader
    ///  loader没有加载完，需要对回调函数进行挂载
    /// </summary>
    public DependentWWWAssetLoader AddExistUncmpLoader(WWWLoader Loader, WWWLoader.LoadCompleteCallBack_UpLayer WWWLoaderCmpCBFun = null, WWWLoader.ResourceNotFoundCallBack_UpLayer NotFoundCallBack = null)
    {
        // Each add raises the loader's ref count, so a loader shared by several batches counts
        // every one of them.
        Loader.WWWLoaderRefCount++;

        // Combining a null delegate leaves the existing subscriptions unchanged, so the optional
        // callbacks can be omitted.
        Loader.mLoadCompleteCallBack_UpLayer += WWWLoaderCmpCBFun;

        Loader.mResourceNotFoundCallBack += NotFoundCallBack;

        // From here on, each completion of this loader runs this batch's check.
        Loader.mCurrLoadComplete_InvokeBatchCB += AfterEachLoaderCmpInvokeBatchCB;
        return AddLoaderToDependQueue(Loader);
    }

    /// <summary>
    /// 添加已经加载完的Loader
    /// loader添加到Batch队列中后立刻调用回调
    /// </summary>
    public DependentWWWAssetLoader AddExistCmpLoader(WWWLoader Loader,
                          WWWLoader.LoadCompleteCallBack_UpLayer WWWLoaderCmpCBFun = null)
    {
        Loader.WWWLoaderRefCount++;

        var existLoader = AddLoaderToDependQueue(Loader);

        if (WWWLoaderCmpCBFun != null)
        {
            WWWLoaderCmpCBFun(existLoader);
        }
        // The check does nothing until CmpInsertElementToBatch has closed the batch, so adding
        // finished loaders early cannot complete it too soon.
        AfterEachLoaderCmpInvokeBatchCB();
        return existLoader;
    }

    /// <summary>
    /// 寻找当前依赖加载器是否在存在与队列中
    /// </summary>
    /// <param name="assetUrl"></param>
    /// <returns></returns>
    public DependentWWWAssetLoader FindDependentLoaderInQueue(string assetUrl)
    {
        int depend_size = dependentLoaderQueue.Count;
        for (int i = 0; i < depend_size; ++i)
        {
            // Matches on the loader's url and returns the first hit, or null if none matches.
            if (dependentLoaderQueue[i].MainLoader.url == assetUrl)
            {
                return dependentLoaderQueue[i];
            }
        }
        return null;
    }

    /// <summary>
    /// AssetLoader添加到mDependentLoaderQueue,并添加回调
    /// </summary>
    public DependentWWWAssetLoader AddLoaderToDependQueue(WWWLoader CurrLoader)
    {
        DependentWWWAssetLoader dependInst = new DependentWWWAssetLoader();
        dependInst.MainLoader = CurrLoader;
        mDependentLoaderQueue.Add(dependInst);
        return dependInst;
    }

    /// <summary>
    /// 每个加载器加载完毕时都需要调用
    /// 标记如果这个Batch需要检查是否回调
    /// 1：Batch作为一个较顶层的资源返回类，理应当执行所有返回操作，并将Batch释放
    /// 2：返回结果 OK， ERROR
    /// </summary>
    public void AfterEachLoaderCmpInvokeBatchCB()
    {
        // Runs for every finished loader, but acts only once insertion is closed and the last
        // loader has finished.
        if (!IsBatchQueueCompleted())
        {
            return;
        }
        if (!_isErrorLoaderExist)
        {
			try
			{
                // Immediate delivery needs both the batch's own flag and BatchManager's
                // permission; otherwise the batch waits in BatchManager's callback queue.
                if (mImmediateCallBack && BatchManager.instance.CanBatchCallBack)
                {
                    HandleBatchCompleteCallBack ();
                }
                else
                {
                    BatchManager.instance.AddToCallbackQueue (this);
                }
			}
			catch(Exception ex)
			{
                // An exception thrown by the callback is logged with the batch name instead of
                // passing back up to the loader that finished last.
                QLog.LogError("{0}, batchName={1}", (ex as System.Exception).ToString(),mBatchName);	
			}
        }
        else
        {
            // A failed batch gets no completion callback here; its ref count is simply cleared.
            BatchRefCount = 0;
        }
    }

    public void HandleBatchCompleteCallBack()
    {
        // The batch leaves BatchManager's downloaded list even when no callback is set or the
        // callback has already fired.
        BatchManager.instance.RemoveToDownloadedBatchList(this);
        if (mBatchCompleteEvent != null && !mFlagBatchEventHasCalled)
        {
            mFlagBatchEventHasCalled = true;
        	mBatchCompleteEvent(this);
        }
    }

    /// <summary>
    /// 内部检查Batch队列是否已经完成
    /// 1：当前插入完成
    /// 2：队列中对应的Loader全部都为完成状态
    /// </summary>
    private bool DetectIsBatchLoadCompleted()
    {
        return IsBatchQueueCompleted() && !_isErrorLoaderExist;
    }

    private bool IsBatchQueueCompleted()
    {
        if (mFlag_InsertElementToBatchEnd)
        {
            // An empty queue counts as complete once insertion is closed.
            for (int i = 0; i < dependentLoaderQueue.Count; ++i)
            {
                if (dependentLoaderQueue[i].MainLoader.isDone == false)
                {
                    return false;
                }
            }
            return true;
        }
        return false;
    }

    public void BatchNotFoundHandle(string url)
    {
        if (mBatchNotFoundEvent != null)
        {
            // The handler is cleared after one call, so later not-found reports for the same batch
            // are ignored.
            mBatchNotFoundEvent(this, url);
            mBatchNotFoundEvent = null;
        }
    }

    /// <summary>
    /// 检查Batch是否有效
    /// </summary>
    /// <param name="batch"></param>
    /// <returns></returns>
    public static bool CheckBatchValid(WWWLoaderBatch batch)
    {
        if (batch == null)
        {
            QLog.LogWarning("Batch Invalid:Batch is Null");
            return false;
        }
        if (batch.dependentLoaderQueue == null ||
           batch.dependentLoaderQueue.Count < 1 ||
           batch.Flag_BatchHasCompleted == false)
        {
            // An invalid batch loses one reference; a null batch is only logged.
            batch.BatchRefCount--;
            QLog.LogWarning("Batch Invalid:Batch name = {0}", batch.GetBatchName());
            return false;
        }

        return true;
    }

    /// <summary>
    /// 清理Batch 引用计数，释放批次的回调，绑定的AB引用计数由ModelManager做释放
    /// </summary>
    /// <param name="batch"></param>
    public static void ClearBatch(WWWLoaderBatch batch)
    {
        if (batch != null)
        {
            // Only the ref count, the completion callback and the BatchManager listing are
            // cleared; the not-found callback and the loader queue stay as they are.
            batch.BatchRefCount = 0;

            batch.mBatchCompleteEvent = null;

            BatchManager.instance.RemoveToDownloadedBatchList(batch);
        }
    }

    public override int GetHashCode()
    {
        // The id is assigned on first use: the first batch hashed gets 1, the next 2, and so on.
        // When the counter reaches int.MaxValue it is set to 0, so that batch gets 0 and counting
        // restarts.
        if (myHashIndex < 0)
        {
            hashIndex++;
            if (hashIndex >= int.MaxValue)
            {
                hashIndex = 0;
            }

            myHashIndex = hashIndex;
        }
        return myHashIndex;
    }
}
