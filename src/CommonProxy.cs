/*
 * Acts as a static switchboard. Other code assigns the public delegate fields for path lookup,
 * asset loading, GC and asset unloading, coroutines, batch downloads and device queries, and
 * callers use the static wrapper methods. Each wrapper calls its delegate only when one is set and
 * otherwise returns a fixed fallback such as null, 0, 1 or false. A few properties cache a flag or
 * level and pass it to the matching setter delegate only when it changes. The class also holds
 * shared platform settings, MD5 helpers that hex-encode through one reused builder, and a pass
 * that rebinds material shaders.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using DG.Tweening;
using LuaInterface;
using Net;
using UnityEngine;
using UnityEngine.Profiling;
using Debug = UnityEngine.Debug;

public class CommonProxy
{
    /// <summary>
    /// Delegate names mostly read as Type, then parameter types, then result, with Null meaning
    /// none; for example TypeIntNull takes an int and returns nothing, and TypeNullBool takes
    /// nothing and returns a bool.
    /// </summary>
    public delegate void TypeNullNull();

    public delegate void TypeBoolNull(bool flag);

    public delegate void TypeIntNull(int weight);

    public delegate void TypeDoubleNull(double time);

    public delegate Coroutine TypeStartCoroutineFunc(IEnumerator func);

    public delegate void TypeStopCoroutineFunc(Coroutine func);

    public delegate string TypeStringString(string path);

    public delegate string TypeStringStringBoolean(string path, bool encrypt);

    public delegate bool TypeNullBool();

    public delegate byte[] TypeStringBytes(string url);

    public delegate GameObject TypeGetChild(GameObject go, string name, bool includeSelf = false);

    public delegate void TypeLuaFunctionNull(LuaFunction callBack);

    public delegate void TypeStringRefStringNull(string key, ref string str);

    public delegate void TypeAddBatchDownload(string[] downloadList, int size, DownloadAllComplete allCallback,
        FileType fileType = FileType.NormalFile);

    public delegate void TypeAddBatchDownload2(DiffFileList downloadList, DownloadAllComplete allCallback,
        FileType fileType = FileType.NormalFile);
    public delegate float TypeNullFloat();

    public delegate int TypeNullInt();

    public delegate string TypeNullString();

    public delegate Texture2D TypeLoadTexture(string resName, bool has_alpha);

    public delegate GameObject TypeLoadGameObjectFromBundle(string resName);

    public delegate Texture2D TypeLoadTextureFromBundle(string resName);

    public delegate Material TypeLoadMaterialFromBundle(string resFile, bool getCopy);

    public delegate string TypeGetHTTPDownloadPath(string url, int version, bool useBakUrl);

    public delegate void TypeSetObjectAndChildrenLayer(GameObject gObj, int layer);

    /// <summary>
    /// Each hook below stays null until assigned elsewhere; the wrapper of the matching name checks
    /// for null, so an unassigned hook does nothing or yields that wrapper's fallback value.
    /// </summary>
    public static TypeNullNull GCCollectFun;
    public static TypeIntNull UnloadUnusedAssetsFun;
    public static TypeIntNull SetGCWeightThresholdFun;
    public static TypeDoubleNull SetGCDelayTimeFun;
    public static TypeBoolNull DoUnloadUnusedAssetsFun;
    public static TypeStartCoroutineFunc StartCoroutineFuncFun;
    public static TypeStopCoroutineFunc StopCoroutineFuncFun;
    public static TypeNullNull ResetFun;
    public static TypeLoadTexture LoadTextureFun;
    public static TypeLoadGameObjectFromBundle LoadGameObjectFromBundleFun;
    public static TypeLoadTextureFromBundle LoadTextureFromBundleFun;
    public static TypeLoadMaterialFromBundle LoadMaterialFromBundleFun;
    public static TypeStringString GetFilePathWithVersionFun;
    public static TypeStringString GetAssetPathFun;
    public static TypeStringString GetWritablePathFun;
    public static TypeNullBool IsIos512MFun;
    public static TypeStringStringBoolean GetReadOnlyPathFun;
    public static TypeStringString GetReadOnlyPathForLoadFromFileFun;
    public static TypeStringString GetReadablePathForLoadFromFileFun;
    public static TypeGetHTTPDownloadPath GetHTTPDownloadPathFun;
    public static TypeStringStringBoolean GetReadablePathFun;
    public static TypeStringString GetDownStreamPathFun;
    public static TypeStringString GetDownWritablePathFun;
    public static TypeStringString GetDownReadOnlyPathFun;
    public static TypeStringBytes ReadFileWithVersionFun;
    public static TypeStringBytes readBytesFromAssetsFun;
    public static TypeBoolNull SetIsFullPackageFun;
    public static TypeBoolNull SetbSceneResDownloadFun;
    public static TypeBoolNull SetbPlayResDownloadFun;
    public static TypeNullInt getNumberOfCPUCoresFun;
    public static TypeNullInt getCPUMaxFreqKHzFun;
    public static TypeAddBatchDownload AddBatchDownloadFun;
    public static TypeNullFloat GetMemoryVailFun;
    public static TypeNullInt GetUsedMemoryFun;
    public static TypeNullString getDeviceModelFun;
    public static TypeNullNull ClearLuaPakFun;
    public static TypeNullInt GetLuaPakCountFun;
    public static TypeLuaFunctionNull SetHttpCallBackFun;
    public static TypeIntNull SetResLevelFun;
    public static TypeStringRefStringNull ReadLoadingModuleStringFun;
    public static TypeAddBatchDownload2 AddBatchDownload2Fun;
    public static TypeSetObjectAndChildrenLayer SetObjectAndChildrenLayerFun;
    public static TypeGetChild GetChildFun;
    public static TypeNullFloat getNativeHeapAllocateSizeFun;
    /// <summary>
    /// These plain shared settings are read and written directly, with no change forwarding, unlike
    /// the properties further down.
    /// </summary>
    public static string sound_path = "sound";
    public static string lua_key_path = string.Empty;
    private static bool _bSceneResDownload = false;
    private static bool _bPlayResDownload = false;
    public static bool debugUILog = false;
    /// <summary>
    /// Empty means the platform has not been set; GetPlatForm then reports "windows" and
    /// HandleMobileResourceShader does nothing.
    /// </summary>
    public static string m_Platform = string.Empty;
    public static string m_data_path = string.Empty;
    public static int ResDownloadTimeoutSecond = 120;
    public static bool BResReadOutSide = false;
    public static string error_url;

    public static TypeNullFloat GetTotalDownSizeFun;
    public static TypeNullFloat GetShowDownSizeFun;
    public static TypeNullFloat GetShowDownSpeedFun;

    /// <summary>
    /// Shared by Md5file, MD5Buffer and MD5Stream; each call clears it before appending and returns
    /// ToString(), so a returned string is unaffected by later calls.
    /// </summary>
    private static StringBuilder sbmd5file = new StringBuilder();

    /// <summary>
    /// The setter forwards to SetbSceneResDownload only when the value actually changes, so writing
    /// the same value twice reaches the hook once; the cached field is updated even when no hook is
    /// assigned.
    /// </summary>
    public static bool bSceneResDownload
    {
        get { return _bSceneResDownload; }
        set
        {
            if (value != _bSceneResDownload)
            {
                _bSceneResDownload = value;
                SetbSceneResDownload(value);
            }
        }
    }

    /// <summary>
    /// Same change-only forwarding as bSceneResDownload, through SetbPlayResDownload.
    /// </summary>
    public static bool bPlayResDownload
    {
        get { return _bPlayResDownload; }
        set
        {
            if (value != _bPlayResDownload)
            {
                _bPlayResDownload = value;
                SetbPlayResDownload(value);
            }
        }
    }

    /// <summary>
    /// Used only by the IsFullPackage setter to detect a change; the getter does not read it.
    /// </summary>
    private static bool _IsFullPackage = false;

    /// <summary>
    /// Reads true exactly when ResLocalLevel is 9999, whatever was last assigned here; assigning
    /// forwards to SetIsFullPackage only when the value differs from the previous assignment, and
    /// does not change ResLocalLevel.
    /// </summary>
    public static bool IsFullPackage
    {
        get { return ResLocalLevel == 9999; }
        set
        {
            if (value != _IsFullPackage)
            {
                _IsFullPackage = value;
                SetIsFullPackage(value);
            }
        }
    }

    private static int _ResLevel;

    /// <summary>
    /// Change-only forwarding to SetResLevel; because IsFullPackage is derived from this value,
    /// setting it to 9999 makes IsFullPackage read true.
    /// </summary>
    public static int ResLocalLevel
    {
        get { return _ResLevel; }
        set
        {
            if (value != _ResLevel)
            {
                _ResLevel = value;
                SetResLevel(value);
            }
        }
    }

    /// <summary>
    /// These three download-progress properties return 0 until their getter hooks are assigned, so
    /// a missing hook looks like no progress rather than an error.
    /// </summary>
    public static float ShowDownSize
    {
        get
        {
            if (GetShowDownSizeFun != null)
                return GetShowDownSizeFun();
            return 0;
        }
    }
    public static float TotalDownSize
    {
        get
        {
            if (GetTotalDownSizeFun != null)
                return GetTotalDownSizeFun();
            return 0;
        }
    }
    public static float ShowDownSpeed
    {
        get
        {
            if (GetShowDownSpeedFun != null)
                return GetShowDownSpeedFun();
            return 0;
        }
    }

    public static string GetOsType()
    {
        return GetPlatForm();
    }

    /// <summary>
    /// Returns m_Platform when set; null or empty falls back to "windows". GetOsType returns the
    /// same value.
    /// </summary>
    public static string GetPlatForm()
    {
        if (!string.IsNullOrEmpty(m_Platform))
        {
            return m_Platform;
        }

        return "windows";
    }

    /// <summary>
    /// Always asks the hook for an alpha-capable texture by passing has_alpha as true.
    /// </summary>
    public static Texture2D LoadTexture(string resName)
    {
        if (LoadTextureFun != null) return LoadTextureFun(resName, true);
        return null;
    }

    public static GameObject LoadGameObjectFromBundle(string resName)
    {
        if (LoadGameObjectFromBundleFun != null) return LoadGameObjectFromBundleFun(resName);
        return null;
    }

    public static Texture2D LoadTextureFromBundle(string resName)
    {
        if (LoadTextureFromBundleFun != null) return LoadTextureFromBundleFun(resName);
        return null;
    }

    public static Material LoadMaterialFromBundle(string resFile, bool getCopy = false)
    {
        if (LoadMaterialFromBundleFun != null) return LoadMaterialFromBundleFun(resFile, getCopy);
        return null;
    }

    public static void DoGCCollect()
    {
        if (GCCollectFun != null) GCCollectFun();
    }

    public static void UnloadUnusedAssets(int weight = 1)
    {
        if (UnloadUnusedAssetsFun != null) UnloadUnusedAssetsFun(weight);
    }

    /// <summary>
    /// Without a hook this returns null, so the caller gets no coroutine handle to stop later.
    /// </summary>
    public static Coroutine StartCoroutineFunc(IEnumerator func)
    {
        if (StartCoroutineFuncFun != null) return StartCoroutineFuncFun(func);
        return null;
    }

    public static void StopCoroutineFunc(Coroutine func)
    {
        if (StopCoroutineFuncFun != null) StopCoroutineFuncFun(func);
    }

    public static void SetGCWeightThreshold(int threshold)
    {
        if (SetGCWeightThresholdFun != null) SetGCWeightThresholdFun(threshold);
    }

    public static void SetObjectAndChildrenLayer(GameObject gObj, int layer)
    {
        if (SetObjectAndChildrenLayerFun != null) SetObjectAndChildrenLayerFun(gObj, layer);
    }

    public static void DoUnloadUnusedAssets(bool OnlyDoGcCollect = false)
    {
        if (DoUnloadUnusedAssetsFun != null) DoUnloadUnusedAssetsFun(OnlyDoGcCollect);
    }

    public static void Reset()
    {
        if (ResetFun != null) ResetFun();
    }

    /// <summary>
    /// A null or empty path returns null before the hook is consulted, so the hook never receives
    /// an empty path.
    /// </summary>
    public static string GetFilePathWithVersion(string path)
    {
        if (string.IsNullOrEmpty(path)) return null;
        if (GetFilePathWithVersionFun != null) return GetFilePathWithVersionFun(path);
        return null;
    }

    public static string GetAssetPath(string resName)
    {
        if (GetAssetPathFun != null) return GetAssetPathFun(resName);
        return null;
    }

    public static string GetWritablePath(string url)
    {
        if (GetWritablePathFun != null) return GetWritablePathFun(url);
        return null;
    }

    /// <summary>
    /// False when no hook is assigned.
    /// </summary>
    public static bool IsIos512M()
    {
        return IsIos512MFun != null && IsIos512MFun();
    }


    public static string GetReadOnlyPath(string url, bool encrypt)
    {
        if (GetReadOnlyPathFun != null) return GetReadOnlyPathFun(url, encrypt);
        return null;
    }

    public static string GetReadOnlyPathForLoadFromFile(string url)
    {
        if (GetReadOnlyPathForLoadFromFileFun != null) return GetReadOnlyPathForLoadFromFileFun(url);
        return null;
    }

    public static string GetReadAblePathForLoadFromFile(string url)
    {
        if (GetReadablePathForLoadFromFileFun != null) return GetReadablePathForLoadFromFileFun(url);
        return null;
    }

    /// <summary>
    /// Divides the screen diagonal in pixels by dpi, giving inches when dpi is reported. Example:
    /// 1920x1080 gives sqrt(3686400 + 1166400) ≈ 2202.9 pixels, which is about 5.0 at 440 dpi. When
    /// Screen.dpi reports 0 the divisor becomes 100, giving about 22.0 for the same screen.
    /// </summary>
    public static float GetDeviceScreenSize()
    {
        return
            (float)
            (Math.Sqrt((double)(Screen.width * Screen.width + Screen.height * Screen.height)) /
             ((((double) Screen.dpi) == 0) ? (double) 100 : (double) Screen.dpi));
    }

    public static string GetHTTPDownloadPath(string url, int version, bool useBakUrl = false)
    {
        if (GetHTTPDownloadPathFun != null) return GetHTTPDownloadPathFun(url, version, useBakUrl);
        return null;
    }

    /// <summary>
    /// Logs through QLog.Log only when flag is true; the caller still builds content and args
    /// either way.
    /// </summary>
    public static void Iflog(bool flag, string content, params object[] args)
    {
        if (flag) QLog.Log(content, args);
    }

    /// <summary>
    /// Ensures a leading "/" unless CustomStartsWith reports one, then collapses doubled slashes.
    /// Example: "a//b" becomes "/a//b", then "/a/b". Replace makes a single pass, so "///" ends up
    /// as "//".
    /// </summary>
    public static string NormalizePath(string path)
    {
        if (!path.CustomStartsWith("/")) path = "/" + path;
        return path.Replace("//", "/");
    }

    /// <summary>
    /// Always passes true as the hook's boolean argument.
    /// </summary>
    public static string GetReadablePath(string url)
    {
        if (GetReadablePathFun != null) return GetReadablePathFun(url, true);
        return null;
    }

    public static string GetDownStreamPath(string url)
    {
        if (GetDownStreamPathFun != null) return GetDownStreamPathFun(url);
        return null;
    }

    public static string GetDownWritablePath(string url)
    {
        if (GetDownWritablePathFun != null) return GetDownWritablePathFun(url);
        return null;
    }

    public static string GetDownReadOnlyPath(string url)
    {
        if (GetDownReadOnlyPathFun != null) return GetDownReadOnlyPathFun(url);
        return null;
    }

    /// <summary>
    /// Hashes the whole file and returns 32 lowercase hex characters, two per digest byte, because
    /// "x2" pads (byte 10 becomes "0a"). Any failure, including a missing file, is rethrown as a
    /// plain Exception carrying only the original message, so callers cannot catch it by its
    /// original type.
    /// </summary>
    public static string Md5file(string file)
    {
        try
        {
            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(fs);
            fs.Close();
           sbmd5file.Length = 0;
            for (int i = 0; i < retVal.Length; i++)
            {
                sbmd5file.Append(retVal[i].ToString("x2"));
            }

            return sbmd5file.ToString();
        }
        catch (Exception ex)
        {
            throw new Exception("md5file() fail, error:" + ex.Message);
        }
    }

    /// <summary>
    /// Uses the same hex encoding as Md5file over an in-memory buffer; the ref parameter is only
    /// read, never reassigned.
    /// </summary>
    public static string MD5Buffer(ref byte[] buffer)
    {
        try
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(buffer);
            sbmd5file.Length = 0;
            for (int i = 0; i < retVal.Length; i++)
            {
                sbmd5file.Append(retVal[i].ToString("x2"));
            }

            return sbmd5file.ToString();
        }
        catch (Exception ex)
        {
            throw new Exception("MD5Buffer() fail, error:" + ex.Message);
        }
    }

    /// <summary>
    /// Hashes from the stream's current position to its end, which leaves the position at the end;
    /// the stream is not closed here.
    /// </summary>
    public static string MD5Stream(ref Stream stream)
    {
        try
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(stream);
            sbmd5file.Length = 0;
            for (int i = 0; i < retVal.Length; i++)
            {
                sbmd5file.Append(retVal[i].ToString("x2"));
            }
            return sbmd5file.ToString();
        }
        catch (Exception ex)
        {
            throw new Exception("MD5Stream() fail, error:" + ex.Message);
        }
    }

    public static byte[] ReadFileWithVersion(string path)
    {
        if (ReadFileWithVersionFun != null) return ReadFileWithVersionFun(path);
        return null;
    }

    public static byte[] readBytesFromAssets(string path)
    {
        if (readBytesFromAssetsFun != null) return readBytesFromAssetsFun(path);
        return null;
    }

    public static void SetIsFullPackage(bool flag)
    {
        if (SetIsFullPackageFun != null) SetIsFullPackageFun(flag);
    }

    public static void SetbSceneResDownload(bool flag)
    {
        if (SetbSceneResDownloadFun != null) SetbSceneResDownloadFun(flag);
    }

    public static void SetbPlayResDownload(bool flag)
    {
        if (SetbPlayResDownloadFun != null) SetbPlayResDownloadFun(flag);
    }

    /// <summary>
    /// The fallback is 1 rather than 0 when no hook is set; getCPUMaxFreqKHz behaves the same way.
    /// </summary>
    public static int getNumberOfCPUCores()
    {
        if (getNumberOfCPUCoresFun != null) return getNumberOfCPUCoresFun();
        return 1;
    }

    public static int getCPUMaxFreqKHz()
    {
        if (getCPUMaxFreqKHzFun != null) return getCPUMaxFreqKHzFun();
        return 1;
    }

    /// <summary>
    /// Overloaded with the DiffFileList version below, which goes through AddBatchDownload2Fun
    /// instead; each does nothing without its own hook.
    /// </summary>
    public static void AddBatchDownload(string[] downloadList, int size, DownloadAllComplete allCallback,
        FileType fileType = FileType.NormalFile)
    {
        if (AddBatchDownloadFun != null) AddBatchDownloadFun(downloadList, size, allCallback, fileType);
    }

    public static float get_memory_vail()
    {
        if (GetMemoryVailFun != null) return GetMemoryVailFun();
        return 0f;
    }

    public static int GetUsedMemory()
    {
        if (GetUsedMemoryFun != null) return GetUsedMemoryFun();
        return 0;
    }

    public static string getDeviceModel()
    {
        if (getDeviceModelFun != null) return getDeviceModelFun();
        return null;
    }

    public static void ClearLuaPak()
    {
        if (ClearLuaPakFun != null) ClearLuaPakFun();
    }

    public static int GetLuaPakCount()
    {
        if (GetLuaPakCountFun != null) return GetLuaPakCountFun();
        return 0;
    }

    public static void SetHttpCallBack(LuaFunction callBack)
    {
        if (SetHttpCallBackFun != null) SetHttpCallBackFun(callBack);
    }

    /// <summary>
    /// Reverses NormalizePath's prefix: it drops one leading "/" when CustomStartsWith reports one,
    /// then collapses "//". Example: "/a//b" becomes "a/b", and "//a" becomes "/a" with nothing
    /// left to collapse.
    /// </summary>
    public static string StripFirstSplash(string path)
    {
        if (path.CustomStartsWith("/")) path = path.Substring(1);
        return path.Replace("//", "/");
    }

    public static void SetResLevel(int num)
    {
        if (SetResLevelFun != null) SetResLevelFun(num);
    }

    /// <summary>
    /// str is passed by ref so the hook can overwrite it; without a hook the caller's value is left
    /// as it was.
    /// </summary>
    public static void ReadLoadingModuleString(string key, ref string str)
    {
        if (ReadLoadingModuleStringFun != null) ReadLoadingModuleStringFun(key, ref str);
    }

    public static void AddBatchDownload(DiffFileList downloadList, DownloadAllComplete allCallback,
        FileType fileType = FileType.NormalFile)
    {
        if (AddBatchDownload2Fun != null) AddBatchDownload2Fun(downloadList, allCallback, fileType);
    }

    public static GameObject GetChild(GameObject go, string name, bool includeSelf = false)
    {
        if (GetChildFun != null) return GetChildFun(go, name, includeSelf);
        return null;
    }

    public static float getNativeHeapAllocateSize()
    {
        if (getNativeHeapAllocateSizeFun != null) return getNativeHeapAllocateSizeFun();
        return 0;
    }

    /// <summary>
    /// Runs only when m_Platform is set and is not "windows". It gathers materials from the
    /// renderers found under gameObject, then swaps each material's shader for whatever Shader.Find
    /// returns under the same name, so each material is bound to a shader looked up at runtime.
    /// </summary>
    public static void HandleMobileResourceShader(GameObject gameObject)
    {
        if (gameObject == null)
        {
            return;
        }

        if(!m_Platform.Equals("windows",StringComparison.Ordinal) && !string.IsNullOrEmpty(m_Platform))
        {
            // Includes inactive children as well, because includeInactive is true.
            Component[] components = gameObject.GetComponentsInChildren<Component>(true);
            List<Material> list = new List<Material>();
            for (int i = 0; i < components.Length; i++)
            {
                Component component = components[i];
                // A ParticleSystem's materials come from the Renderer on its own GameObject. That
                // renderer also appears in components by itself, so its materials can be listed
                // twice, which only repeats the same shader lookup.
                if (component is ParticleSystem)
                {
                    ParticleSystem particleSystem = component as ParticleSystem;
                    Renderer particleRenderer = particleSystem.gameObject.GetComponent<Renderer>();
                    if (particleRenderer != null)
                    {
                        list.AddRange(particleRenderer.sharedMaterials);
                    }
                }
                else
                {
                    if (component is Renderer)
                    {
                        Renderer renderer = component as Renderer;
                        // sharedMaterials are the shared material assets, so the shader change
                        // below reaches every object using them, not only this hierarchy.
                        if (renderer.sharedMaterials != null)
                        {
                            list.AddRange(renderer.sharedMaterials);
                        }
                    }
                    else
                    {
                        if (component is MeshRenderer)
                        {
                            MeshRenderer meshRenderer = component as MeshRenderer;
                            try
                            {
                                if (meshRenderer.materials != null)
                                {
                                    list.AddRange(meshRenderer.materials);
                                }
                            }
                            catch (Exception e)
                            {
                                QLog.LogWarning(string.Format("{0} prefab object Error :  {1}", gameObject.name, e));
                                if (meshRenderer.sharedMaterials != null)
                                {
                                    list.AddRange(meshRenderer.sharedMaterials);
                                }
                            }
                        }
                        else
                        {
                            if (component is TrailRenderer)
                            {
                                TrailRenderer trailRenderer = component as TrailRenderer;
                                if (trailRenderer.materials != null)
                                {
                                    list.AddRange(trailRenderer.materials);
                                }
                            }
                            else
                            {
                                if (component is SkinnedMeshRenderer)
                                {
                                    SkinnedMeshRenderer skinnedMeshRenderer = component as SkinnedMeshRenderer;
                                    if (skinnedMeshRenderer.sharedMaterials != null)
                                    {
                                        list.AddRange(skinnedMeshRenderer.sharedMaterials);
                                    }

                                }
                            }
                        }
                    }
                }
            }

            // Material arrays can hold null slots; these are skipped here rather than being
            // filtered out while collecting.
            foreach (var item in list)
            {
                if(item != null && item.shader != null)
                {
                    item.shader = Shader.Find(item.shader.name);
                }
            }
        }
    }

}
