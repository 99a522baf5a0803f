/*
 * Carry one request and its outcome between callers, worker threads and callbacks. RetryTime drops
 * by one on each failure, and Request lets a failed result be re-enqueued.
 */
using System;
using System.Net;
using UnityEngine;

public class HttpRequestData
{
    public int Id;
    public int ThreadId;
    public string Url;
    public int Timeout;
    public WWWForm PostForm;
    public int RetryTime;
    public Action<HttpRequestResult> Callback;
}

public class HttpRequestResult
{
    public int Id;
    public string Url;
    public HttpStatusCode Status;
    public string Content;
    public byte[] Buffer;
    public string Error;
    public System.Action<HttpRequestResult> Callback;
    public HttpRequestData Request;
}
