/*
 * Gathers the settings for one HTTP call through setters and then dispatches it. AsyncHttpRequest
 * builds a query string or a WWWForm and queues it on HttpAccessor. AsyncHttpGetRequest hands the
 * URL to an Android activity method. StartToUploadFile runs a multipart upload on a new thread.
 * Results go to a Lua function as (code, text, length, flag), with 1 for success and -1 for
 * failure. In write-file mode the response body is saved to disk instead. The fields are read at
 * dispatch time, so all setters must run first.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using UnityEngine;
using LuaInterface;
using System.Collections.Generic;

public class HttpManager
{
    /// <summary>
    /// Milliseconds; stays 0 until SetConnectTimeOut is called.
    /// </summary>
    private int connect_time_out;
    private string url;
    private bool m_is_post;
    private LuaFunction call_back;
    private int m_load_priority;
    /// <summary>
    /// The enumeration order of this dictionary decides the order of query parameters and form
    /// fields.
    /// </summary>
    private Dictionary<string, string> m_params_list = new Dictionary<string, string>();

    private bool is_write_file_mode;
    private string download_path;

    private int m_retry_count;

    private string upload_path;
    private string contentType;
    private string paramName;

    /// <summary>
    /// Maps a form field name to a local file path. These files are sent only with POST requests.
    /// </summary>
    private Dictionary<string, string> m_upload_file_path_list = new Dictionary<string, string>();
    ////hander work thread
    private System.Threading.Thread uploadFileThread;
    /// <summary>
    /// m_retry_count starts at 1, so by default a failed request is not retried. sdk_version is
    /// always sent as a parameter.
    /// </summary>
    public HttpManager()
    {
        connect_time_out = 0;
        url = string.Empty;
        m_is_post = false;
        m_load_priority = 0;
        is_write_file_mode = false;
        download_path = string.Empty;
        upload_path = string.Empty;
        paramName = string.Empty;
        m_retry_count = 1;
        m_params_list.Clear();
        contentType = string.Empty;
        uploadFileThread = null;
        SetParams("sdk_version", ClientInfo.LocalSDKVersion);
    }

    public void SetConnectTimeOut(int connect_time_out)
    {
        // Takes seconds and stores milliseconds, so 15 becomes 15000.
        this.connect_time_out = connect_time_out * 1000;
    }
    public void SetUrl(string url)
    {
        this.url = url;
    }

    public void SetRetryCount(int count)
    {
        m_retry_count = count;
    }

    public string GetUrl()
    {
        return url;
    }
    public void SetIsPost(bool is_post)
    {
        m_is_post = is_post;
    }
    public bool GetIsPost()
    {
        return m_is_post;
    }
    public void SetCallBackFunc(LuaFunction call_back)
    {
        this.call_back = call_back;
    }
    public void SetLoadPriority(int load_priority)
    {
        m_load_priority = load_priority;
    }
    /// <summary>
    /// Adds the key or overwrites its value. An exception, such as one from a null key, is only
    /// logged.
    /// </summary>
    public void SetParams(string key, string value)
    {
        try
        {
            if (!m_params_list.ContainsKey(key))
            {
                m_params_list.Add(key, value);
            }
            else
            {
                m_params_list[key] = value;
            }
        }
        catch (System.Exception ex)
        {
            QLog.Log(ex.Message);
        }

    }

    public void SetWriteFileMode(bool is_write_file_mode)
    {
        this.is_write_file_mode = is_write_file_mode;
    }
    
    public void SetDownloadPath(string download_path)
    {
        this.download_path = download_path;
    }

    public void SetContentType(string contentType)
    {
        this.contentType = contentType;
    }

    public void SetUpLoadPath(string paramName, string upload_path)
    {
        this.paramName = paramName;
        this.upload_path = upload_path;
    }

    public void AsyncHttpGetRequest()
    {
        string getParams = url;
        bool is_first = true;
        foreach (KeyValuePair<string, string> kvp in m_params_list)
        {
            if (is_first)
            {
                getParams = string.Format("{0}?{1}={2}", getParams, kvp.Key, kvp.Value);
                is_first = false;
            }
            else
            {
                getParams = string.Format("{0}&{1}={2}", getParams, kvp.Key, kvp.Value);
            }
        }

        QLog.Log("call java DoGetRequest");
        // The Lua callback is registered with PlatformMsgHandler first, so the result from the
        // Java side can be routed back to it.
        PlatformMsgHandler.SetHttpCallBack(call_back);
        // Uses the current Unity Android activity, so this path needs the Android player.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("DoGetRequest", getParams);
    }

    private void GetHttpResponse(string response)
    {
        // A null, empty or "error" response reports -1 with an empty string and length 0; any
        // other text reports 1 with the text.
        if (response == null || response == string.Empty || response == "error")
        {
            response = string.Empty;
            if (call_back != null)
            {
                call_back.Call<int, string, int, bool>(-1, response, response.Length, true);
            }
        }
        else
        {
            if (call_back != null)
            {
                call_back.Call<int, string, int, bool>(1, response, response.Length, true);
            }
        }
    }

    public void AsyncHttpRequest()
    {
        // For POST, getParams stays the bare url and the parameters travel in the form; for GET,
        // they are appended to it.
        string getParams = url;
        ////Post method
        WWWForm form = null;
        if (m_is_post)
        {
            form = new WWWForm();
            foreach (KeyValuePair<string, string> kvp in m_params_list)
            {
                form.AddField(kvp.Key, kvp.Value);
            }

            ///upload File
            foreach (KeyValuePair<string, string> kvp in m_upload_file_path_list)
            {
                byte[] file = null;
                if (File.Exists(kvp.Value))
                {
                    // Each existing file is attached under its key, using the file name without
                    // its directory. Missing files are logged and skipped, and the request is
                    // still sent.
                    FileInfo tmpInfo = new FileInfo(kvp.Value);
                    file = File.ReadAllBytes(kvp.Value);
                    form.AddBinaryData(kvp.Key, file, tmpInfo.Name);
                }
                else
                {
                    QLog.Log("Warning file:{0} is null", kvp.Value);
                    continue;
                }
            }
        }
        else
        {
            bool is_first = true;
            foreach (KeyValuePair<string, string> kvp in m_params_list)
            {
                if (is_first)
                {
                    getParams = string.Format("{0}?{1}={2}", getParams, kvp.Key, kvp.Value);
                    is_first = false;
                }
                else
                {
                    getParams = string.Format("{0}&{1}={2}", getParams, kvp.Key, kvp.Value);
                }
            }
        }

        // m_retry_count becomes RetryTime. The default of 1 drops to 0 on the first failure, so
        // the request is not retried.
        if (!is_write_file_mode)
            HttpAccessor.GetInstance().StartRequestGetEx(getParams, AsyncHttpResponse, connect_time_out,
                m_retry_count, form);
        else
            HttpAccessor.GetInstance().StartRequestGetEx(getParams, AsyncHttpResponseEx, connect_time_out,
                m_retry_count, form);
    }


    /// <summary>
    /// Any status other than 200 reports Error as the text, including upload results whose Status
    /// was never set. After the callback, it waits up to 3 s for an upload thread to end and then
    /// clears it.
    /// </summary>
    private void AsyncHttpResponse(HttpRequestResult result)
    {
        string strValue = string.Empty;
        if (result.Status == System.Net.HttpStatusCode.OK)
        {
            strValue = result.Content;
            if (call_back != null)
            {
                call_back.Call<int, string, int, bool>(1, strValue, strValue.Length, true);
            }
        }
        else
        {
            strValue = result.Error;
            QLog.Log("AsyncHttpResponse {0} error: {1}", url, strValue);
            if (call_back != null)
            {
                call_back.Call<int, string, int, bool>(-1, strValue, strValue.Length, true);
            }
        }

        if (uploadFileThread != null)
        {
            if (uploadFileThread.IsAlive)
            {
                uploadFileThread.Join(3000);
            }
            uploadFileThread = null;
        }
    }

    private void AsyncHttpResponseEx(HttpRequestResult result)
    {
        if (result.Status == System.Net.HttpStatusCode.OK)
        {
            try
            {

                string filename = url.Substring(url.LastIndexOf("/") + 1,
                    url.Length - (url.LastIndexOf("/") + 1));
                byte[] data = result.Buffer;
                FileHelperEx.WriteFile(data, Util.GetWritablePath(download_path + "/" + filename));
                xClientProxy.UnloadUnusedAssets(1);
                if (call_back != null)
                {
                    call_back.Call<int, string, int, bool>(1, filename, filename.Length, true);
                }
            }
            catch (System.Exception e)
            {
                QLog.Log(e.Message);
            }
        }
        else
        {
            if (call_back != null)
            {
                // The failure report passes false as the last argument, while every other report
                // in this class passes true.
                call_back.Call<int, string, int, bool>(-1, result.Error, result.Error.Length, false);
            }
        }
    }

    public void SetUploadFilePath(string key, string value)
    {
        // Adds or replaces the file for this key.
        m_upload_file_path_list[key] = value;
    }

    public string GetUploadFilePathByKey(string key)
    {
        if (!m_upload_file_path_list.ContainsKey(key))
        {
            return string.Empty;
        }
        return m_upload_file_path_list[key];
    }
    public void StartToUploadFile()
    {
        // These checks catch explicit nulls only, because the constructor starts every field as an
        // empty string. The upload check stops only when both the path and paramName are null.
        if (url == null)
        {
            Debug.LogError("url is null, please check your parament");
            return;
        }

        if (upload_path == null && paramName == null)
        {
            Debug.LogError("upload_path is null, please check your parament");
            return;
        }

        if (contentType == null)
        {
            Debug.LogWarning("Warning : content-type is null, it make causes a mistake,  please check your parament");
        }

        uploadFileThread = new Thread(upload, ClientInfo.threadStackSize);
        uploadFileThread.Start();
    }

    /// <summary>
    /// Runs on the upload thread. HttpUploadFile blocks here, and its result later reaches
    /// AsyncHttpResponse through HttpAccessor.OnUpdate.
    /// </summary>
    private void upload()
    {
        NameValueCollection nvc = new NameValueCollection();
        foreach (KeyValuePair<string, string> kvp in m_params_list)
        {
            nvc.Add(kvp.Key, kvp.Value);
        }

        HttpAccessor.GetInstance().HttpUploadFile(url, upload_path, paramName, contentType, nvc, AsyncHttpResponse);
    }
}
