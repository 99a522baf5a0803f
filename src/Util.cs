// Paths (writable / read-only / download), MD5 helpers and small GameObject helpers; fills CommonProxy's hooks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// Resolves file locations under two roots, the writable persistent-data folder and the read-only
/// StreamingAssets folder, and prefers a downloaded copy over the shipped one. It also builds
/// versioned download URLs from ClientInfo's resource roots through a lock-guarded cache. Initpath
/// sets the roots lazily on first use, so any path call works before explicit setup. The rest
/// hashes buffers, streams and files to lowercase hex MD5, walks GameObject hierarchies, copies
/// configuration into CommonProxy, and loads a texture straight from a platform asset bundle. All
/// members are static and share the roots, the URL cache and one hex builder.
/// </summary>
public class Util
{
    // Writable root (downloads, logs, version DB) and read-only root (the shipped StreamingAssets).
    private static string s_writable_root;
    private static string s_readonly_root;

    public static bool debugUILog = false;

    // Download URLs by "path|version|bak"; cleared when the update flow ends (res_root may change).
    private static readonly Dictionary<string, string> s_url_cache = new Dictionary<string, string>();

    private static readonly StringBuilder s_md5_builder = new StringBuilder(32);

    public static void Initpath()
    {
        // Backslashes become forward slashes and trailing slashes are dropped, so Join can add
        // exactly one separator.
        s_writable_root = Application.persistentDataPath.Replace('\\', '/').TrimEnd('/');
        s_readonly_root = Application.streamingAssetsPath.Replace('\\', '/').TrimEnd('/');
        try
        {
            // A failure here is only logged; the root is still kept, so later writes under it fail
            // on their own.
            Directory.CreateDirectory(s_writable_root);
        }
        catch (Exception e)
        {
            QLog.LogWarning("Util.Initpath cannot create {0}: {1}", s_writable_root, e.Message);
        }
        QLog.Log("[keypath] Util.Initpath writable:{0} readonly:{1}", s_writable_root, s_readonly_root);
    }

    private static string WritableRoot
    {
        get
        {
            // The first path request triggers Initpath, which sets the read-only root as well.
            if (s_writable_root == null)
                Initpath();
            return s_writable_root;
        }
    }

    private static string ReadOnlyRoot
    {
        get
        {
            if (s_readonly_root == null)
                Initpath();
            return s_readonly_root;
        }
    }

    // Root folder the Lua loader reads modules from (the shipped StreamingAssets).
    public static string LuaPath
    {
        get { return ReadOnlyRoot + "/"; }
    }

    private static string Join(string root, string url)
    {
        // A null or empty url yields the root itself with a trailing slash.
        if (string.IsNullOrEmpty(url))
            return root + "/";
        url = url.Replace('\\', '/');
        // Every leading slash is removed, so "\a\b.txt" under root R becomes "R/a/b.txt".
        if (url.StartsWith("/"))
            url = url.TrimStart('/');
        return root + "/" + url;
    }

    public static string GetWritablePath(string url)
    {
        return Join(WritableRoot, url);
    }

    public static string GetReadOnlyPath(string url, bool encrypt)
    {
        // Mapping runs only when requested and the map is non-empty. Its keys carry a leading
        // slash, so "a.ab" is looked up as "/a.ab", and an unmapped name passes through unchanged.
        if (encrypt && url != null && AssetBundleConfig.nameMap.Count > 0)
        {
            string key = url.StartsWith("/") ? url : "/" + url;
            string mapped;
            if (AssetBundleConfig.nameMap.TryGetValue(key, out mapped))
                url = mapped;
        }
        return Join(ReadOnlyRoot, url);
    }

    public static string GetReadOnlyPath(string url)
    {
        return GetReadOnlyPath(url, false);
    }

    // The downloaded copy when there is one, else the shipped one.
    public static string GetReadablePath(string url, bool encrypt)
    {
        // The writable check uses the unmapped url; the name map only affects the shipped
        // fallback.
        string path = GetWritablePath(url);
        if (File.Exists(path))
            return path;
        return GetReadOnlyPath(url, encrypt);
    }

    public static string GetReadablePath(string url)
    {
        // The one-argument form maps names, while GetDownStreamPath performs the same lookup with
        // mapping off.
        return GetReadablePath(url, true);
    }

    public static string GetDownStreamPath(string url)
    {
        return GetReadablePath(url, false);
    }

