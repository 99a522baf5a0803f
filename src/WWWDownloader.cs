/*
 * Downloads one resource at a time over HTTP using asynchronous HttpWebRequest callbacks.
 * CreateWWWDownloader resets state and starts the request, RespCallback opens the response stream,
 * and ReadCallBack keeps reading 1024-byte chunks into a MemoryStream until the stream ends, then
 * checks or records the MD5. Success, failures and timeouts are reported through
 * GetStreamComplete. It writes the file on success, stores the result on the DownResInfo, notifies
 * ResService.HttpDownloadComplete and clears isDownloading. The callbacks run on thread-pool
 * threads, so the shared fields are written away from the calling thread.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

public class WWWDownloader
{
	public bool isDownloading;
	DownResInfo m_down_info;
	/// <summary>
	/// Start time of the current download, set by Reset; ReadCallBack measures the overall time
	/// limit from it.
	/// </summary>
	DateTime _downloadTime;
    int mRetryTimes;
    DownloadResult m_download_result;
    string url;
    /// <summary>
    /// Milliseconds to wait for the response before TimeoutCallback aborts the request (30000 ms is
    /// 30 s).
    /// </summary>
    const int MAX_TIME_OUT = 30000;
    int mByteDownload = 0;
    public int bytesDownloaded
    {
        get { return mByteDownload; }
        set { mByteDownload = value; }
    }
    const int BUFFER_SIZE = 1024;
    MemoryStream mStream;
    /// <summary>
    /// Overall download time limit in seconds; the 120 default is replaced by ResService's
    /// ResDownloadTimeoutSecond on every Reset.
    /// </summary>
    int mMaxTimeoutSecond = 120;

    /// <summary>
    /// Returns the downloader to an idle state and disposes the previous MemoryStream;
    /// CreateWWWDownloader calls it first, which also restarts the timing.
    /// </summary>
    public void Reset()
    {
        this.isDownloading = false;
        this.m_down_info = null;
        this.m_download_result = DownloadResult.UNHANDLE;
        this._downloadTime = DateTime.Now;
        this.url = string.Empty;
        this.mByteDownload = 0;
        if (mStream != null)
        {
            mStream.Dispose();
            mStream = null;
        }
        this.mMaxTimeoutSecond = Singleton<ResService>.GetInstance().ResDownloadTimeoutSecond;
    }

    /// <summary>
    /// Per-request bundle passed as AsyncState through the begin/end callbacks, holding the
    /// request, the response, the response stream and the read buffer that every chunk reuses.
    /// </summary>
    public class RequestState
    {
        // This class stores the State of the request.
        const int BUFFER_SIZE = 1024;
        public StringBuilder requestData;
        public byte[] BufferRead;
        public HttpWebRequest request;
        public HttpWebResponse response;
        public Stream streamResponse;
        public RequestState()
        {
            BufferRead = new byte[BUFFER_SIZE];
            requestData = new StringBuilder("");
            request = null;
            streamResponse = null;
        }
    }

    public void CreateWWWDownloader(DownResInfo data) {
        Reset();
        QLog.Log("CreateWWWDownloader: {0}", data.Path);
        isDownloading = true;
        m_down_info = data;
        mStream = new MemoryStream();
        url = Util.GetHTTPDownloadPath(data.Path, data.version, false);
        try {
            HttpWebRequest myHttpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);
            myHttpWebRequest.Method = "GET";
            myHttpWebRequest.KeepAlive = true;
            myHttpWebRequest.Proxy = null;
            RequestState myRequestState = new RequestState();
            myRequestState.request = myHttpWebRequest;
            IAsyncResult RespAsyncHndl = myHttpWebRequest.BeginGetResponse(new AsyncCallback(RespCallback), myRequestState);
            // If the response handle is not signalled within MAX_TIME_OUT, TimeoutCallback aborts
            // the request once (executeOnlyOnce is true); EndGetResponse then throws a
            // WebException with status RequestCanceled.
            ThreadPool.RegisterWaitForSingleObject(RespAsyncHndl.AsyncWaitHandle,
                                                              new WaitOrTimerCallback(TimeoutCallback),
                                                              (object)myHttpWebRequest,
                                                              MAX_TIME_OUT,
                                                              true);
        } catch (WebException ex) {
            QLog.Log("[KeyPath] HttpWebRequest WebException: {0}, status code: {1}, file: {2}", ex.Message, ex.Status, url);
            // Setup failures are reported at once on the caller's thread with a null buffer, so
            // isDownloading is already false when this returns.
            GetStreamComplete(null, DownloadResult.FAILED);
        } catch (Exception ex) {
            QLog.Log("[KeyPath]HttpWebRequest Exception: {0}, file: {1}", ex.Message, url);
            GetStreamComplete(null, DownloadResult.FAILED);
        }
    }

    void RespCallback(IAsyncResult asynchronousResult)
    {
        RequestState myRequestState = (RequestState)asynchronousResult.AsyncState;
        try
        {
            myRequestState = (RequestState)asynchronousResult.AsyncState;
            HttpWebRequest myHttpWebRequest = myRequestState.request;
            myRequestState.response = (HttpWebResponse)myHttpWebRequest.EndGetResponse(asynchronousResult);
            // Read the response into a Stream object.
            Stream responseStream = myRequestState.response.GetResponseStream();
            myRequestState.streamResponse = responseStream;
            // Starts the read chain; each ReadCallBack issues the next BeginRead until a read
            // returns 0.
            IAsyncResult asynchronousInputRead = responseStream.BeginRead(myRequestState.BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), myRequestState);
        }
        catch (WebException ex) {
            QLog.Log("[KeyPath]Http Response WebException: {0}, status code: {1}, file: {2}", ex.Message, ex.Status, url);
            // Abort makes EndGetResponse fail with RequestCanceled, so a TimeoutCallback abort is
            // reported as TIME_OUT; other web errors count as FAILED.
            GetStreamComplete(null, ex.Status == WebExceptionStatus.RequestCanceled ? DownloadResult.TIME_OUT : DownloadResult.FAILED);
        }
    }

    void ReadCallBack(IAsyncResult asyncResult)
    {
        try {
            RequestState myRequestState = (RequestState)asyncResult.AsyncState;
            Stream responseStream = myRequestState.streamResponse;
            int read = responseStream.EndRead(asyncResult);
            if (read > 0)
            {
                DateTime curTime = DateTime.Now;
                // Checked only when a chunk arrives, against the time since Reset: with a 120 s
                // limit, a chunk arriving 121 s after the start ends the download as TIME_OUT even
                // while data is still flowing.
                if ((curTime - _downloadTime).TotalSeconds > mMaxTimeoutSecond)
                {
                    // The result is reported before the request is aborted and the response
                    // closed, and no further BeginRead is issued.
                    GetStreamComplete(null, DownloadResult.TIME_OUT);
                    if (myRequestState.request != null)
                    {
                        myRequestState.request.Abort();
                    }
                    if (myRequestState.response != null)
                    {
                        myRequestState.response.Close();
                    }
                    return;
                }

                bytesDownloaded += read;
                mStream.Write(myRequestState.BufferRead, 0, read);
                IAsyncResult asynchronousResult = responseStream.BeginRead(myRequestState.BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), myRequestState);
            }
            else
            {
                // A zero-byte read marks the end of the body; the whole MemoryStream is copied out
                // before verification.
                var buffer = mStream.ToArray();
                if (Singleton<ResService>.GetInstance().BCheckMd5)
                {
                    var md5 = Util.MD5Buffer(buffer).ToLower();
                    var lmd5 = m_down_info.md5.ToLower();
                    if (md5 == lmd5)
                    {
                        GetStreamComplete(buffer, DownloadResult.SUCCESS);
                    }
                    else
                    {
                        QLog.Log("[KeyPath]md5 error: {0}", m_down_info.Path);
                        QLog.Log("[KeyPath]md5 1: {0}", md5);
                        QLog.Log("[KeyPath]md5 2: {0}", lmd5);
                        GetStreamComplete(null, DownloadResult.MD5_NOT_MATCH);
                    }
                }
                else
                {
                    // Without verification, the computed hash is stored on the info so that
                    // GetStreamComplete passes it on to UpdateRes.
                    m_down_info.md5 = Util.MD5Buffer(buffer).ToLower();
                    GetStreamComplete(buffer, DownloadResult.SUCCESS);
                }

                responseStream.Close();
                myRequestState.request.Abort();
                myRequestState.response.Close();
            }
        } catch (WebException ex) {
            QLog.Log("[KeyPath] ReadCallBack WebException: {0}, status code: {1}, file: {2}", ex.Message, ex.Status, url);
            GetStreamComplete(null, DownloadResult.FAILED);
        } catch (Exception ex) {
            QLog.Log("[KeyPath] ReadCallBack Exception: {0}, file: {1}", ex.Message, url);
            GetStreamComplete(null, DownloadResult.FAILED);
        }
    }

    void TimeoutCallback(object state, bool timedOut)
    {
        if (timedOut)
        {
            HttpWebRequest request = state as HttpWebRequest;
            if (request != null) {
                request.Abort();
            }
        }
    }

    /// <summary>
    /// Reports the final outcome. A non-null buffer sets Size and Buffer, and a SUCCESS result is
    /// written to OutputPath; if the write fails, the result is downgraded to FAILED. Only ResList
    /// files that were written also get their path, version and MD5 passed to UpdateRes. Result is
    /// then set and ResService notified in every case, and isDownloading is cleared last.
    /// </summary>
    void GetStreamComplete(byte[] buffer,DownloadResult download_result)
	{
		if(buffer != null)
		{
			m_down_info.Size = buffer.Length;
			m_down_info.Buffer = buffer;
            if (download_result == DownloadResult.SUCCESS)
            {
                if (FileHelperEx.WriteFile(buffer, m_down_info.OutputPath))
                {
                    if (m_down_info.FileType == DownResInfo.LocalFileType.ResList)
                    {
                        Singleton<ResService>.GetInstance().UpdateRes(m_down_info.Path, m_down_info.version, m_down_info.md5);
                    }
                }
                else
                {
                    download_result = DownloadResult.FAILED;
                }
            }
        }
		m_down_info.Result = download_result;
        Singleton<ResService>.GetInstance().HttpDownloadComplete(m_down_info);
        isDownloading = false;
    }
}//public class WWWDownloader
