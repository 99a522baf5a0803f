/*
 * Multi-threaded download queue. StartRequestGetEx copies a DownResInfo into a DownResInfoEx with
 * an id and a URL, enqueues it under a lock and signals the workers. Each worker started by Start
 * dequeues requests, downloads synchronously into memory, checks or records the MD5, writes the
 * file and queues the result on ResponseQueue. OnUpdate dequeues one result per call and passes it
 * to ResService.HttpDownloadComplete, so completion is reported on whichever thread calls OnUpdate
 * rather than on the workers. Stop and OnDestroy clear the run flag that each worker loop polls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine;

public class WWWDownloader2
{
    /// <summary>
    /// Request record used by the workers: it copies each field listed below from the source info
    /// and adds a request id, URL, worker thread id and error text.
    /// </summary>
    public class DownResInfoEx : DownResInfo
    {
        public int Id;
        public string Url;

        public int ThreadId;
        public string Error;
        public DownResInfoEx(DownResInfo info) {
            priority = info.priority;
            md5 = info.md5;
            version = info.version;
            size = info.size;
            Path = info.Path;
            RetryTime = info.RetryTime;
            Callback = info.Callback;
            Result = info.Result;
            Size = info.Size;
            Buffer = info.Buffer;
            OutputPath = info.OutputPath;
            FileType = info.FileType;
        }
    }

    public static int downloadBufferSize = 8192;
    private List<Thread> _threads;
    private bool _threadStartFlag;
    /// <summary>
    /// Static, so it is shared by all WWWDownloader2 instances; each Set releases one waiting
    /// worker, which may belong to any instance.
    /// </summary>
    private static readonly AutoResetEvent DownloadEvent = new AutoResetEvent(false);

    /// <summary>
    /// Running byte total across all workers and all requests; GetByteDownloaded returns it
    /// whatever request id is passed.
    /// </summary>
    private int _downloadSizeForSpeed;

    /// <summary>
    /// Ids start at 0 and go up by one with each StartRequestGetEx call.
    /// </summary>
    private int _requestId;

    public Queue<DownResInfoEx> RequestQueue = new Queue<DownResInfoEx>();
    private readonly object _httpThreadRequestLocker = new object();

    public Queue<DownResInfoEx> ResponseQueue = new Queue<DownResInfoEx>();
    private readonly object _httpThreadResponseLocker = new object();
    private readonly object _byteDownloadDicLocker = new object();

    private string m_self_name = "normal";

    /// <summary>
    /// Reads the thread count from EngineModule.max_download_thread and keeps 1 when the config
    /// does not change it.
    /// </summary>
    public void Start()
    {
        int threadNum = 1;
        ClientInfo.ReadConfigNumber("EngineModule.max_download_thread", ref threadNum);

        this.Start(threadNum);
    }

    public void SetName(string name)
    {
        m_self_name = name;
    }

    /// <summary>
    /// Sets the run flag and fills the thread list: while the list is shorter than threadNum a new
    /// worker is appended, otherwise a dead worker at index i is replaced. After Stop the list is
    /// null, so Start(3) creates workers 0, 1 and 2, each logging to its own file.
    /// </summary>
    public void Start(int threadNum)
    {
        // Raises the per-host connection limit for ServicePoint objects created afterwards, so
        // several workers can download from the same server at once.
        ServicePointManager.DefaultConnectionLimit = 50;
        this._threadStartFlag = true;

        if (this._threads == null)
        {
            this._threads = new List<Thread>();
        }

        for (int i = 0; i < threadNum; ++i)
        {
            if (this._threads.Count < threadNum)
            {
                var t = new Thread(this.HandleHttpRequest, ClientInfo.threadStackSize);
                t.Start(i);
                this._threads.Add(t);
            }
            else
            {
                if (!this._threads[i].IsAlive)
                {
                    this._threads[i] = new Thread(this.HandleHttpRequest, ClientInfo.threadStackSize);
                    this._threads[i].Start(i);
                }
            }
        }

        QLog.Log("key-path >>> WWWDownloader2 Start With {0} Thread", threadNum);

    }

    /// <summary>
    /// Clears the run flag, then gives each live worker up to 800 ms to finish its current loop; a
    /// worker still inside a download keeps running after the list is dropped and exits when it
    /// next checks the flag.
    /// </summary>
    public void Stop()
    {
        this._threadStartFlag = false;
        if (this._threads != null)
        {
            for (int i = 0; i < this._threads.Count; ++i)
            {
                if (this._threads[i] == null)
                    continue;
                if (this._threads[i].IsAlive)
                {
                    this._threads[i].Join(800);
                    this._threads[i] = null;
                    QLog.Log("key-path >>> WWWDownloader2 Stop Thread {0}", i);
                }
            }
        }
        this._threads = null;
    }

    public void ChangeDownloadThreadNum(int threadNum)
    {
        Stop();
        Start(threadNum);
    }

    #region Http request

    /// <summary>
    /// Worker loop: each thread has its own log file named from m_self_name and its index, plus a
    /// read buffer and a StringBuilder for hashing that it reuses. With an empty queue it waits up
    /// to 200 ms on DownloadEvent and then checks again, so a new request is still picked up within
    /// that wait even without a signal.
    /// </summary>
    private void HandleHttpRequest(object status) {
        int threadId = (int) status;
        QLog.Log("HttpRequest Thread {0} Start", threadId);

        var stringBuilderThread = new System.Text.StringBuilder();
        QLogThread logThread = null;
        {
            logThread = new QLogThread();
            logThread.OpenLog(LOG_TYPE.SERVICE, string.Format("client_download_{0}_{1}.log", m_self_name , threadId));
            logThread.Log("HttpRequest Thread {0} Start", threadId);
        }
        
        byte[] buffer = new byte[WWWDownloader2.downloadBufferSize];
        while (_threadStartFlag) {
            DownResInfoEx requestData;
            bool sleep;
            // Only the dequeue is locked; the download itself runs outside the lock so other
            // workers can take requests in the meantime.
            lock (this._httpThreadRequestLocker) {
                if (RequestQueue.Count == 0) {
                    requestData = null;
                    sleep = true;
                } else {
                    requestData = RequestQueue.Dequeue();
                    sleep = false;
                }
            }
            if (sleep) {
                // 200ms
                WWWDownloader2.DownloadEvent.WaitOne(200);
            }
            if (requestData != null) {
                requestData.ThreadId = threadId;
                StartRequestInThread(requestData, stringBuilderThread, logThread, buffer);
            }
        }
        QLog.Log("[KeyPath] Download thread {0} stop",threadId);
        if (logThread != null) {
            logThread.Log("[KeyPath] Download thread {0} stop", threadId);
            logThread.CloseLog();
            logThread = null;
        }
    }

    public int StartRequestGetEx(DownResInfo request) {
        DownResInfoEx requestEx = new DownResInfoEx(request);
        requestEx.Id = this.GetRequestId();
        // A request with RetryTime above 0 builds its URL with true as the third argument, and a
        // first attempt uses false.
        if (request.RetryTime > 0) {
            requestEx.Url = Util.GetHTTPDownloadPath(requestEx.Path, requestEx.version, true);
        } else {
            requestEx.Url = Util.GetHTTPDownloadPath(requestEx.Path, requestEx.version, false);
        }

        lock (this._httpThreadRequestLocker) {
            RequestQueue.Enqueue(requestEx);
        }

        //发送事件
        WWWDownloader2.DownloadEvent.Set();
        return requestEx.Id;
    }

    public int GetRequestQueueCount()
    {
        // Read without taking the request lock, so the count can already be out of date.
        return RequestQueue.Count;
    }

    private int GetRequestId()
    {
        return _requestId++;
    }

    public long GetByteDownloaded(int requestId)
    {
        return this._downloadSizeForSpeed;
    }

    private void LogHelper(QLogThread logThread, String content, params object[] args) {
        if (logThread == null) {
            QLog.Log(content, args);
        } else {
            logThread.Log(content, args);
        }
    }

    /// <summary>
    /// Performs one synchronous GET whose timeout is ResDownloadTimeoutSecond times 1000 ms (a
    /// setting of 30 gives 30000 ms), reads the whole body into memory, then verifies or records
    /// the MD5. Each path, including the null-stream case and both catch blocks, hands requestData
    /// to AddToFinishQueue, and finally aborts the request and closes the response either way.
    /// </summary>
    private void StartRequestInThread(DownResInfoEx requestData, StringBuilder stringBuilderThread,QLogThread logThread, byte[] threadBuffer = null)
    {
        if (threadBuffer == null) {
            threadBuffer = new byte[WWWDownloader2.downloadBufferSize];
        }

        HttpWebRequest myHttpWebRequest = null;
        HttpWebResponse myHttpWebResponse = null;
        try
        {
            myHttpWebRequest = (HttpWebRequest)HttpWebRequest.Create(requestData.Url);
            myHttpWebRequest.Credentials = CredentialCache.DefaultCredentials;
            myHttpWebRequest.Timeout = Singleton<ResService>.GetInstance().ResDownloadTimeoutSecond * 1000;
            myHttpWebRequest.Proxy = null;
            myHttpWebRequest.KeepAlive = true;
            myHttpWebRequest.Method = "GET";
            using (myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse())
            {
                Stream myHttpResponseStream = myHttpWebResponse.GetResponseStream();
                if (myHttpResponseStream == null)
                {
                    LogHelper(logThread, "receive stream is null!!");
                    requestData.Result = DownloadResult.FAILED;
                    AddToFinishQueue(logThread, requestData);
                    return;
                }
                Array.Clear(threadBuffer, 0, threadBuffer.Length);
                byte[] bytes;
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    int bytesSize = 0;
                    while ((bytesSize = myHttpResponseStream.Read(threadBuffer, 0, threadBuffer.Length)) > 0)
                    {
                        _downloadSizeForSpeed += bytesSize;
                        memoryStream.Write(threadBuffer, 0, bytesSize);
                    }
                    bytes = memoryStream.ToArray();
                }

                if (Singleton<ResService>.GetInstance().BCheckMd5)
                {
                    // Uses this worker's own StringBuilder, so concurrent workers do not share
                    // hashing state.
                    var md5 = Util.MD5BufferThreadSafe(stringBuilderThread, bytes).ToLower();
                    var lmd5 = requestData.md5.ToLower();
                    if (md5 == lmd5)
                    {
                        requestData.Result = DownloadResult.SUCCESS;
                        GetStreamComplete(bytes, requestData);
                    }
                    else
                    {
                        LogHelper(logThread, "[KeyPath]md5 error: {0}", requestData.Path);
                        LogHelper(logThread, "[KeyPath]md5 1: {0}", md5);
                        LogHelper(logThread, "[KeyPath]md5 2: {0}", lmd5);
                        requestData.Result = DownloadResult.MD5_NOT_MATCH;
                        GetStreamComplete(null, requestData);
                    }
                }
                else
                {
                    requestData.md5 = Util.MD5BufferThreadSafe(stringBuilderThread, bytes).ToLower();
                    requestData.Result = DownloadResult.SUCCESS;
                    GetStreamComplete(bytes, requestData);
                }
                AddToFinishQueue(logThread, requestData);
            }
        } catch (WebException ex){
            LogHelper(logThread, "http request WebException {0} error {1}", requestData.Path, ex.Message);
            requestData.Error = ex.Message;
            requestData.Result = DownloadResult.FAILED;
            AddToFinishQueue(logThread, requestData);
        } catch (Exception ex) {
            LogHelper(logThread, "http request Exception {0} error {1}", requestData.Path, ex.Message);
            LogHelper(logThread,ex.StackTrace);
            requestData.Error = ex.Message;
            requestData.Result = DownloadResult.FAILED;
            AddToFinishQueue(logThread, requestData);
        } finally {
            if (myHttpWebRequest != null) {
                myHttpWebRequest.Abort();
            }
            if (myHttpWebResponse != null) {
                myHttpWebResponse.Close();
            }
        }
    }

    /// <summary>
    /// Writes a successful buffer to OutputPath, downgrades Result to FAILED if the write fails,
    /// and calls UpdateRes for ResList files that were written; ResService is notified later from
    /// OnUpdate, not here.
    /// </summary>
    private void GetStreamComplete(byte[] buffer, DownResInfoEx download_result)
    {
        if (buffer != null)
        {
            download_result.Size = buffer.Length;
            download_result.Buffer = buffer;
            if (download_result.Result == DownloadResult.SUCCESS)
            {
                if (FileHelperEx.WriteFile(buffer, download_result.OutputPath))
                {
                    if (download_result.FileType == DownResInfo.LocalFileType.ResList)
                    {
                        Singleton<ResService>.GetInstance().UpdateRes(download_result.Path, download_result.version, download_result.md5);
                    }
                }
                else
                {
                    download_result.Result = DownloadResult.FAILED;
                }
            }
        }
    }

    /// <summary>
    /// Called on the worker thread; the lock keeps the enqueue from overlapping with OnUpdate's
    /// dequeue.
    /// </summary>
    private void AddToFinishQueue(QLogThread logThread, DownResInfoEx result)
    {
        if (result == null)
        {
            return;
        }
        if (result.Result == DownloadResult.SUCCESS) {
            LogHelper(logThread, "WWWDownloader2 AddToFinishQueue: {0}", result.Path);
        }
        
        lock (this._httpThreadResponseLocker)
        {
            ResponseQueue.Enqueue(result);
        }
    }

    /// <summary>
    /// Delivers at most one result per call, so three finished downloads need three calls; the
    /// Count check happens before the lock is taken.
    /// </summary>
    public void OnUpdate() {
        if (ResponseQueue.Count == 0)
        {
            return;
        }

        DownResInfoEx result = null;
        lock (_httpThreadResponseLocker) {
            result = ResponseQueue.Dequeue();
        }
        Singleton<ResService>.GetInstance().HttpDownloadComplete(result);
    }

    #endregion


    #region back_function

    public void SetThreadStartFlag(bool flag)
    {
        _threadStartFlag = flag;
    }

    /// <summary>
    /// Clears the run flag and waits up to 800 ms for each worker, but unlike Stop it keeps the
    /// thread list.
    /// </summary>
    public void OnDestroy()
    {
        QLog.Log("WWWDownloader2 OnDestroy");

        this._threadStartFlag = false;
        if (this._threads == null)
            return;

        foreach (Thread t in this._threads.Where(t => t != null))
        {
            t.Join(800);
        }
    }

    #endregion
}