    public static string GetDownWritablePath(string url)
    {
        return GetWritablePath(url);
    }

    public static string GetDownReadOnlyPath(string url)
    {
        return GetReadOnlyPath(url, false);
    }

    // "gui/Atlas/a.unity3d" -> "/assetbundle/android/gui/Atlas/a.unity3d".
    public static string GetAssetPath(string resName)
    {
        // Null or empty input is returned as is rather than prefixed.
        if (string.IsNullOrEmpty(resName))
            return resName;
        string name = resName.Replace('\\', '/');
        string bare = name.TrimStart('/');
        // A name already under assetbundle/ is not prefixed again, so feeding a result back in
        // does not add a second prefix.
        if (bare.StartsWith("assetbundle/"))
            return NormalizePath(bare);
        return NormalizePath("assetbundle/" + ClientInfo.GetOsType() + "/" + bare);
    }

    // res_root (or res_root_bak on a retry) + path, with the version as the cache breaker.
    public static string GetHTTPDownloadPath(string url, int version, bool useBakUrl)
    {
        // The key covers url, version and which root was asked for, e.g. "a.ab|12|1" for a backup
        // request.
        string key = url + "|" + version + (useBakUrl ? "|1" : "|0");
        // Lookup and insert take the lock separately, so two threads missing together both build
        // the string and the later write wins.
        lock (s_url_cache)
        {
            string cached;
            if (s_url_cache.TryGetValue(key, out cached))
                return cached;
        }
        string root = ClientInfo.resRoot;
        // The backup root is used only when requested and non-empty; otherwise the main root
        // serves the retry too.
        if (useBakUrl && !string.IsNullOrEmpty(ClientInfo.resRootBak))
            root = ClientInfo.resRootBak;
        // A null root gives a URL with no host part instead of throwing.
        if (root == null)
            root = string.Empty;
        // Trailing slashes are cut from the root and the version is appended as a query, e.g.
        // version 12 adds "?v=12".
        string result = root.TrimEnd('/') + NormalizePath(url) + "?v=" + version;
        lock (s_url_cache)
        {
            s_url_cache[key] = result;
        }
        return result;
    }

    public static string GetHTTPDownloadPath(string url, int version)
    {
        return GetHTTPDownloadPath(url, version, false);
    }

    public static void ClearUrlCache()
    {
        lock (s_url_cache)
        {
            s_url_cache.Clear();
        }
    }

    public static string NormalizePath(string path)
    {
        // Backslashes are converted before CommonProxy sees the path; a null path throws here.
        return CommonProxy.NormalizePath(path.Replace('\\', '/'));
    }

    public static string StripFirstSplash(string path)
    {
        return CommonProxy.StripFirstSplash(path);
    }

    // Settings that follow the config files (called from xClientProxy.Setting after ReadAllConfig).
    public static void SetParams()
    {
        // Reading WritableRoot can run Initpath if no path call has happened yet.
        CommonProxy.m_data_path = WritableRoot;
        // ResService values are copied once, so later changes there reach CommonProxy only when
        // SetParams runs again.
        CommonProxy.ResDownloadTimeoutSecond = Singleton<ResService>.Instance.ResDownloadTimeoutSecond;
        CommonProxy.BResReadOutSide = Singleton<ResService>.Instance.BResReadOutSide;
        CommonProxy.debugUILog = debugUILog;
        CommonProxy.m_Platform = ClientInfo.GetOsType();
    }

    public static void SetUICameraDebug(bool enable)
    {
        UIHelper.debugCamera = enable;
    }

    public static void ClearLuaPak()
    {
        Singleton<LuaLoader>.Instance.ClearLuaPak();
    }

    public static float GetDeviceScreenSize()
    {
        return CommonProxy.GetDeviceScreenSize();
    }

    public static void Iflog(bool flag, string content, params object[] args)
    {
        // Formatting and logging happen only when flag is true.
        if (flag)
            QLog.Log(content, args);
    }

    public static Coroutine StartCoroutineFunc(IEnumerator func)
    {
        return xClientProxy.StartCoroutineFunc(func);
    }

    public static void StopCoroutineFunc(Coroutine func)
    {
        xClientProxy.StopCoroutineFunc(func);
    }

    #region MD5

    private static string ToHex(byte[] hash, StringBuilder sb)
    {
        // The builder is reset on every call, so its content lasts only until the next conversion.
        sb.Length = 0;
        for (int i = 0; i < hash.Length; i++)
            sb.Append(hash[i].ToString("x2"));
        return sb.ToString();
    }

