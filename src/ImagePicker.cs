/*
 * Lets Lua code open the Android gallery or camera through the current Unity activity, get the
 * picked file name back, resize a JPEG in the temporary cache folder, and load images into
 * textures. OpenPhotoLibrary or OpenCamera stores the Lua callback first. The pick result later
 * arrives in OnPickFinish, which reports through that stored callback. Image files can be read at
 * once into a Texture, or downloaded by a coroutine into a RawImage.
 */
using UnityEngine;
using System.Collections;
using UILib;
using LuaInterface;
using System.Collections.Generic;

public class ImagePicker : Singleton<ImagePicker> {

    /// <summary>
    /// Both pickers share this field, so a second open before the first result arrives replaces the
    /// callback. It is kept after use, so each later OnPickFinish reuses it.
    /// </summary>
    private LuaFunction mCallback;
    private LuaFunction mUploadCallback;
    private byte[] picStream;
    private Dictionary<string, string> m_params_list = new Dictionary<string, string>();
    private string url = string.Empty;

    public static ImagePicker GetInstance()
    {
        return Singleton<ImagePicker>.GetInstance();
    }

    public static void Free()
    {
    }

    public bool OpenPhotoLibrary(LuaFunction callback)
    {
        QLog.Log(">>>>>>>>>>>>> OpenPhotoLibrary");
        mCallback = callback;
        AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc1.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("openPhotoLibrary");
        return true;
    }

    public bool OpenCamera(LuaFunction callback)
    {
        QLog.Log(">>>>>>>>>>>>> OpenCamera");
        mCallback = callback;
        AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc1.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("openCamera");
        return true;
    }

    /// <summary>
    /// Reports through the stored callback as (success, file_name). A null or empty name gives
    /// success false, e.g. "" becomes (false, "").
    /// </summary>
    public void OnPickFinish(string file_name)
    {
        QLog.Log(">>>>>>>>>>>>> OnPickFinish -> {0}", file_name);
        if (mCallback != null)
        {
            if (string.IsNullOrEmpty(file_name) == true)
            {
                QLog.Log(">>>> file_name is nil");
                mCallback.Call(false, file_name);
            }
            else
            {
                QLog.Log(">>>> file_name is not nil");
                mCallback.Call(true, file_name);
            }
        }
        else
        {
            QLog.Log(">>>>on pickfinish failed...");
        }
    }

    public bool ResizeJpegImage(string src_file, string dest_file, int width, int height, int quality)
    {
        // The name is appended with no separator added, so "/a.jpg" yields the cache folder path
        // followed by "/a.jpg".
        string src_file_path = Application.temporaryCachePath + src_file;
        QLog.Log("ResizeJpegImage-- src_file_path = {0}", src_file_path);
        string dest_file_path = Application.temporaryCachePath + dest_file;
        QLog.Log("ResizeJpegImage-- dest_file_path = {0}", dest_file_path);
        bool result = true;
        AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc1.GetStatic<AndroidJavaObject>("currentActivity");
        // Returns whatever the Java resizeJpegImage returns, overwriting the initial true.
        result = jo.Call<bool>("resizeJpegImage", src_file_path, dest_file_path, width, height, quality);
        return result;
    }

    public Texture ReadFileByPath(string fileName)
    {
        Texture2D texture = null;
        // A missing file yields null rather than an empty texture.
        if (System.IO.File.Exists(fileName))
        {
            byte[] readBinary = System.IO.File.ReadAllBytes(fileName);
            // The 2x2 size is only a placeholder, since LoadImage resizes the texture to the
            // decoded image.
            texture = new Texture2D(2, 2);
            texture.LoadImage(readBinary);
        }
        return texture;
    }

    public void ReadFileByWWW(string fileName, UILib.RawImage tx)
    {
        WWW www = new WWW(fileName);
        xClientProxy.StartCoroutineFunc(LoadTexture(www, tx));
    }

    IEnumerator LoadTexture(WWW www, UILib.RawImage tx)
    {
        // Suspends until the download finishes. On error the RawImage keeps its old texture.
        yield return www;
        if (www.error != null)
        {
            QLog.Log("DownLoadFile error : {0} url : {1}", www.error, www.url);
        }
        else
        {
            tx.texture = www.texture;
        }
    }
    public string getTempPath()
    {
        return Application.temporaryCachePath;
    }
}
