/*
 * Uploads a local file as a multipart form and downloads an image to disk with Unity WWW requests,
 * each driven by a coroutine started through xClientProxy. Shared parameters become form fields
 * for uploads and query parameters for downloads. Each coroutine copies the current callback, and
 * the download path, before yielding. A later call that replaces those fields therefore does not
 * redirect an earlier request's result. The callback gets true on success, or false with the error
 * text, and is disposed after that single call.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System;

public class UploadFile
{
    public UploadFile()
    {
		m_params_list.Clear();
		UploadCallback = null;
	}
	~UploadFile()
    {
		m_params_list = null;
	}
	
	/// <summary>
	/// The callback is captured before the yield, because UploadCallback may be replaced while the
	/// request is in flight.
	/// </summary>
	IEnumerator PostData(WWW www)  
	{  
       LuaInterface.LuaFunction callback = UploadCallback;
       yield return www;  
       if (www.error != null)
		{
			QLog.Log("UploadFile error : {0}", www.error);  
			
			if (callback != null)
			{
				callback.Call(false,www.error);
				callback.Dispose();
			}
			
			www.Dispose();
		}
		else
		{
			QLog.Log("UploadFile : {0}" ,www.text);
			
			if (callback != null)
			{
				callback.Call(true);
				callback.Dispose();
			}	
			
			www.Dispose();
		}
	}

    /// <summary>
    /// Sent as form fields by StartUploadFile and as query parameters by StartDownLoadFile.
    /// </summary>
    private Dictionary<string, string> m_params_list = new Dictionary<string, string>();
	
	LuaInterface.LuaFunction UploadCallback;
	LuaInterface.LuaFunction DownloadCallback;
	
	/// <summary>
	/// These defaults name the uploaded file part until SetUploadFileParam replaces them.
	/// </summary>
	string FieldName = "myFile";
	string TargetFileName = "head.jpg";
	string MimeType = "image/jpg";
	string DownloadPath;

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
	
	public void SetUploadFileParam(string fieldName,string targetFileName,string mimeType)
	{
		FieldName = fieldName;
		TargetFileName = targetFileName;
		MimeType = mimeType;
	}
	
    /// <summary>
    /// When the file does not exist, it logs and returns without calling callBack. Otherwise the
    /// whole file is read into memory and attached with the current field name, file name and MIME
    /// type.
    /// </summary>
    public void StartUploadFile(string url, string fileName, LuaInterface.LuaFunction callBack)
    {
		byte[] file = null;
		if(File.Exists(fileName))
		{
			file = File.ReadAllBytes(fileName);
		}
		else
		{
			QLog.Log("Warning file:{0} is null",fileName);
			return;
		}
	
        WWWForm form = new WWWForm();
        Dictionary<string, string>.Enumerator enumerator = m_params_list.GetEnumerator();
        while (enumerator.MoveNext())
        {
            form.AddField(enumerator.Current.Key, enumerator.Current.Value);
        }
		
		form.AddBinaryData(FieldName, file , TargetFileName, MimeType);
		UploadCallback = callBack;
		WWW www = new WWW(url,form);
		xClientProxy.StartCoroutineFunc(PostData(www));
    }


    public void StartDownLoadFile(string url, LuaInterface.LuaFunction callback, string downLoadPath)
    {
        // Parameters are appended as given, with no URL encoding, and the first one always starts
        // with '?'.
        bool is_first = true;
        foreach (KeyValuePair<string, string> kvp in m_params_list)
        {
            if (is_first)
            {
                url = string.Format("{0}?{1}={2}", url, kvp.Key, kvp.Value);
                is_first = false;
            }
            else
            {
                url = string.Format("{0}&{1}={2}", url, kvp.Key, kvp.Value);
            }
        }
		
		DownloadCallback = callback;
		DownloadPath = downLoadPath;
        WWW getRequest = new WWW(url);
		xClientProxy.StartCoroutineFunc(LoadData(getRequest));
    }
	
	/// <summary>
	/// Copies the callback and path before yielding, so a newer StartDownLoadFile call cannot
	/// change where this response goes.
	/// </summary>
	IEnumerator LoadData(WWW www)
	{
		LuaInterface.LuaFunction callback = DownloadCallback;
		string path = DownloadPath;
		yield return www;
		if (www.error != null) 
		{
		    QLog.Log("DownLoadFile error : {0}  url : {1}", www.error , www.url);

		    if (callback != null)
		    {
		        callback.Call(false,www.error);
		        callback.Dispose();
		    }

		    www.Dispose();
		}
	    else
		{
            // The response is decoded as an image and saved as PNG at the download path; if it yields
            // no texture, nothing is written but success is still reported.
            Texture2D texture = www.texture;
			
			if(texture!=null)
            	File.WriteAllBytes(path,texture.EncodeToPNG());
   
            if (callback != null)
            {
                callback.Call(true);
                callback.Dispose();
            }

            www.Dispose();
        }
    }
}
