/*
 * Decodes textures off the main thread in batches grouped by a key. Callers first register one or
 * more request infos under a key with AddMultiDecodeInfo, then call StartMultiDecode, which queues
 * the key and signals the workers. A worker dequeues the key, takes that key's infos out of
 * DecoderMap, converts WebP data through WebPConvert and queues a TexDecoderResult. OnUpdate,
 * called from the main loop, hands queued results to WebPConvert.DecodeWebPCallBack. Three locks
 * guard the request queue, the key map and the response queue separately, and Start must run
 * before SetDecodeTextureThreadCount because Start creates the thread list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

public class TexDecoder : Singleton<TexDecoder>
{
    private List<Thread> _threads;
    /// <summary>
    /// Pending keys in arrival order; workers take them from the front under
    /// _texDecodeRequestLocker.
    /// </summary>
    public LinkedList<TexDecoderData> RequestQueue = new LinkedList<TexDecoderData>();
    private readonly object _texDecodeRequestLocker = new object();

    private readonly object _texDecodeMapLocker = new object();
    public Queue<TexDecoderResult> ResponseQueue = new Queue<TexDecoderResult>();
    private readonly object _texDecodeResponseLocker = new object();

    /// <summary>
    /// Maps each key to the infos registered under it. A worker removes the whole list when it
    /// handles that key, so infos added afterwards wait for another StartMultiDecode.
    /// </summary>
    public Dictionary<string, List<TextureDecoderRequestInfo>> DecoderMap =
        new Dictionary<string, List<TextureDecoderRequestInfo>>();

    /// <summary>
    /// Auto-reset, so each Set releases one waiting worker; idle workers also wake every 500 ms to
    /// check again.
    /// </summary>
    static readonly AutoResetEvent DecodeEvent = new AutoResetEvent(false);
    private bool _threadStartFlag = false;

    public int _requestId = 1;

    private int _currentThreadCount = 1;

    public void Start()
    {
        _threadStartFlag = true;
        _threads = new List<Thread>();
        for (int i = 0; i < _currentThreadCount; ++i)
        {
            CreateThread(i);
        }
    }

    /// <summary>
    /// Adds workers numbered from the current count up to count-1. A count at or below the current
    /// one changes nothing, so this never stops threads.
    /// </summary>
    public void SetDecodeTextureThreadCount(int count)
    {
        if (count > _currentThreadCount)
        {
            for (int i = _currentThreadCount; i < count; ++i)
            {
                CreateThread(i);
            }

            _currentThreadCount = count;
        }
    }

    private void CreateThread(int id)
    {
        // A background thread, so it does not keep the process alive at exit.
        var t = new Thread(HandleDeCodeRequest, HttpAccessor.threadStackSize);
        t.Name = "decodeThread_" + id;
        t.IsBackground = true;
        t.Start();
        _threads.Add(t);

        QLog.Log("Create Thread for decode texture, id = {0}", id);
    }

    private void HandleDeCodeRequest()
    {
        // Loops until OnDestroy clears the flag. The unlocked Count read only decides whether to
        // wait, and the locked First check below handles the case where another worker took the
        // item first.
        while (_threadStartFlag)
        {
            if (RequestQueue.Count == 0)
            {
                DecodeEvent.WaitOne(500);
                continue;
            }

            TexDecoderData request_data = default;
            lock (_texDecodeRequestLocker)
            {
                if (RequestQueue.First == null)
                {
                    continue;
                }

                request_data = RequestQueue.First.Value;
                RequestQueue.RemoveFirst();
            }

            // A false result is only logged; the request is not retried.
            if (!HandelRequestInThread(ref request_data))
            {
                QLog.LogError("TexDecoder HandleDeCodeRequest failed {0}", request_data.KeyName);
            }
        }
    }

    public void AddDecodeRequestInfo(string keyName, TextureDecoderRequestInfo requestInfo)
    {
        lock (_texDecodeMapLocker)
        {
            List<TextureDecoderRequestInfo> request_list;
            if (DecoderMap.TryGetValue(keyName, out request_list) && request_list != null)
            {
                request_list.Add(requestInfo);
            }
            else
            {
                request_list = new List<TextureDecoderRequestInfo>();
                request_list.Add(requestInfo);
                DecoderMap.Add(keyName, request_list);
            }
        }
    }

    public void StartDecodeRequest(string _keyName, TexDecodeType _type, TexDecodePriority _priority)
    {
        TexDecoderData request_data = new TexDecoderData()
        {
            KeyName = _keyName,
            DecodeType = _type,
        };

        lock (_texDecodeRequestLocker)
        {
            RequestQueue.AddLast(request_data);
        }

        DecodeEvent.Set();
    }

    private int GetRequestId()
    {
        // Returns and then increments, so the first id is 1.
        return _requestId++;
    }

    private uint GetCombinePriorityValue(int handle, int priority_group)
    {
        // Packs a 24-bit handle with an inverted group in the top byte: handle 0x12345678 and
        // group 2 give 0x345678 | (0xFD << 24) = 0xFD345678, so a lower group number gives a
        // larger value.
        uint handle_id = (uint)(0x00ffffff & handle);
        uint group_id = (uint)(0xFF - priority_group);
        group_id <<= 24;
        return handle_id | group_id;
    }

    /// <summary>
    /// If the infos are dropped before a queued request runs, the worker finds nothing and queues a
    /// result with a null Response_list.
    /// </summary>
    public void RemoveDecodeRequest(string keyName)
    {
        lock (_texDecodeMapLocker)
        {
            if (DecoderMap.ContainsKey(keyName))
            {
                DecoderMap.Remove(keyName);
            }
        }
    }

    private bool HandelRequestInThread(ref TexDecoderData requestData)
    {
        try
        {
            bool allDecodeComplete = true;
            bool findRequestInfo = false;
            List<TextureDecoderResponseInfo> response_list = null;
            List<TextureDecoderRequestInfo> request_list;
            lock (_texDecodeMapLocker)
            {
                // Lookup and removal happen under one lock, so only one worker ever receives a
                // given batch of infos.
                findRequestInfo = DecoderMap.TryGetValue(requestData.KeyName, out request_list);
                if (findRequestInfo)
                {
                    DecoderMap.Remove(requestData.KeyName);
                }
            }

            if (findRequestInfo)
            {
                // Only WebP is converted; any other type yields a result with a null
                // Response_list.
                if (requestData.DecodeType == TexDecodeType.WebP)
                {
                    response_list = WebPConvert.ConvertTextureByThread(request_list, out allDecodeComplete);
                }

                TexDecoderResult result = new TexDecoderResult()
                {
                    KeyName = requestData.KeyName,
                    DecodeType = requestData.DecodeType,
                    Response_list = response_list,
                    AllDecodeComplete = allDecodeComplete
                };
                AddToFinishQueue(result);
            }
            else if (allDecodeComplete)
            {
                TexDecoderResult result = new TexDecoderResult()
                {
                    KeyName = requestData.KeyName,
                    DecodeType = requestData.DecodeType,
                    Response_list = response_list,
                    AllDecodeComplete = allDecodeComplete
                };
                AddToFinishQueue(result);
            }
            return allDecodeComplete;
        }
        catch (Exception ex)
        {
            // Any exception still queues a completed result with no responses, and the method then
            // returns true, so the caller logs no second error.
            QLog.LogWarning("TexDecoder request Exception {0}", ex.Message);

            TexDecoderResult result = new TexDecoderResult()
            {
                KeyName = requestData.KeyName,
                DecodeType = requestData.DecodeType,
                AllDecodeComplete = true
            };
            AddToFinishQueue(result);
        }
        return true;
    }

    private void AddToFinishQueue(TexDecoderResult result)
    {
        if (result == null)
            return;

        lock (_texDecodeResponseLocker)
        {
            ResponseQueue.Enqueue(result);
        }
    }

    public void OnUpdate()
    {
        // Handles at most one result per call, so N queued results take N calls. The callback runs
        // while the response lock is held.
        if (ResponseQueue.Count == 0)
            return;

        lock (_texDecodeResponseLocker)
        {
            var response = ResponseQueue.Dequeue();
            if (response.DecodeType == TexDecodeType.WebP)
            {
                WebPConvert.DecodeWebPCallBack(response);
            }
        }
    }

    public void OnDestroy()
    {
        // Set wakes one waiting worker; the rest exit after their 500 ms wait times out. Infos
        // still registered are dropped.
        _threadStartFlag = false;
        DecodeEvent.Set();
        DecoderMap.Clear();
    }

    /// <summary>
    /// Registers one texture under name for a later StartMultiDecode and also records the material
    /// property name of the main texture; any failure is logged and swallowed.
    /// </summary>
    public static void AddMultiDecodeInfo(string name, string mainTextName, Material mat,
        string mainTxtPropertyName, byte[] mainTxt, bool has_alpha, TextureCategory category,
        Action<string, TextureDecoderResponseInfo> callback = null)
    {
        try
        {
            TextureDecoderRequestInfo requestInfo = new TextureDecoderRequestInfo();
            requestInfo.Tex_name = mainTextName;
            requestInfo.Mat = mat;
            requestInfo.mainTxtPropertyName = mainTxtPropertyName;
            requestInfo.bytes_buf = mainTxt;
            requestInfo.has_alpha = has_alpha;
            requestInfo.category = category;
            requestInfo.Callback = callback;

            TexDecoder.GetInstance().AddDecodeRequestInfo(name, requestInfo);
        }
        catch (Exception ex)
        {
            QLog.LogWarning("AppendMultiDecode failed, ex = {0}", ex.ToString());
        }
    }

    /// <summary>
    /// Same as the overload above, but mainTxtPropertyName keeps its empty default.
    /// </summary>
    public static void AddMultiDecodeInfo(string keyName, string texName, Material mat, byte[] bytes_buf,
        bool has_alpha, TextureCategory category, Action<string, TextureDecoderResponseInfo> callback = null)
    {
        try
        {
            TextureDecoderRequestInfo requestInfo = new TextureDecoderRequestInfo();
            requestInfo.Tex_name = texName;
            requestInfo.Mat = mat;
            requestInfo.bytes_buf = bytes_buf;
            requestInfo.has_alpha = has_alpha;
            requestInfo.category = category;
            requestInfo.Callback = callback;

            TexDecoder.GetInstance().AddDecodeRequestInfo(keyName, requestInfo);
        }
        catch (Exception ex)
        {
            QLog.LogWarning("AppendMultiDecode failed, ex = {0}", ex.ToString());
        }
    }

    /// <summary>
    /// Must follow the AddMultiDecodeInfo calls for keyName, because the worker reads that key's
    /// infos from the map only once per request.
    /// </summary>
    public static void StartMultiDecode(string keyName, TexDecodeType _type, TexDecodePriority load_priority = TexDecodePriority.NORMAL)
    {
        TexDecoder.GetInstance().StartDecodeRequest(keyName, _type, load_priority);
    }

}

/// <summary>
/// Carries one batch's outcome from a worker to OnUpdate; Response_list is null when nothing was
/// converted.
/// </summary>
public class TexDecoderResult
{
    public string KeyName;
    public TexDecodeType DecodeType;
    public List<TextureDecoderResponseInfo> Response_list;
    public bool AllDecodeComplete;
}

/// <summary>
/// One texture's input: the encoded bytes plus the material and callback that receive the decoded
/// result.
/// </summary>
public class TextureDecoderRequestInfo
{
    public string Tex_name;
    public byte[] bytes_buf;
    public bool has_alpha;
    public Material Mat;
    public string mainTxtPropertyName = string.Empty;
    public TextureCategory category;
    public Action<string, TextureDecoderResponseInfo> Callback;
}

/// <summary>
/// Decoded output for one texture: size, native pointers Out_rgb and Out_alpha, and the material
/// and callback it goes to.
/// </summary>
public class TextureDecoderResponseInfo
{
    public string Tex_name;
    public int Width;
    public int Height;
    public bool has_alpha;
    public IntPtr Out_rgb;
    public IntPtr Out_alpha;
    public WebP.Extern.WebPDecoderConfig config;
    public string mainTxtPropertyName = string.Empty;
    public string alphaTxtPropertyName = string.Empty;
    public Material Mat;
    public TextureCategory category;
    public Action<string, TextureDecoderResponseInfo> Callback;
}
