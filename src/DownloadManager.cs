/*
 * Downloads the files of a diff list and tracks their progress for the loading screen.
 * AddBatchDownload merges each list into a pending set and a priority-sorted queue. Update sends
 * at most one queued file per call to ResService, subject to a backlog cap and a per-second
 * request cap. Each file's result comes back through EachFileDownloadComplete, which updates
 * counters and ends the batch. The paths not yet downloaded are saved to a JSON file by a
 * background writer thread, so an interrupted run can resume. FileDownloadState and
 * FileExtractState drive the UI and the update flow around this, and FileHelperEx does the file
 * reads, writes, copies and unzips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using LitJson;
using UnityEngine;

public class DownloadManager : Singleton<DownloadManager>
{
    public delegate void DownloadNecessaryComplete();

    /// <summary>
    /// file_list is passed only on a successful batch whose _downloadList.file_type is ZipFile;
    /// every other call leaves it null.
    /// </summary>
    public delegate void DownloadAllComplete(DownloadResult isSuccess, String[] file_list = null);

    public delegate void DownloadFileCompleteCallback(DownResInfo path);

    /// <summary>
    /// Selects what SyncTmpDownload hands to the writer thread: the whole unfinished list, or only
    /// the paths that succeeded since the last hand-off.
    /// </summary>
    private delegate void SyncTmpDownloadFunc();

    /// <summary>
    /// One entry is added per AddBatchDownload call. DoCallBack invokes all of them together when
    /// the batch succeeds or fails, and Reset then empties the list.
    /// </summary>
    private readonly List<DownloadAllComplete> _downloadAllCallback = new List<DownloadAllComplete>();
    /// <summary>
    /// True from the first AddBatchDownload until the batch ends. While it is true, a new batch is
    /// merged into the running one instead of resetting the state.
    /// </summary>
    private bool _isDownloading;
    private bool _isPaused;


    /// <summary>
    /// The request throttle is skipped when this value or _resServiceMaxUnHandleResNum is zero or
    /// negative. _resServiceThisSecond holds the start of the current one-second window, and
    /// _resServiceReqNumThisSecond counts the requests sent in that window.
    /// </summary>
    private int _resServiceMaxReqNumPerSecond = 5;
    private int _resServiceMaxUnHandleResNum;
    private int _resServiceReqNumThisSecond;
    private float _resServiceThisSecond;
    private float _totalDownSize = 0f;
    private float _currentDownSpeed = 0f;
    private float _globalDownSpeed = 0f;
    private float _lastCalcTime = 0f;
    private float _lastCalcDownSize = 0f;
    /// <summary>
    /// _currentDownSize and _actualDownSize both add the size of each successful file. The first
    /// feeds ShowDownSize; the second feeds both speed figures.
    /// </summary>
    private int _currentDownSize = 0;
    private int _actualDownSize = 0;
    private float _calBeginTime = 0f;
    /// <summary>
    /// Cleared by OnQuitFileDownloadState. From then on Update stops recomputing the speeds.
    /// </summary>
    private bool _isInFileDownloadStage = true;


    private int _needDownloadCount;
    private int _actualDownloadCount;
    /// <summary>
    /// Each request callback captures this value when it is issued. A failure increments it, so
    /// callbacks that arrive later from the failed batch are ignored.
    /// </summary>
    private int _batchId;
    private String[] _zipList;


    #region breakpoint download
    /// <summary>
    /// These fields are shared with the writer thread. _tmpDownloadAllList and _tmpDownloadSuccList
    /// are only swapped under _tmpDownloadSyncLocker; _downloadSuccList is touched only by the
    /// main-thread methods.
    /// </summary>
    private string _tmpDownloadPath;
    private DiffFileList _tmpDownloadAllList;
    private Thread _tmpDownloadWriteThread;
    /// <summary>
    /// Set after each hand-off so the writer wakes before its 200 ms timeout. Because it
    /// auto-resets, each Set wakes one wait.
    /// </summary>
    private static readonly AutoResetEvent _tmpDownloadWriteEvent = new AutoResetEvent(false);
    /// <summary>
    /// volatile so the writer loop sees the main thread clearing the flag.
    /// </summary>
    private volatile bool _tmpDownloadWriteThreadStartFlag;

    private List<string> _downloadSuccList = new List<string>();
    private List<string> _tmpDownloadSuccList = new List<string>();
    private readonly object _tmpDownloadSyncLocker = new object();
    /// <summary>
    /// A partial success list is handed to the writer every time this many files have completed.
    /// Reset keeps it at least 200 unless a dynamic value overrides it.
    /// </summary>
    private int _downloadStoreCount = 0;
    private int _downloadStoreCountDynamic = 0;
    #endregion

    private const int MaxHistorySize = 5;
    /// <summary>
    /// Sliding window of the last five per-interval speeds. Update shifts it left and appends the
    /// newest value.
    /// </summary>
    private readonly float[] _historySpeedPerSec = new float[MaxHistorySize];
    private DiffFileList _downloadList = new DiffFileList();
    /// <summary>
    /// Sorted ascending by priority, so index 0 is the next file to send. Update pops one entry per
    /// issued request.
    /// </summary>
    private List<PriorityInfo> _downloadListByPriority = new List<PriorityInfo>();
    /// <summary>
    /// Paths not yet downloaded successfully. This is what the writer persists, and reaching zero
    /// entries stops the writer.
    /// </summary>
    private DiffFileList _unfinishList = new DiffFileList();
    public float TotalDownSize
    {
        get { return this._totalDownSize; }
        set { this._totalDownSize = value; }
    }

    public float ShowDownSize
    {
        // Converts the count to megabytes in 1/128 MB steps: 3,145,728 >> 13 = 384, and 384 / 128
        // = 3.0.
        get { return (_currentDownSize >> 13) / 128.0f; }
    }

    public float ShowDownSpeed
    {
        // Both speeds are size per millisecond. The blend weights the whole-run average at 80
        // percent: global 500 and recent 1000 give 0.8*500 + 0.2*1000 = 600.
        get { return 0.8f * _globalDownSpeed + 0.2f * _currentDownSpeed; }
    }

    /// <summary>
    /// Leaves _isPaused, _batchId, _zipList and the writer thread untouched. _calBeginTime restarts
    /// the clock used for the global speed.
    /// </summary>
    public void Reset()
    {
        this._totalDownSize = 0f;
        this._currentDownSpeed = 0f;
        this._globalDownSpeed = 0f;
        _needDownloadCount = 0;
        _actualDownloadCount = 0;
        this._currentDownSize = 0;
        _actualDownSize = 0;
        this._calBeginTime = Time.time * 1000.0f;
        _isDownloading = false;
        _downloadAllCallback.Clear();
        if(_downloadList != null)
        {
            _downloadList.list.Clear();
            _downloadList.size = 0;
        }
        if (_downloadListByPriority != null)
        {
            _downloadListByPriority.Clear();
        }
        if (_unfinishList != null)
        {
            _unfinishList.list.Clear();
            _unfinishList.size = 0;
        }
        // Values of 200 or less are raised to 200: a config value of 50 becomes 200, while 500
        // stays 500.
        _downloadStoreCount = Convert.ToInt32(Singleton<LuaScriptMgr>.Instance.GetLuaTable("ConfigTable")["EngineModule.download_store_count"]);
        if(_downloadStoreCount<=200)
        {
            _downloadStoreCount = 200;
        }

        if(_downloadStoreCountDynamic>0)
        {
            //临时持久化的值，仅影响当前进程断点续传
            _downloadStoreCount = _downloadStoreCountDynamic;
        }
    }

    /// <summary>
    /// The cap applies to the sum of ResService's unhandled requests and its downloader queue. Zero
    /// or less disables it.
    /// </summary>
    public void SetMaxUnHandleResNum(int num)
    {
        _resServiceMaxUnHandleResNum = num;
        QLog.Log("DownloadManager SetMaxUnHandleResNum to {0}", num);
    }

    public void SetMaxReqNumPerSecond(int num)
    {
        _resServiceMaxReqNumPerSecond = num;
        QLog.Log("DownloadManager SetMaxReqNumPerSecond to {0}", num);
    }

    /// <summary>
    /// Also stored in _downloadStoreCountDynamic, so the value survives the next Reset.
    /// </summary>
    public void SetSaveTmpDownloadPerReqNum(int num)
    {
        _downloadStoreCount = num;
        _downloadStoreCountDynamic = num;
        QLog.Log("DownloadManager SetSaveTmpDownloadPerReqNum to {0}", num);
    }

    /// <summary>
    /// Only stops Update from issuing new requests; the speed calculation keeps running.
    /// </summary>
    public void Pause()
    {
        _isPaused = true;
        QLog.Log("DownloadManager Pause, {0} files waiting for download, res service unhandle request num {1}, downloader queue num {2}",
            _downloadList.list.Count, Singleton<ResService>.Instance.GetUnHandleResRequestNum(), Singleton<ResService>.Instance.GetDownloaderQueueNum());
    }

    public void Resume()
    {
        _isPaused = false;
        QLog.Log("DownloadManager Resume, {0} files waiting for download, res service unhandle request num {1}, downloader queue num {2}",
            _downloadList.list.Count, Singleton<ResService>.Instance.GetUnHandleResRequestNum(), Singleton<ResService>.Instance.GetDownloaderQueueNum());
    }

    public void OnQuitFileDownloadState()
    {
        _isInFileDownloadStage = false;
        QLog.Log("DownloadManager OnQuitFileDownloadState");
    }

    public void Update()
    {
        // Issues no more than one request per call, and only when neither limit below is reached.
        if (!_isPaused && _downloadListByPriority.Count != 0)
        {
            var resServiceBusy = false;

            if (_resServiceMaxUnHandleResNum > 0)
            {
                var total = Singleton<ResService>.Instance.GetUnHandleResRequestNum() + Singleton<ResService>.Instance.GetDownloaderQueueNum();
                if (total >= _resServiceMaxUnHandleResNum)
                {
                    resServiceBusy = true;
                }
            }

            if (_resServiceMaxReqNumPerSecond > 0)
            {
                // The window restarts once more than a second has passed since it began, which
                // zeroes the count.
                if (Time.realtimeSinceStartup > _resServiceThisSecond + 1.0f)
                {
                    _resServiceThisSecond = Time.realtimeSinceStartup;
                    _resServiceReqNumThisSecond = 0;
                }

                if (_resServiceReqNumThisSecond >= _resServiceMaxReqNumPerSecond)
                {
                    resServiceBusy = true;
                }
            }

            if (!resServiceBusy)
            {
                var path = _downloadListByPriority[0].path;
                // A queued path that is no longer pending is dropped, and nothing is issued on
                // this call.
                if (!_downloadList.list.ContainsKey(path))
                {
                    _downloadListByPriority.RemoveAt(0);
                    return;
                }
                var dataInfo = new DownResInfo();
                dataInfo.Path = path;
                dataInfo.md5 = _downloadList.list[dataInfo.Path].md5.ToString();
                // priority and version are read through their string form, so a value that is not
                // an integer throws here.
                dataInfo.priority = int.Parse(_downloadList.list[dataInfo.Path].priority.ToString());
                dataInfo.version = int.Parse(_downloadList.list[dataInfo.Path].version.ToString());
                dataInfo.OutputPath = Util.GetWritablePath(dataInfo.Path);
                dataInfo.FileType = _downloadList.file_type;
                var batch = _batchId;
                // Results from a batch that has since failed are discarded because _batchId no
                // longer matches.
                dataInfo.Callback = info => { if (batch == _batchId) EachFileDownloadComplete(info); };

                // Priorities of 7 and above are sent as 6.
                if (dataInfo.priority >= 7)
                    dataInfo.priority = 6;

                // The file leaves both queues before the request is created, so it cannot be
                // issued twice.
                _downloadList.list.Remove(path);
                _downloadListByPriority.RemoveAt(0);

                dataInfo.Result = DownloadResult.UNHANDLE;
                Singleton<ResService>.Instance.CreateNewLoadQuest(dataInfo);
                _resServiceReqNumThisSecond++;
            }
        }

        // Recomputes the speeds at most once per 1000 ms of game time.
        if (_isInFileDownloadStage && _isDownloading)
        {
            var refreshSpeedInterval = 1000;
            float currtime = Time.time * 1000f;
            if (currtime >= _lastCalcTime + refreshSpeedInterval)
            {
                var elapsedTime = currtime - _lastCalcTime;
                // The current size includes bytes ResService reports as still downloading, so a
                // large file in progress still raises the recent speed.
                float nowDownSize = _actualDownSize + Singleton<ResService>.Instance.GetDownloadingSize();
                float deltaSize = 0;
                // If nothing new arrived, only the time moves forward and the delta is zero, which
                // pulls the average down.
                if (nowDownSize > _lastCalcDownSize)
                {
                    deltaSize = nowDownSize - _lastCalcDownSize;
                    _lastCalcTime = currtime;
                    _lastCalcDownSize = nowDownSize;
                }
                else
                {
                    deltaSize = 0;
                    _lastCalcTime = currtime;
                }

                if (elapsedTime != 0)
                {
                    //丢掉最老的
                    for (int i = 1; i < MaxHistorySize; i++)
                    {
                        _historySpeedPerSec[i - 1] = _historySpeedPerSec[i];
                    }

                    // The average ramps up over the first few intervals. For example, 2,000,000
                    // units in 1000 ms stores 2000, and with the other four slots still zero the
                    // average is 2000 / 5 = 400.
                    _historySpeedPerSec[MaxHistorySize - 1] = deltaSize / elapsedTime;

                    float currentSpeed = 0;
                    for (int i = 0; i < MaxHistorySize; i++)
                    {
                        currentSpeed += _historySpeedPerSec[i];
                    }

                    //平均值
                    _currentDownSpeed = currentSpeed / MaxHistorySize;
                }
                
                if (currtime - _calBeginTime != 0)
                {
                    // Counts only completed files, divided by the milliseconds since the last
                    // Reset.
                    _globalDownSpeed = _actualDownSize / (currtime - _calBeginTime);
                }
            }
        }
    }

    /// <summary>
    /// The fileType argument only decides whether _zipList is filled; _downloadList.file_type is
    /// always set to NormalFile here.
    /// </summary>
    public void AddBatchDownload(DiffFileList downloadList, DownloadAllComplete allCallback, FileType fileType = FileType.NormalFile)
    {
        if (!_isDownloading)
            Reset();

        this._downloadList.file_type = FileType.NormalFile;

        // Only paths new to the pending set are counted, so sending the same list twice adds
        // nothing.
        _needDownloadCount += MergeDiffList(_downloadList, downloadList);

        _downloadAllCallback.Add(allCallback);

        // The whole queue is rebuilt from every pending path. List.Sort is unstable, so files with
        // equal priority can come out in any order.
        this._downloadListByPriority.Clear();
        foreach (KeyValuePair<string, DataInfo> kvp in _downloadList.list)
        {
            var path = kvp.Key;
            var dataInfo = kvp.Value;
            var priorityInfo = new PriorityInfo();
            priorityInfo.path = path;
            priorityInfo.priority = dataInfo.priority;
            _downloadListByPriority.Add(priorityInfo);
        }

        _downloadListByPriority.Sort((l, r) => l.priority.CompareTo(r.priority));

        // Computed from the pending set's accumulated size, in the same megabyte steps as
        // ShowDownSize.
        this._totalDownSize = (_downloadList.size >> 13) / 128.0f;

        _isDownloading = true;
        QLog.Log("AddBatchDownload1: need to download size:{0}M count:{1}", this._totalDownSize, this._needDownloadCount);

        if (fileType == FileType.ZipFile)
        {
            _zipList = _downloadList.list.Keys.ToArray();
        }

        // If no new files were counted since the last Reset, every registered callback gets
        // SUCCESS at once and nothing is persisted.
        if (_needDownloadCount == 0)
        {
            _isDownloading = false;
            this.DoCallBack(DownloadResult.SUCCESS);
            return;
        }

        // The unfinished set merges the incoming list, and the writer then receives the full
        // unfinished set.
        var mergeCount = MergeDiffList(_unfinishList, downloadList);
        var totalSize = (this._unfinishList.size >> 13) / 128.0f;
        QLog.Log("AddBatchDownload1: unfinished download size:{0}M merge_count:{1} total_count:{2}", totalSize, mergeCount, _unfinishList.list.Count);
        SyncTmpDownload(SyncAllTmpDownload);
    }

    /// <summary>
    /// A single failed file ends the whole batch. Every registered callback gets that result, and
    /// Reset clears the queues; downloads still in flight from that batch are then ignored.
    /// </summary>
    private void EachFileDownloadComplete(DownResInfo dataInfo)
    {
        // Each success removes the file from the unfinished set. When that set becomes empty,
        // SyncTmpDownload stops the writer, and the writer deletes the saved file as it exits.
        if (dataInfo.Result == DownloadResult.SUCCESS)
        {
            _currentDownSize += dataInfo.Size;
            _actualDownSize += dataInfo.Size;
            ++_actualDownloadCount;
            _unfinishList.size -= dataInfo.Size;
            _unfinishList.list.Remove(dataInfo.Path);

            _downloadSuccList.Add(dataInfo.Path);
            if(_unfinishList.list.Count == 0)
            {
                SyncTmpDownload(SyncAllTmpDownload);
            }
            else if(_actualDownloadCount%_downloadStoreCount==0)
            {
                SyncTmpDownload(SyncSuccTmpDownload);
            }

            // The batch completes when the success count reaches the number of distinct files
            // queued since the last Reset.
            if (_needDownloadCount == _actualDownloadCount)
            {
                if (_downloadList.file_type == FileType.ZipFile)
                {
                    this.DoCallBack(DownloadResult.SUCCESS, _zipList.ToArray());
                }
                else
                {
                    this.DoCallBack(DownloadResult.SUCCESS);
                }
                Reset();
            }
        }
        else
        {
            QLog.Log("EachFileDownloadComplete: {0} {1} Fail", dataInfo.Path, dataInfo.Result);
            // The batch id is incremented before the callbacks run, so requests still in flight
            // from this batch are already ignored.
            ++_batchId;
            DoCallBack(dataInfo.Result);
            Reset();
        }
    }

    #region breakpoint download

    /// <summary>
    /// Runs on the background thread that SyncTmpDownload starts. It loops until the start flag is
    /// cleared and then deletes the saved file.
    /// </summary>
    private void TmpDownloadWriter(object status)
    {
        int id = (int)status;
        QLog.Log("TmpDownloadWriter Thread {0} Start", id);

        // Holds the latest full list across passes. Later success lists are subtracted from it,
        // and it is rewritten each time.
        DiffFileList saveAll = null;
        while(_tmpDownloadWriteThreadStartFlag)
        {
            bool needSave = false;
            List<string> saveSucc = null;

            // The shared references are swapped out under the lock, so the main thread can keep
            // filling fresh lists while this thread serializes.
            lock(_tmpDownloadSyncLocker)
            {
                if(_tmpDownloadAllList!=null)
                {
                    saveAll = _tmpDownloadAllList;
                    _tmpDownloadAllList = null;
                    needSave = true;
                }
                if(_tmpDownloadSuccList.Count>0)
                {
                    saveSucc = _tmpDownloadSuccList;
                    _tmpDownloadSuccList = new List<string>();
                    needSave = true;
                }
            }

            // A pass writes only when it took something new and a full list has been received at
            // least once.
            if (!needSave || saveAll==null)
            {
                //如果没有需要临时保存的下载列表，则Sleep 0.2秒，既保证存储实时性，又降低了CPU的刚需
                _tmpDownloadWriteEvent.WaitOne(200);
            }
            else
            {
                //存储临时下载列表
                if (saveSucc != null)
                {
                    foreach (var path in saveSucc)
                    {
                        if (saveAll.list.ContainsKey(path))
                        {
                            saveAll.size -= saveAll.list[path].size;
                            saveAll.list.Remove(path);
                        }
                    }
                }
                // The shared buffer is cleared before each serialization, so only the current list
                // is written.
                CommonConst.TmpDownloadStringBuffer.Length = 0;
                JsonWriter writer = new JsonWriter(CommonConst.TmpDownloadStringBuffer);
                JsonMapper.ToJson(saveAll, writer);
                FileHelperEx.Instance.WriteTmpDownloadJson(_tmpDownloadPath, CommonConst.TmpDownloadStringBuffer.ToString());
                // Runs after each save, so a temp version is recorded alongside the saved list.
                Singleton<ResService>.Instance.SetTempVersion(ClientInfo.remoteResVersion);
            }
        }

        if (File.Exists(_tmpDownloadPath))
        {
            File.Delete(_tmpDownloadPath);
            QLog.Log("TmpDownloadWriter delete tmp_download");
        }

        QLog.Log("TmpDownloadWriter thread {0} stop", id);
    }

    private void SyncAllTmpDownload()
    {
        // The writer receives a new DiffFileList built from the unfinished set, rather than the
        // live set the main thread keeps changing.
        DiffFileList needsave = new DiffFileList(_unfinishList);
        lock(_tmpDownloadSyncLocker)
        {
            _tmpDownloadAllList = needsave;
            // Pending success paths are discarded because the full list already leaves them out.
            _tmpDownloadSuccList.Clear();
        }
        _downloadSuccList.Clear();
    }

    private void SyncSuccTmpDownload()
    {
        lock (_tmpDownloadSyncLocker)
        {
            _tmpDownloadSuccList.AddRange(_downloadSuccList);
        }
        _downloadSuccList.Clear();
    }

    /// <summary>
    /// Starts the writer the first time there is unfinished work, and then hands over data and
    /// wakes it. With nothing unfinished, it clears the flag and waits at most 10 ms for the
    /// thread; the thread exits on its own after its current wait.
    /// </summary>
    private void SyncTmpDownload(SyncTmpDownloadFunc func)
    {
        if (_unfinishList.list.Count > 0)
        {
            if(_tmpDownloadWriteThread==null)
            {
                _tmpDownloadWriteThreadStartFlag = true;
                _tmpDownloadPath = Util.GetWritablePath("pack/rawpack/tmp_download.json");
                _tmpDownloadWriteThread = new Thread(TmpDownloadWriter, ClientInfo.threadStackSize);
                _tmpDownloadWriteThread.IsBackground = true;
                _tmpDownloadWriteThread.Start(0);
            }
            func();
            _tmpDownloadWriteEvent.Set();
        }
        else
        {
            _tmpDownloadWriteThreadStartFlag = false;
            if(_tmpDownloadWriteThread != null)
            {
                _tmpDownloadWriteThread.Join(10);
                _tmpDownloadWriteThread = null;
                QLog.Log("SyncTmpDownload thread stop, time:{0}", Time.realtimeSinceStartup);
            }
        }
    }

    #endregion

    /// <summary>
    /// Invokes the callbacks in registration order. Callers reset only afterwards, so every
    /// callback sees the final counts.
    /// </summary>
    private void DoCallBack(DownloadResult result, String[] file_list = null)
    {
        for(int i = 0; i < _downloadAllCallback.Count; ++i)
        {
            _downloadAllCallback[i](result, file_list);
        }
    }

    /// <summary>
    /// Adds the entries of difflist2 whose paths are missing from difflist1 and increases
    /// difflist1's size by theirs. Existing paths keep their old info. Merging {a, b} into {b} adds
    /// a and returns 1.
    /// </summary>
    private int MergeDiffList(DiffFileList difflist1, DiffFileList difflist2)
    {
        int count = 0;
        foreach (KeyValuePair<string, DataInfo> kvp in difflist2.list)
        {
            var path = kvp.Key;
            var dataInfo = kvp.Value;
            if (!difflist1.list.ContainsKey(path))
            {
                ++count;
                difflist1.size += dataInfo.size;
                difflist1.list.Add(path, dataInfo);
            }
        }
        return count;
    }
}


/// <summary>
/// Shows localized download progress while DownloadManager fetches DownloadList, then routes the
/// batch result to UpdateControllerEx: extraction or finish on success, or an error state matching
/// the failure.
/// </summary>
public class FileDownloadState : StateMachine.GameStatePredependency.IGameStateListner
{
    public DiffFileList DownloadList;
    private string downloading_tips1;
    private string downloading_tips2;
    private string downloading_tips3;
    private string downloading_tips4;
    private string download_finish_tips;
    public FileType fileType;
    private float process_time;
    private int point_count;
    private string mTipsConfig = string.Empty;
    #region implemented abstract members of IGameState

    public string StateName
    {
        get { return "FileDownload"; }
    }

    /// <summary>
    /// Each tip starts with a built-in default that ReadLoadingModuleString may replace. After that
    /// the batch is started with UpdateDownloadCompleted as its callback.
    /// </summary>
    public override void OnStateEnter(StateMachine.StateMachineState pCurState)
    {
        QLog.Log("Enter State: {0}", StateName);

        downloading_tips1 = "已下载";
        ClientInfo.ReadLoadingModuleString("downloading_tips1", ref downloading_tips1);
        downloading_tips2 = "M/";
        ClientInfo.ReadLoadingModuleString("downloading_tips2", ref downloading_tips2);
        downloading_tips3 = "M, 下载速度:";
        ClientInfo.ReadLoadingModuleString("downloading_tips3", ref downloading_tips3);
        downloading_tips4 = "KB/s";
        ClientInfo.ReadLoadingModuleString("downloading_tips4", ref downloading_tips4);
        mTipsConfig = "正在下载最新文件";
        ClientInfo.ReadLoadingModuleString("downing_files", ref mTipsConfig);

        string downloadStr = "正在下载最新文件";
        ClientInfo.ReadLoadingModuleString("downing_files", ref downloadStr);

        UILoadPanel.Instance.ShowTips(downloadStr);

        Singleton<DownloadManager>.Instance.AddBatchDownload(DownloadList, UpdateDownloadCompleted, fileType);
    }

    private void UpdateDownloadCompleted(DownloadResult result, String[] file_list = null)
    {
        if (result == DownloadResult.SUCCESS)
        {
            UILoadPanel.Instance.ShowUpdateTips(download_finish_tips);
            QLog.Log("key->path>>>>> download complete file completed");

            if (fileType == FileType.ZipFile)
            {
                //假如说globle文件正常下载但是解压老失败，这里要把版本号校正
                Singleton<ResService>.Instance.ReloadRemoteVersionJson();
                Singleton<UpdateControllerEx>.Instance.ToFileExtract();
            }
            else
            {
                UILoadPanel.Instance.SetProcess(1.0f);
                Singleton<UpdateControllerEx>.Instance.ToUpdateFinish();
            }
        }
        else if (result == DownloadResult.TIME_OUT)
        {
            Singleton<UpdateControllerEx>.Instance.ToUpdateError(LoadingError.LS_TIMEOUT);
        }
        else if (result == DownloadResult.MD5_NOT_MATCH)
        {
            // For this one DitchName value, an MD5 mismatch is reported as LS_SERVER_IS_UPDATING
            // instead of LS_MD5_NOT_MATCH.
            if (ClientInfo.DitchName == "88")
            {
                Singleton<UpdateControllerEx>.Instance.ToUpdateError(LoadingError.LS_SERVER_IS_UPDATING);
            }
            else
            {
                Singleton<UpdateControllerEx>.Instance.ToUpdateError(LoadingError.LS_MD5_NOT_MATCH);
            }
        }
        else if (result == DownloadResult.FAILED)
        {
            Singleton<UpdateControllerEx>.Instance.ToUpdateError(LoadingError.LS_FILE_DOWNLOAD_ERROR);
        }
    }

    public override void OnStateQuit(StateMachine.StateMachineState pCurState)
    {
        QLog.Log("Quit State: {0}", StateName);
        Singleton<DownloadManager>.Instance.OnQuitFileDownloadState();
    }

    public override void OnStateUpdate(StateMachine.StateMachineState pCurState, float elapseTime)
    {
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("{0}{1:N2}{2}{3:N2}{4}{5:N2}{6}",
            downloading_tips1,
            Singleton<DownloadManager>.Instance.ShowDownSize,
            downloading_tips2,
            Singleton<DownloadManager>.Instance.TotalDownSize,
            downloading_tips3,
            Singleton<DownloadManager>.Instance.ShowDownSpeed,
            downloading_tips4);
        UILoadPanel.Instance.ShowUpdateTips(CommonConst.StringBuffer.ToString());

        // Maps progress into the 10 to 100 percent range: 30 of 120 MB gives 0.25 * 0.9 + 0.1 =
        // 0.325, shown as 32%.
        float value = Singleton<DownloadManager>.Instance.ShowDownSize / Singleton<DownloadManager>.Instance.TotalDownSize * 0.9f + 0.1f;

        UILoadPanel.Instance.SetProcess(value);
        UILoadPanel.Instance.ShowTips(mTipsConfig + (int)Math.Floor(value * 100) + "%");
    }

    public override void Free()
    {
    }

    #endregion
}

/// <summary>
/// Unzips extractList once on the first update after entering the state. Meanwhile it animates the
/// tip with dots, and it moves to finish or to an extract error when ZipLoader reports the result.
/// </summary>
public class FileExtractState : StateMachine.GameStatePredependency.IGameStateListner
{
    public string[] extractList;
    private string mTipsConfig;
    private float process_time;
    private int point_count;
    private bool mWorking;
    #region implemented abstract members of IGameState

    public string StateName
    {
        get { return "FileExtract"; }
    }

    public override void OnStateEnter(StateMachine.StateMachineState pCurState)
    {
        QLog.Log("Enter State: {0}", StateName);
        mTipsConfig = "正在解压文件";
        ClientInfo.ReadLoadingModuleString("extracting_file", ref mTipsConfig);
        UILoadPanel.Instance.ShowTips(mTipsConfig);
        mWorking = false;
    }

    public override void OnStateQuit(StateMachine.StateMachineState pCurState)
    {
        QLog.Log("Quit State: {0}", StateName);
    }

    public override void OnStateUpdate(StateMachine.StateMachineState pCurState, float elapseTime)
    {
        // mWorking makes sure UnzipFile is called only once per entry into the state.
        if (!mWorking)
        {
            Singleton<ZipLoader>.Instance.UnzipFile(extractList, result =>
            {
                if (result == ZipLoader.UnzipResult.Success)
                {
                    UnityEngine.Debug.Log("key->path>>>>> unzip file completed");
                    UILoadPanel.Instance.SetProcess(1.0f);
                    Singleton<UpdateControllerEx>.Instance.ToUpdateFinish();
                }
                else
                {
                    Singleton<UpdateControllerEx>.Instance.ToUpdateError(LoadingError.LS_EXTRACT_ERROR);
                }
            });
            mWorking = true;
        }

        process_time += Time.deltaTime;
        // Once per second the tip gets point_count dots. After the first pass the count runs 1 to
        // 6: when 6 dots are shown, the count resets to 0 and is then incremented to 1.
        if (process_time > 1.0f)
        {
            string points = string.Empty;
            for (int i = 0; i < point_count; ++i)
            {
                points += ".";
            }
            if (point_count >= 6)
            {
                point_count = 0;
            }
            UILoadPanel.Instance.ShowTips(mTipsConfig + points);
            process_time = 0;
            ++point_count;
        }
    }

    public override void Free()
    {
    }

    #endregion
}


/// <summary>
/// FileHelper for asset load and unzip operation.
/// </summary>
public class FileHelperEx
{
    /// <summary>
    /// Created on first access through Instance.
    /// </summary>
    private static FileHelperEx _instance;

    public static FileHelperEx Instance {
        get
        {
            if (_instance == null)
            {
                _instance = new FileHelperEx();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Copies a streaming asset to the same relative path under the writable location.
    /// </summary>
    public bool ExportFile(String path)
    {
        return FileHelperEx.WriteFile(this.ReadAllBytesInStreamingAsset(path), Util.GetWritablePath(path));
    }

    public String ReadAllText(String path)
    {
        return Encoding.UTF8.GetString(this.ReadFileByPath(path));
    }

    /// <summary>
    /// Creates the parent directory if needed. Failures are logged and swallowed, so the caller
    /// cannot tell whether the write happened; the same holds for the other Write* methods.
    /// </summary>
    public void WriteAllBytes(String path, byte[] content)
    {
        try
        {
            var writable_path = Util.GetWritablePath(path);
            var fileInfo = new FileInfo(writable_path);
            var dirInfo = fileInfo.Directory;
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
            File.WriteAllBytes(writable_path, content);
        }
        catch (Exception ex)
        {
            QLog.Log("Write file {0} error: {1}", path, ex.Message);
        }
    }

    public void WriteAllBytesAbs(String path, byte[] content)
    {
        try
        {
            var fileInfo = new FileInfo(path);
            var dirInfo = fileInfo.Directory;
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
            File.WriteAllBytes(path, content);
        }
        catch (Exception ex)
        {
            QLog.Log("Write file {0} error: {1}", path, ex.Message);
        }
    }

    public void WriteAllText(String path, String content)
    {
        try
        {
            var writable_path = Util.GetWritablePath(path);
            var fileInfo = new FileInfo(writable_path);
            var dirInfo = fileInfo.Directory;
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
            File.WriteAllText(writable_path, content);
        }
        catch (Exception ex)
        {
            QLog.Log("Write file {0} error: {1}", path, ex.Message);
        }
    }

    /// <summary>
    /// Takes an absolute path, unlike WriteAllText, which resolves the path through
    /// Util.GetWritablePath.
    /// </summary>
    public void WriteTmpDownloadJson(String path, String content)
    {
        try
        {
            var fileInfo = new FileInfo(path);
            var dirInfo = fileInfo.Directory;
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
            File.WriteAllText(path, content);
        }
        catch (Exception ex)
        {
            QLog.Log("Write file {0} error: {1}", path, ex.Message);
        }
    }

    public byte[] ReadAllBytes(String path)
    {
        return this.ReadFileByPath(path);
    }

    /// <summary>
    /// Prefers a copy in the writable location but reads it through Util.GetReadablePath. If no
    /// writable copy exists, or any exception occurs, it falls back to the streaming asset.
    /// </summary>
    private byte[] ReadFileByPath(String path)
    {
        try
        {
            var writable_path = Util.GetWritablePath(path);
            if (File.Exists(writable_path))
            {
                return File.ReadAllBytes(Util.GetReadablePath(path, true));
            }
            return this.ReadAllBytesInStreamingAsset(path);
        }
        catch (Exception ex)
        {
            QLog.Log("Read File {0} error, trying to read origin file: {1}", path, ex.Message);
            return this.ReadAllBytesInStreamingAsset(path);
        }
    }

    public string ReadAllTextInStreamingAsset(string path)
    {
        return Encoding.UTF8.GetString(this.ReadAllBytesInStreamingAsset(path));
    }

    public byte[] ReadAllBytesInStreamingAsset(string path)
    {
        return Unity3DHelper.readBytesFromAssets(Util.StripFirstSplash(path));
    }

    /// <summary>
    /// The asset bytes are read even when the file exists and nothing is written. Only a missing
    /// file or force_export causes a write.
    /// </summary>
    private void exportFileByPath(String db_path, bool force_export = false)
    {
        var path = Util.GetWritablePath(db_path);
        var data = Unity3DHelper.readBytesFromAssets(db_path);
        if (!File.Exists(path) || force_export)
        {
            FileHelperEx.WriteFile(data, Util.GetWritablePath(path));
        }
    }

    /// <summary>
    /// FileMode.Create truncates an existing file. It returns false if the directory cannot be
    /// created or the write throws.
    /// </summary>
    public static Boolean WriteFile(byte[] buffer, String dst)
    {
        if (!CreateParentDirectory(dst))
        {
            return false;
        }
        try
        {
            var dstStream = new FileStream(dst, FileMode.Create, FileAccess.Write);
            dstStream.Position = 0;
            dstStream.Write(buffer, 0, buffer.Length);
            dstStream.Flush();
            dstStream.Close();
            return true;
        }
        catch (Exception ex)
        {
            QLog.Log("WriteFile error   file[{0}]   error[{1}]", dst, ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Copies the stream in chunks the size of buffer, 4096 bytes by default. A caller may pass a
    /// buffer to reuse across calls. It returns true when Read returns zero at the end of the
    /// stream.
    /// </summary>
    public static Boolean WriteFile(System.IO.Stream stream, String dst, byte[] buffer = null)
    {
        if (!CreateParentDirectory(dst))
        {
            return false;
        }
        try
        {
            var dstStream = new FileStream(dst, FileMode.Create, FileAccess.Write);
            if (buffer == null)
            {
                buffer = new byte[4096];
            }
            var keepReading = true;
            while (keepReading)
            {
                var readLength = stream.Read(buffer, 0, buffer.Length);
                if (readLength > 0)
                {
                    dstStream.Write(buffer, 0, readLength);
                    continue;
                }
                dstStream.Flush();
                dstStream.Close();
                keepReading = false;
                return true;
            }
            return true;
        }
        catch (Exception ex)
        {
            QLog.Log("WriteFile error   file[{0}]   error[{1}]", dst, ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Returns true when the directory already exists or is created, and false if creating it
    /// throws.
    /// </summary>
    public static Boolean CreateParentDirectory(String file)
    {
        try
        {
            var fileInfo = new FileInfo(file);
            var dirInfo = fileInfo.Directory;
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
            return true;
        }
        catch (Exception ex)
        {
            QLog.Log("CreateParentDirectory error   file[{0}]    error[{1}]", file, ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Dequeues and appends each source in order, so the queue ends up consumed. A missing source
    /// closes and deletes the partial output and returns false. With over_ride false, an existing
    /// destination is left untouched.
    /// </summary>
    public static Boolean FileConcat(String dest_file, Queue<String> src_file_list, bool over_ride = true)
    {
        if (!over_ride && File.Exists(dest_file))
        {
            return false;
        }
        if (!CreateParentDirectory(dest_file))
        {
            return false;
        }
        try
        {
            var dstStream = new FileStream(dest_file, FileMode.Create);
            while (src_file_list.Count > 0)
            {
                var file_path = src_file_list.Dequeue();
                if (!File.Exists(file_path))
                {
                    dstStream.Close();
                    File.Delete(dest_file);
                    return false;
                }
                var fileBytes = File.ReadAllBytes(file_path);
                dstStream.Write(fileBytes, 0, fileBytes.Length);
            }
            dstStream.Flush();
            dstStream.Close();
            return true;
        }
        catch (Exception ex)
        {
            QLog.Log("FileConcat error  to file[{0}]    error[{1}]", dest_file, ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Creates the target directory if it is absent. Any extraction exception is logged and
    /// returned as false.
    /// </summary>
    public static Boolean UnzipToDirectory(String target_path, String zip_file_path)
    {
        try
        {
            if (!Directory.Exists(target_path))
            {
                Directory.CreateDirectory(target_path);
            }
            var fastZip = new ICSharpCode.SharpZipLib.Zip.FastZip();
            fastZip.ExtractZip(zip_file_path, target_path, String.Empty);
            return true;
        }
        catch (Exception ex)
        {
            QLog.Log("UnzipToDirectory  zipfile[{0}]    targetpath[{1}]   error[{2}]", zip_file_path, target_path, ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Returns false without copying when the source is missing. over_ride is passed to File.Copy,
    /// which throws, and so returns false here, when the destination exists and overwrite is off.
    /// </summary>
    public static Boolean CopyFile(String src_path, String dest_path, bool over_ride = true)
    {
        if (!File.Exists(src_path))
        {
            return false;
        }
        if (!CreateParentDirectory(dest_path))
        {
            return false;
        }
        try
        {
            File.Copy(src_path, dest_path, over_ride);
            return true;
        }
        catch (Exception ex)
        {
            QLog.Log("CopyFile error    from[{0}]   to[{1}] error[{2}]", src_path, dest_path, ex.Message);
            return false;
        }
    }
}
