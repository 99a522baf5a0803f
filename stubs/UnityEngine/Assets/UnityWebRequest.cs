// Stand-in for the Unity engine: UnityEngine.Networking.UnityWebRequest over the same fetch as WWW (files from disk, http(s) over HttpClient).
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;
        public byte[] data { get { return m_Data; } }
        public string text { get { return m_Data != null ? WWW.Decode(m_Data) : null; } }
        public bool isDone { get; internal set; }
        public void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler { }

    public class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }
        public string contentType { get; set; }
        public void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { this.data = data; }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET", kHttpVerbPOST = "POST", kHttpVerbPUT = "PUT", kHttpVerbHEAD = "HEAD", kHttpVerbDELETE = "DELETE";

        readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();
        WebFetch m_Fetch;

        public UnityWebRequest() { method = kHttpVerbGET; }
        public UnityWebRequest(string url) : this() { this.url = url; }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; }
        public int timeout { get; set; }
        public bool chunkedTransfer { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }
        public static UnityWebRequest Head(string uri) { return new UnityWebRequest(uri, kHttpVerbHEAD, new DownloadHandlerBuffer(), null); }
        public static UnityWebRequest Delete(string uri) { return new UnityWebRequest(uri, kHttpVerbDELETE, new DownloadHandlerBuffer(), null); }
        public static UnityWebRequest Put(string uri, byte[] bodyData) { return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData)); }
        public static UnityWebRequest Put(string uri, string bodyData) { return Put(uri, Encoding.UTF8.GetBytes(bodyData ?? "")); }
        public static UnityWebRequest Post(string uri, string postData)
        {
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(WWW.EscapeURL(postData ?? "").Replace("%3D", "=").Replace("%26", "&"))) { contentType = "application/x-www-form-urlencoded" });
        }
        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(formData?.data));
            if (formData != null) foreach (var kv in formData.headers) r.SetRequestHeader(kv.Key, kv.Value);
            return r;
        }
        public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields)
        {
            var f = new WWWForm();
            if (formFields != null) foreach (var kv in formFields) f.AddField(kv.Key, kv.Value);
            return Post(uri, f);
        }

        public void SetRequestHeader(string name, string value) { m_Headers[name] = value; }
        public string GetRequestHeader(string name) { string v; return m_Headers.TryGetValue(name, out v) ? v : null; }
        public string GetResponseHeader(string name) { string v; return m_Fetch != null && m_Fetch.done && m_Fetch.responseHeaders.TryGetValue(name.ToUpperInvariant(), out v) ? v : null; }
        public Dictionary<string, string> GetResponseHeaders() { return m_Fetch != null && m_Fetch.done ? m_Fetch.responseHeaders : null; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var headers = new Dictionary<string, string>(m_Headers);
            if (uploadHandler != null && uploadHandler.contentType != null && !headers.ContainsKey("Content-Type")) headers["Content-Type"] = uploadHandler.contentType;
            m_Fetch = new WebFetch(url, method ?? kHttpVerbGET, uploadHandler?.data, headers, timeout);
            var op = new UnityWebRequestAsyncOperation { webRequest = this };
            return AsyncOperation.When(op, () => { if (!m_Fetch.done) return false; Finish(); return true; });
        }
        public AsyncOperation Send() { return SendWebRequest(); }

        void Finish()
        {
            if (downloadHandler != null && !downloadHandler.isDone) { downloadHandler.m_Data = m_Fetch.bytes; downloadHandler.isDone = true; }
        }

        public bool isDone { get { if (m_Fetch == null || !m_Fetch.done) return false; Finish(); return true; } }
        public bool isNetworkError { get { return isDone && m_Fetch.responseCode == 0 && m_Fetch.error != null; } }
        public bool isHttpError { get { return isDone && m_Fetch.responseCode >= 400; } }
        public string error { get { return isDone ? m_Fetch.error : null; } }
        public long responseCode { get { return isDone ? m_Fetch.responseCode : 0; } }
        public float downloadProgress { get { return m_Fetch != null ? m_Fetch.progress : 0f; } }
        public float uploadProgress { get { return isDone ? 1f : 0f; } }
        public ulong downloadedBytes { get { return m_Fetch != null ? (ulong)m_Fetch.received : 0; } }
        public ulong uploadedBytes { get { return isDone && uploadHandler?.data != null ? (ulong)uploadHandler.data.Length : 0; } }
        public void Abort() { }
        public void Dispose() { }
    }
}
