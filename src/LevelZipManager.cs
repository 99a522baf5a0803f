/*
 * Singleton that Lua calls to manage downloadable level packs: it fetches the list of available
 * packs, downloads and verifies pack archives, and hands them to ZipLoader for extraction. After
 * the first HTTP fetch, the remote pack list is cached in the writable
 * "pack/remote_pack_info.json", and later list requests read that file instead of the network.
 * Each download is checked against the supplied MD5 and a relative-path rule before it is written.
 * Results reach Lua through callbacks, and the request ids returned by downloads and extractions
 * can be polled for progress.
 */
using System;
using System.IO;
using System.Linq;
using LitJson;
using LuaInterface;

public class LevelZipManager : Singleton<LevelZipManager>
{
    public static LevelZipManager GetInstance()
    {
        return Singleton<LevelZipManager>.GetInstance();
    }

    public void SaveAvailableJson(JsonData json)
    {
        // An empty JSON value is skipped so it cannot overwrite a cached list.
        if (json.Count != 0)
        {
            FileHelperEx.Instance.WriteAllText("pack/remote_pack_info.json", json.ToJson());
        }
    }

    public void SetLocalLevel(int level)
    {
        ClientInfo.ResLocalLevel = level;
    }
    
    void SaveAvailableJson(string json)
    {
        if (!string.IsNullOrEmpty(json))
        {
            FileHelperEx.Instance.WriteAllText("pack/remote_pack_info.json", json);
        }
    }
    
    public void SaveLocalPackInfo(string info)
    {
        FileHelperEx.Instance.WriteAllText("pack/local_pack_info.json", info);
    }
    
    public string GetLocalPackInfo()
    {
        // Returns an empty string when no local pack info has been saved yet.
        var path = Util.GetWritablePath("pack/local_pack_info.json");
        if (File.Exists(path))
            return FileHelperEx.Instance.ReadAllText("pack/local_pack_info.json");

        return string.Empty;
    }
    
    public void GetAvailableZip(LuaFunction callback)
    {
        var path = Util.GetWritablePath("pack/remote_pack_info.json");
        if (File.Exists(path))
        {
            var content = FileHelperEx.Instance.ReadAllText("pack/remote_pack_info.json");
            // A cached list is always reported to Lua as a success.
            callback.Call(content, true);
        }
        else
        {
            // Only the host and port of ConfigUrl are kept; the request always uses http, the
            // level_pack.php path, and the OS type.
            var http = new Uri(ClientInfo.ConfigUrl);
            string url = string.Format("http://" + http.Authority + "/control/level_pack.php?os_type={0}",
                ClientInfo.GetOsType());
            Singleton<HttpAccessor>.Instance.StartRequestGetEx(url, (result) =>
                {
                    // Non-empty content is cached before the callback runs, and the success flag
                    // is true only when Error is empty.
                    SaveAvailableJson(result.Content);
                    callback.Call(result.Content, string.IsNullOrEmpty(result.Error));
                }, 15000, 0, null);
        }
    }
    
    public int DownloadLevelZip(string url, string md5, LuaFunction callback)
    {
        // The url serves both as the download name and as the relative write path. The returned
        // request id can be passed to GetByteDownloaded.
        return Singleton<HttpAccessor>.Instance.StartRequestGetEx(Util.GetHTTPDownloadPath(url, ClientInfo.remoteResVersion, false), (result) =>
            {
                if (string.IsNullOrEmpty(result.Error))
                {
                    // Compares the MD5 of the downloaded bytes with the expected value, ignoring
                    // case.
                    if (Util.MD5Buffer(result.Buffer).ToLower() == md5.ToLower())
                    {
                        // The path is checked only after the hash matches; a rejected path is
                        // never written and reports size 0 and false.
                        if (!IsRelativeInnerPath(url))
                        {
                            QLog.Log("LevelZipManager Download invalid path: {0}", url);
                            callback.Call(result.Id, url, 0, false);
                            return;
                        }
                        FileHelperEx.Instance.WriteAllBytes(url, result.Buffer);
                        callback.Call(result.Id, url, result.Buffer.Length, string.IsNullOrEmpty(result.Error));
                    }
                    else
                    {
                        QLog.Log("LevelZipManager Download MD5 not match: {0}", url);
                        callback.Call(result.Id, url, 0, false);
                    }
                }
                else
                {
                    QLog.Log("LevelZipManager Download Error: {0}", result.Error);
                    callback.Call(result.Id, url, 0, false);
                }
            }, 15000, 0, null);
    }
    
    /// <summary>
    /// Accepts only non-empty relative paths with no colon and no ".." segment under either
    /// separator. For example, "pack/a.zip" passes, while "pack/../x" and "C:/x" fail.
    /// </summary>
    private static bool IsRelativeInnerPath(string path)
    {
        if (string.IsNullOrEmpty(path) || Path.IsPathRooted(path) || path.Contains(":"))
            return false;
        foreach (var part in path.Split('/', '\\'))
        {
            if (part == "..")
                return false;
        }
        return true;
    }

    public int ExtractZip(string[] list, LuaFunction callback)
    {
        // The Lua callback receives true only when the result is Success.
        return Singleton<ZipLoader>.Instance.UnzipFile(list.ToArray(), result =>
        {
            callback.Call(ZipLoader.UnzipResult.Success == result);
        });
    }
    
    /// <summary>
    /// Takes the id returned by ExtractZip.
    /// </summary>
    public int GetUnzipBytes(int id)
    {
        return Singleton<ZipLoader>.Instance.GetUnzipBytes(id);
    }

    public long GetByteDownloaded(int requestId)
    {
        return Singleton<HttpAccessor>.Instance.GetByteDownloaded(requestId);
    }

    public void StopZipFile(bool flag)
    {
        Singleton<ZipLoader>.Instance.StopZipFile(flag);
    }
}
