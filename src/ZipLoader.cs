/*
 * Extracts zip archives from the writable data path on one background thread and reports each
 * request's outcome through a callback. UnzipFile queues a request and wakes the worker, and
 * HandleZipRequest takes requests in order. Unzip checks each file entry against ResService (path,
 * need to update, MD5), writes it, and records its version and hash. Finished requests go into a
 * second queue, and Update, polled from the caller's loop, invokes one callback per call on that
 * thread. Each queue has its own lock, while the stop flag and byte counter are plain fields
 * shared between threads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;
using Object = UnityEngine.Object;

public class ZipLoader : Singleton<ZipLoader>
{
    /// <summary>
    /// Outcome of a request: Waiting until the worker starts it, then Success unless a later step
    /// records a failure; the last failure recorded is the one reported.
    /// </summary>
    public enum UnzipResult
    {
        Waiting = 0,
        Success = 1,
        UnzipError,
        ResMd5Error,
        ResWriteError,
        UserCancel
    }

    private class UnzipRequest
    {
        public int Id;
        public string[] FileList;
        public Action<UnzipResult> UnzipCallbackList;
        public UnzipResult Result;
    }

    //线程使用
    private static readonly AutoResetEvent UnzipEvent = new AutoResetEvent(false);
    private Thread _zipThread;
    private bool _threadStartFlag;
    private int _taskId;
    /// <summary>
    /// Sum of the compressed sizes of entries written so far in the request being processed; reset
    /// when each request starts.
    /// </summary>
    private int _currentUnzippedByte;
    /// <summary>
    /// Checked before each entry; set by StopZipFile and cleared by every new UnzipFile call.
    /// </summary>
    private bool _stopUnzipFlag;
    private readonly Queue<UnzipRequest> _unzipList = new Queue<UnzipRequest>();
    private readonly object _unzipLocker = new object();
    private readonly Queue<UnzipRequest> _unzipFinishList = new Queue<UnzipRequest>();
    private readonly object _unzipfinishLocker = new object();

    private int GetTaskId()
    {
        // Post-increment, so the first id is 0.
        return _taskId++;
    }

    /// <summary>
    /// Starts the single background worker on first use and returns the request id. The callback
    /// runs later from Update, not on the worker.
    /// </summary>
    public int UnzipFile(string[] fileList, Action<UnzipResult> callback)
    {
        if (_zipThread == null)
        {
            this._threadStartFlag = true;
            _zipThread = new Thread(HandleZipRequest, ClientInfo.threadStackSize);
            _zipThread.IsBackground = true;
            _zipThread.Start();
        }
        _stopUnzipFlag = false;
        var id = GetTaskId();
        var request = new UnzipRequest {Id = id, FileList = fileList, UnzipCallbackList = callback, Result = UnzipResult.Waiting};
        lock (_unzipLocker) { _unzipList.Enqueue(request); }
        UnzipEvent.Set();
        return id;
    }

    /// <summary>
    /// Handles one request at a time in queue order, waiting on UnzipEvent while the queue is
    /// empty.
    /// </summary>
    private void HandleZipRequest()
    {
        while (_threadStartFlag)
        {
            UnzipRequest request;
            lock (this._unzipLocker)
            {
                request = this._unzipList.Count == 0 ? null : this._unzipList.Dequeue();
            }
            if (request == null)
            {
                UnzipEvent.WaitOne();
            }
            else
            {
                this.Unzip(request);
            }
        }
    }

    /// <summary>
    /// Path and MD5 failures mark the request and skip only that entry, while a write failure, a
    /// cancel or an exception stops the remaining archives. Example: with [a.zip, b.zip], an MD5
    /// mismatch in a.zip gives ResMd5Error, yet b.zip is still extracted; an exception opening
    /// b.zip then sets UnzipError.
    /// </summary>
    private void Unzip(UnzipRequest request)
    {
        QLog.Log("[keypath] ZipLoader unzip_begin");
        request.Result = UnzipResult.Success;
        _currentUnzippedByte = 0;
        // One 1 MiB buffer is shared by every write in the request.
        var buffer = new byte[1024 * 1024];
        for (int i = 0; i < request.FileList.Length; i++)
        {
            var zipFile = Util.GetWritablePath(request.FileList[i]);
            try
            {
                using (var zf = new ZipFile(zipFile))
                {
                    IEnumerator enumerator = zf.GetEnumerator();
                    while (!_stopUnzipFlag && enumerator.MoveNext())
                    {
                        var entry = (ZipEntry) enumerator.Current;
                        if (!entry.IsFile) continue;
                        var entryFilename = Util.NormalizePath(entry.Name);
                        // Entries that are rooted, contain a colon or have a ".." segment are not
                        // written, since they could land outside the writable path.
                        if (!IsRelativeEntryPath(entry.Name))
                        {
                            QLog.Log("[keypath]\tZipLoader res_path_error\tres[{0}]", entryFilename);
                            request.Result = UnzipResult.UnzipError;
                            continue;
                        }
                        if (!Singleton<ResService>.GetInstance().CheckIsNeedUpdate(entryFilename))
                        {
                            QLog.Log("[keypath] ZipLoader res_not_need_update\t[{0}]", entryFilename);
                            continue;
                        }
                        var inputStream = zf.GetInputStream(entry);
                        // Hashing consumes the stream, so it is rewound or reopened below before
                        // writing.
                        var cacheMd5 = Util.MD5Stream(inputStream);
                        if (Singleton<ResService>.GetInstance().BCheckMd5)
                        {
                            // md5 check
                            var remoteMd5 = Singleton<ResService>.GetInstance().GetRemoteResMd5(entryFilename);
                            // Lower-casing both sides makes the hex comparison case-insensitive.
                            if (cacheMd5.ToLower() != remoteMd5.ToLower())
                            {
                                QLog.Log("[keypath] ZipLoader res_md5_error\tres[{0}]\tres_md5[{1}]\tremote_md5[{2}]", entryFilename, cacheMd5.ToLower(), remoteMd5.ToLower());
                                request.Result = UnzipResult.ResMd5Error;
                                continue;
                            }
                        }
                        if (inputStream.CanSeek)
                            inputStream.Seek(0, SeekOrigin.Begin);
                        else
                            inputStream = zf.GetInputStream(entry);

                        if (!FileHelperEx.WriteFile(inputStream, Util.GetWritablePath(entryFilename), buffer))
                        {
                            QLog.Log("[keypath]\tZipLoader res_write_error\tres[{0}]", entryFilename);
                            request.Result = UnzipResult.ResWriteError;
                            break;
                        }
                        // update
                        Singleton<ResService>.GetInstance().UpdateRes(entryFilename, Singleton<ResService>.GetInstance().GetRemoteResVersion(entryFilename), cacheMd5);
                        _currentUnzippedByte += (int) entry.CompressedSize;
                    }
                    // Cancel is checked after each archive's entry loop and skips any remaining
                    // archives.
                    if (_stopUnzipFlag)
                    {
                        QLog.Log("[keypath]\tZipLoader user_cancel");
                        request.Result = UnzipResult.UserCancel;
                        break;
                    }
                }
            } catch (Exception e)
            {
                QLog.Log("[keypath]\tZipLoader unzip_error\tzip_file[{0}]\terror[{1}]", zipFile, e.Message);
                request.Result = UnzipResult.UnzipError;
                break;
            }
        }
        QLog.Log("[keypath] ZipLoader unzip_finish\tresult[{0}]", request.Result);
        lock (_unzipfinishLocker)
        {
            _unzipFinishList.Enqueue(request);
        }
    }

    /// <summary>
    /// Examples: "res/a.txt" passes, while "/a", "C:x" and "res/../a" fail; both slash kinds are
    /// split, so "..\a" fails too.
    /// </summary>
    private static bool IsRelativeEntryPath(string name)
    {
        if (string.IsNullOrEmpty(name) || Path.IsPathRooted(name) || name.IndexOf(':') >= 0)
            return false;
        foreach (var part in name.Split('/', '\\'))
        {
            if (part == "..")
                return false;
        }
        return true;
    }

    /// <summary>
    /// Delivers at most one finished request per call, and the callback runs outside the lock.
    /// </summary>
    public void Update()
    {
        if (_unzipFinishList.Count == 0) return;
        UnzipRequest request;
        lock (_unzipfinishLocker)
        {
            request = _unzipFinishList.Dequeue();
        }
        request.UnzipCallbackList(request.Result);
    }

    public int GetUnzipBytes(int id)
    {
        return _currentUnzippedByte;
    }

    /// <summary>
    /// Takes effect at the next entry boundary; passing false, or a new UnzipFile call, clears it.
    /// </summary>
    public void StopZipFile(bool stopFlag)
    {
        _stopUnzipFlag = stopFlag;
    }
}
