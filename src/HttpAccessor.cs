/*
 * Runs HTTP requests on background worker threads and hands the results back to whichever thread
 * polls for them. StartRequestGetEx enqueues HttpRequestData under a lock and signals a shared
 * AutoResetEvent. Each worker dequeues a request, performs a GET or POST, unpacks a gzip or
 * deflate body using its own reusable read buffer, and enqueues an HttpRequestResult. OnUpdate
 * takes one result per call and either invokes its callback or re-enqueues a failed request that
 * still has retries left. HttpUploadFile sends a multipart upload synchronously on the calling
 * thread and puts its result into the same result queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using UnityEngine;

public class HttpAccessor : Singleton<HttpAccessor>
{
    /// <summary>
    /// Pending requests shared with the workers; every access in this class goes through
    /// _httpThreadRequestLocker.
    /// </summary>
    public Queue<HttpRequestData> RequestQueue = new Queue<HttpRequestData>();
    private readonly object _httpThreadRequestLocker = new object();
    private List<Thread> _threads;

    /// <summary>
    /// Finished results, filled by worker and upload threads under _httpThreadResponseLocker and
    /// drained by OnUpdate.
    /// </summary>
    public Queue<HttpRequestResult> ResponseQueue = new Queue<HttpRequestResult>();
    private readonly object _httpThreadResponseLocker = new object();
    /// <summary>
    /// Workers test this flag on every loop; OnDestroy clears it to end their loops.
    /// </summary>
    private bool _threadStartFlag;

    public static int threadNum = 1;
    public static int threadStackSize = 8192000;

    /// <summary>
    /// Next request id, starting at 0; retries and uploads also draw ids from it.
    /// </summary>
    private int _requestId;
    /// <summary>
    /// Holds one 4096-byte read buffer per worker, indexed by the worker number passed to the
    /// thread, so two workers never read into the same array.
    /// </summary>
    private readonly List<byte[]> _bufferList = new List<byte[]>();

    /// <summary>
    /// Must be called before any queued request is processed. The worker count defaults to 1 unless
    /// the config entry overrides it.
    /// </summary>
    public void Start()
    {
        var thread = 1;
        // Lets up to 50 concurrent connections per host, so several workers are not throttled by
        // the default per-host limit.
        ServicePointManager.DefaultConnectionLimit = 50;
        ClientInfo.ReadConfigNumber("EngineModule.http_thread", ref thread);

        _threadStartFlag = true;
        _threads = new List<Thread>();
        for (var i = 0; i < thread; i++)
        {
            // The buffer is added before its thread starts, so index i already exists when that
            // worker first reads a response.
            var buffer = new byte[4096];
            _bufferList.Add(buffer);
            var thread1 = new Thread(HandleHttpRequest, ClientInfo.threadStackSize);
            thread1.Start(i);
            _threads.Add(thread1);
        }

        QLog.Log("key-path>>>>HttpRequest Start With {0} Thread", thread);
    }

    public static HttpAccessor GetInstance()
    {
        return Singleton<HttpAccessor>.GetInstance();
    }

    /// <summary>
    /// status is the worker index set in Start. The request is taken under the lock but handled
    /// outside it, so other workers can dequeue while this one waits on the network.
    /// </summary>
    private void HandleHttpRequest(object status)
    {
        var id = (int) status;
        QLog.Log("HttpRequest Thread {0} Start", id);
        while (_threadStartFlag)
        {
            HttpRequestData request;
            bool waitFlag;
            lock (_httpThreadRequestLocker)
            {
                if (RequestQueue.Count == 0)
                {
                    request = null;
                    waitFlag = true;
                }
                else
                {
                    request = RequestQueue.Dequeue();
                    waitFlag = false;
                }
            }

            if (waitFlag)
            {
                // When the queue is empty, the worker sleeps until signalled or for at most 200
                // ms, so it re-checks the stop flag at least that often.
                DownloadEvent.WaitOne(200);
            }

            if (request != null)
            {
                // Picks the read buffer for this worker in StartRequestInThread.
                request.ThreadId = id;
                StartRequestInThread(request);
            }
        }
    }

    /// <summary>
    /// The timeout is in milliseconds and defaults to 15 s. retryOnce becomes RetryTime. A non-null
    /// postForm turns the request into a POST.
    /// </summary>
    public int StartRequestGetEx(string url, Action<HttpRequestResult> callback, int timeout = 15 * 1000,
        int retryOnce = 0, WWWForm postForm = null)
    {
        var requestData = new HttpRequestData
        {
            Url = url,
            Callback = callback,
            Timeout = timeout,
            RetryTime = retryOnce,
            PostForm = postForm
        };

        return StartRequestGetEx(requestData);
    }


    public int StartRequestGetEx(HttpRequestData request)
    {
        // Every enqueue, including a retry from OnUpdate, gets a fresh id, so a retried request no
        // longer carries the id first returned.
        request.Id = GetRequestId();

        QLog.Log("[key-path]HttpAccessor Request Enqueue {0}", request.Url);
        lock (_httpThreadRequestLocker)
        {
            RequestQueue.Enqueue(request);
        }

        // Wakes one waiting worker; any other idle workers pick up work on their 200 ms timeout.
        DownloadEvent.Set();
        return request.Id;
    }

    private int GetRequestId()
    {
        return _requestId++;
    }

    public long GetByteDownloaded(int requestId)
    {
        // Always returns 0; no progress is tracked.
        return 0;
    }

    /// <summary>
    /// Runs on a worker thread. It turns one request into exactly one queued result, except when
    /// the response stream is null, where nothing is queued and the callback never fires.
    /// </summary>
    private void StartRequestInThread(HttpRequestData requestData)
    {
        HttpWebRequest webRequest = null;
        HttpWebResponse response = null;
        try
        {
            webRequest = (HttpWebRequest) WebRequest.Create(requestData.Url);
            webRequest.Credentials = CredentialCache.DefaultCredentials;
            webRequest.Timeout = requestData.Timeout;
            // A null proxy sends the request directly, with no proxy lookup.
            webRequest.Proxy = null;
            webRequest.KeepAlive = true;

            if (requestData.PostForm != null)
            {
                webRequest.Method = "POST";
                webRequest.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must be set before GetRequestStream and must match the form bytes
                // that are written.
                webRequest.ContentLength = requestData.PostForm.data.Length;
                var newStream = webRequest.GetRequestStream();
                newStream.Write(requestData.PostForm.data, 0, requestData.PostForm.data.Length);
                newStream.Flush();
                newStream.Close();
            }
            else
            {
                webRequest.Method = "GET";
            }

            using (response = (HttpWebResponse) webRequest.GetResponse())
            {
                var stream = response.GetResponseStream();
                if (stream == null)
                {
                    QLog.Log("receive stream is null!!");
                    return;
                }


                //校验数据是否压缩
                var webRespEncoding = response.Headers["Content-Encoding"];
                if (webRespEncoding != null)
                {
                    webRespEncoding = webRespEncoding.ToLower();
                    if (webRespEncoding == "gzip")
                    {
                        stream = new GZipInputStream(stream);
                    }
                    else if (webRespEncoding == "deflate")
                    {
                        stream = new InflaterInputStream(stream);
                    }
                }

                // Any encoding other than gzip or deflate is read as it arrives. The buffer is
                // cleared first, but only the bytesRead bytes of each chunk are copied.
                Array.Clear(_bufferList[requestData.ThreadId], 0, _bufferList[requestData.ThreadId].Length);
                byte[] buffer;
                using (var streamMemory = new System.IO.MemoryStream())
                {
                    int bytesRead;
                    while ((bytesRead = stream.Read(_bufferList[requestData.ThreadId], 0,
                        _bufferList[requestData.ThreadId].Length)) > 0)
                    {
                        streamMemory.Write(_bufferList[requestData.ThreadId], 0, bytesRead);
                    }

                    buffer = streamMemory.ToArray();
                }


                // Buffer keeps the raw bytes for file writes, and Content holds the same bytes
                // decoded as UTF-8 text.
                var result = new HttpRequestResult
                {
                    Id = requestData.Id,
                    Url = requestData.Url,
                    Buffer = buffer,
                    Status = response.StatusCode,
                    Content = System.Text.Encoding.UTF8.GetString(buffer),
                    Request = requestData,
                    Callback = requestData.Callback
                };

                AddToFinishQueue(result);
            }
        }
        catch (WebException e)
        {
            QLog.Log("http request WebException {0} error {1}", requestData.Url, e.Message);
            // ProtocolError means the server replied with a status code, which e.Response carries.
            // Timeouts, name failures and other transport errors are all reported as NotFound.
            var result = new HttpRequestResult
            {
                Status = e.Status == WebExceptionStatus.ProtocolError
            ? ((HttpWebResponse) e.Response).StatusCode
            : HttpStatusCode.NotFound,
                Error = e.Message,
                Request = requestData,
                Callback = requestData.Callback,
                Id = requestData.Id
            };
            // Each failure uses up one retry. With RetryTime 2, the first failure leaves 1 and
            // OnUpdate re-enqueues; the second leaves 0 and the error reaches the callback. The
            // default of 0 drops to -1, so no retry happens.
            result.Request.RetryTime--;
            AddToFinishQueue(result);
        }
        catch (Exception e)
        {
            QLog.Log("http request Exception {0} error {1}", requestData.Url, e.Message);
            var result = new HttpRequestResult
            {
                Status = HttpStatusCode.NotFound,
                Error = e.Message,
                Request = requestData,
                Callback = requestData.Callback,
                Id = requestData.Id
            };
            result.Request.RetryTime--;
            AddToFinishQueue(result);
        }
        finally
        {
            // Abort and Close run after the using block has already disposed the response,
            // releasing the connection on every path, including exceptions.
            if (webRequest != null)
                webRequest.Abort();
            if (response != null)
                response.Close();
        }
    }

    private void AddToFinishQueue(HttpRequestResult result)
    {
        lock (_httpThreadResponseLocker)
        {
            // Null results are dropped; the check runs inside the lock.
            if (result == null)
                return;

            QLog.Log("HttpAccessor Response Enqueue url: {0} status: {1}", result.Url, result.Status);
            ResponseQueue.Enqueue(result);
        }
    }


    /// <summary>
    /// Call this repeatedly. It handles at most one result per call, and callbacks run on the
    /// thread that calls it, not on the workers. The Count check before the lock is a cheap early
    /// exit.
    /// </summary>
    public void OnUpdate()
    {
        if (ResponseQueue.Count == 0)
            return;

        HttpRequestResult result;
        lock (_httpThreadResponseLocker)
        {
            result = ResponseQueue.Dequeue();
        }

        // A result with no Error goes to its callback whatever its status. An error with retries
        // left is re-enqueued as the same request object with a new id. An error with no retries
        // left goes to the callback with Error set.
        if (string.IsNullOrEmpty(result.Error))
        {
            result.Callback(result);
        }
        else if (result.Request.RetryTime > 0)
        {
            QLog.Log("[KeyPath]HttpAccessor Retry Request :{0}", result.Request.Url);
            StartRequestGetEx(result.Request);
        }
        else
        {
            result.Callback(result);
        }
    }


    /// <summary>
    /// Clears the run flag, then waits up to 1 s per worker. A worker still blocked inside a
    /// request can outlive this wait. _threads is null when Start was never called.
    /// </summary>
    public void OnDestroy()
    {
        QLog.Log("HttpAccessor OnDestroy");
        _threadStartFlag = false;
        if (_threads == null)
            return;

        foreach (var thread in _threads.Where(t => t != null))
        {
            thread.Join(1000);
        }
    }

    /// <summary>
    /// Static, so every instance and every worker share one signal.
    /// </summary>
    private static readonly AutoResetEvent DownloadEvent = new AutoResetEvent(false);

    /// <summary>
    /// Blocks the calling thread until the server responds or the 3 s timeout runs out. The result
    /// goes through ResponseQueue, so the callback runs from OnUpdate.
    /// </summary>
    public void HttpUploadFile(string url, string file, string paramName, string contentType,
        System.Collections.Specialized.NameValueCollection nvc, Action<HttpRequestResult> callback)
    {
        QLog.Log("Uploading {0} to {1}", file, url);
        // The boundary comes from the current tick count in hex, which makes it vary per upload so
        // it is unlikely to appear in the file data.
        var boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
        var boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");

        var wr = (HttpWebRequest) WebRequest.Create(url);
        wr.ContentType = "multipart/form-data; boundary=" + boundary;
        wr.Method = "POST";
        wr.KeepAlive = true;
        wr.Timeout = 3000;
        wr.Credentials = CredentialCache.DefaultCredentials;
        wr.AllowWriteStreamBuffering = true;

        System.Net.HttpWebResponse wresp = null;
        try
        {
            var rs = wr.GetRequestStream();

            var formdataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
            // Each form field is written as a boundary line followed by its Content-Disposition
            // header and value.
            foreach (string key in nvc.Keys)
            {
                rs.Write(boundarybytes, 0, boundarybytes.Length);
                var formitem = string.Format(formdataTemplate, key, nvc[key]);
                var formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                rs.Write(formitembytes, 0, formitembytes.Length);
            }

            rs.Write(boundarybytes, 0, boundarybytes.Length);

            // The file part comes after the last field boundary. The local path given in file is
            // sent as the filename.
            var headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
            var header = string.Format(headerTemplate, paramName, file, contentType);
            var headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
            rs.Write(headerbytes, 0, headerbytes.Length);

            var fileStream = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            var buffer = new byte[4096];
            int bytesRead;
            while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                rs.Write(buffer, 0, bytesRead);
            }

            fileStream.Close();

            // The trailing "--" after the boundary closes the multipart body.
            var trailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
            rs.Write(trailer, 0, trailer.Length);
            rs.Close();

            wresp = (HttpWebResponse) wr.GetResponse();

            // A result is queued for a 200 response with a callback; a failure is queued with its
            // Error below.
            if (wresp.StatusCode == HttpStatusCode.OK && callback != null)
            {
                // A fresh HttpRequestData has RetryTime 0, so OnUpdate hands this result to the
                // callback and never retries it.
                var requestData = new HttpRequestData { Callback = callback };
                var result = new HttpRequestResult
                {
                    Id = GetRequestId(),
                    Url = url,
                    Status = wresp.StatusCode,
                    Content = new System.IO.StreamReader(wresp.GetResponseStream(), System.Text.Encoding.UTF8).ReadToEnd(),
                    Request = requestData,
                    Callback = requestData.Callback
                };

                AddToFinishQueue(result);
            }
        }
        catch (Exception ex)
        {
            QLog.LogWarning("Error uploading file :{0}", ex.ToString());
            if (callback != null)
            {
                var requestData = new HttpRequestData { Callback = callback };
                // The error path queues a result only when a callback exists. A non-empty Error
                // with RetryTime 0 reaches the callback directly from OnUpdate.
                AddToFinishQueue(new HttpRequestResult { Id = GetRequestId(), Url = url, Error = ex.Message, Request = requestData, Callback = callback });
            }
            if (wresp != null)
            {
                wresp.Close();
                wresp = null;
            }
        }
        finally
        {
            if (wresp != null)
                wresp.Close();
            wr = null;
        }
    }
}