    public static string MD5Buffer(byte[] buffer)
    {
        using (MD5 md5 = MD5.Create())
        {
            // A fresh MD5 instance per call; only the hex step uses shared state, so only it runs
            // under the lock.
            byte[] hash = md5.ComputeHash(buffer);
            lock (s_md5_builder)
            {
                return ToHex(hash, s_md5_builder);
            }
        }
    }

    public static string MD5Buffer(ref byte[] buffer)
    {
        return MD5Buffer(buffer);
    }

    // For worker threads, each with its own builder.
    public static string MD5BufferThreadSafe(StringBuilder sb, byte[] buffer)
    {
        using (MD5 md5 = MD5.Create())
        {
            // No lock is taken; the caller's builder is cleared and reused, so one builder must
            // not serve two threads at once.
            return ToHex(md5.ComputeHash(buffer), sb);
        }
    }

    public static string MD5Stream(Stream stream)
    {
        using (MD5 md5 = MD5.Create())
        {
            // ComputeHash reads from the stream's current position to its end and leaves the
            // position there.
            byte[] hash = md5.ComputeHash(stream);
            lock (s_md5_builder)
            {
                return ToHex(hash, s_md5_builder);
            }
        }
    }

    public static string MD5Stream(ref Stream stream)
    {
        return MD5Stream(stream);
    }

    public static string MD5File(string file)
    {
        // The file is closed whether hashing finishes or throws; a missing file throws from
        // OpenRead.
        using (FileStream fs = File.OpenRead(file))
        {
            return MD5Stream(fs);
        }
    }

    #endregion

    #region GameObject helpers

    // Depth-first search of the children (and the object itself when includeSelf) by name.
    public static GameObject GetChild(GameObject go, string name, bool includeSelf = false)
    {
        if (go == null || string.IsNullOrEmpty(name))
            return null;
        // includeSelf only tests the starting object; descendants are searched whenever it does
        // not match.
        if (includeSelf && go.name == name)
            return go;
        Transform t = FindChild(go.transform, name);
        return t != null ? t.gameObject : null;
    }

    private static Transform FindChild(Transform parent, string name)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            // A child is tested before its subtree, so a match deep inside child 0 beats a direct
            // match at child 1.
            if (child.name == name)
                return child;
            Transform found = FindChild(child, name);
            if (found != null)
                return found;
        }
        return null;
    }

    public static void SetObjectAndChildrenLayer(GameObject gObj, int layer)
    {
        // Unity's == also treats a destroyed object as null, which ends the recursion there.
        if (gObj == null)
            return;
        gObj.layer = layer;
        Transform t = gObj.transform;
        for (int i = 0; i < t.childCount; i++)
            SetObjectAndChildrenLayer(t.GetChild(i).gameObject, layer);
    }

    #endregion

    // A texture from a platform bundle (loading logo / background); null when the bundle is absent.
    public static Texture GetPlatformABTexture(string abPath, string assetName, ref bool fromPlatform)
    {
        fromPlatform = false;
        ResService res = Singleton<ResService>.Instance;
        LocalResourceStatus status = res.GetLocalResourceStatus(abPath);
        // A missing resource returns null with fromPlatform left false.
        if (status == LocalResourceStatus.RESOURCE_NOT_FOUND)
            return null;

        string path = res.GetFilePathWithVersion(abPath, status);
        // A copy read from StreamingAssets is opened at AssetBundleConfig.Offset bytes into the
        // file; other copies are opened from the start.
        AssetBundle ab = status == LocalResourceStatus.READ_STREAMINGASSETS
            ? AssetBundle.LoadFromFile(path, 0, AssetBundleConfig.Offset)
            : AssetBundle.LoadFromFile(path);
        if (ab == null)
            return null;

        Texture texture = null;
        UnityEngine.Object asset = ab.LoadAsset(assetName);
        // The asset is either a texture or raw bytes in a TextAsset that WebPConvert decodes; any
        // other type leaves texture null.
        if (asset is Texture)
        {
            texture = asset as Texture;
        }
        else if (asset is TextAsset)
        {
            texture = WebPConvert.ConvertTextureImmediately((asset as TextAsset).bytes, true);
        }
        // Unload(false) frees the bundle but keeps the loaded texture alive for the caller.
        ab.Unload(false);
        fromPlatform = texture != null;
        return texture;
    }
}
