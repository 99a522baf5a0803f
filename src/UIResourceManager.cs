/*
 * Loads the UI's atlases, icon bundles, icon textures and window layouts through asset-bundle
 * batches, and unloads them after they have gone unused for a while. One MonoBehaviour instance,
 * made by CreateInstance, binds delegates on ResCommon, UIHelper, the widget classes and
 * BetterList so that other UI code calls back into it. Widgets get resources directly through
 * GetAtlas, GetAtlases and GetIcon, or they are queued and loaded as one batch in LateUpdate. Each
 * use is counted per resource name by AddResRefMap and ReduceResRefCount, and Update calls
 * TryUnloadUIResouce to release zero-count entries whose deadline has passed and to expire cached
 * window templates. LoadWindow loads a layout bundle together with the atlases and icons it
 * depends on, which come from the PanelSetting JSON or from comma lists set through Lua.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System;
using LitJson;
using System.IO;
using System.Linq;
using LuaInterface;

/// <summary>
/// 功能描述: 界面资源读取 Logic
/// </summary>

public class UIResourceManager : MonoBehaviour
{
    /// <summary>
    /// Seconds that an atlas or texture entry with no users waits before it may be unloaded, used
    /// when the entry has no timeout of its own. IconCacheTime plays the same role for icon
    /// bundles.
    /// </summary>
    public static double ResCacheTime = 5;
    public static double IconCacheTime = 5;
    public static int ForceUnloadCnt = 5;
    public static int PreloadCachTime = 20; // 预加载图集的缓存时间

    // 卸载资源的间隔
    public static float AtlasRemoveRepeatrate = 1.0f;

    private static UIResourceManager mInst;					//static single instance

    /// <summary>
    /// When true, LoadWindow takes dependency lists from loadPanelRefAtlas and loadPanelRefIcon,
    /// and Reload skips reading the PanelSetting JSON.
    /// </summary>
    [DoNotToLua]
    public static bool readSettingByLua;

    /// <summary>
    /// Registry of bundles already instantiated (atlases) or registered (icons), keyed by loader
    /// url. The dependency lookups test against it so that loaded bundles are not requested again,
    /// and the release methods remove entries from it.
    /// </summary>
    private UILoadResource mLoadedResources = new UILoadResource();

    /// <summary>
    /// Maps each GameObject user to the single resource name it holds. AddResRefMap ignores an
    /// object that is already mapped, so an object holds at most one resource at a time.
    /// </summary>
    private Dictionary<GameObject, string> mResObjRefMap = new Dictionary<GameObject, string>();

    /// <summary>
    /// Per-resource unload bookkeeping: user count, unload deadline, type and custom timeout.
    /// Atlases are keyed by atlas name, icon bundles by icon path, and textures by
    /// "iconPath/iconName".
    /// </summary>
    private Dictionary<string, RemoveResInfo> mRemoveResInfoMap = new Dictionary<string, RemoveResInfo>();

    protected UIPanelData mUIPanelConfigData;
    /// <summary>
    /// Icon bundles kept open, keyed by icon path such as "items/a". InstantiateIconResource fills
    /// it and ReleaseIcon empties it.
    /// </summary>
    private Dictionary<string, WWWLoader> mIconBundleCacheMap = new Dictionary<string, WWWLoader>();

    /// <summary>
    /// Textures taken from icon bundles, keyed by "iconPath/iconName", with the alpha partner under
    /// the same key plus "_a". On the non-WebP path, GetIcon adds only textures wider or taller
    /// than 127 pixels.
    /// </summary>
    private Dictionary<string, Texture2D> mTextureCacheMap = new Dictionary<string, Texture2D>();

    /// <summary>
    /// Time of the last unload pass, used to run TryUnloadUIResouce at most once per
    /// AtlasRemoveRepeatrate seconds unless it is forced.
    /// </summary>
    private float mLastTickTime = 0.0f;

    /// <summary>
    /// A cached layout GameObject that LoadWindow clones instead of loading the bundle again.
    /// TryUnloadUIResouce destroys it once more than timeOut seconds have passed since startTime.
    /// </summary>
    private class WindowTemplateInfo
    {
        public string windowName;
        public GameObject windowObj;
        public float timeOut; // second
        public float startTime;
    }

    /// <summary>
    /// Pool timeout handed to the BetterList element pools. The betterListTimeout property keeps
    /// the field and the pools in step.
    /// </summary>
    private float mBetterListTimeout = 30.0f;

    /// <summary>
    /// When positive, the atlas unload pass releases only enough atlases to bring the loaded count
    /// down to this cap. Zero or a negative value means no cap.
    /// </summary>
    public int AtlasMaxCache;

    private Dictionary<string, WindowTemplateInfo> mWindowTemplate = new Dictionary<string, WindowTemplateInfo>();

    /// <summary>
    /// Comma-separated atlas names, with loadPanelRefIcon holding comma-separated icon paths.
    /// getWindowRefResourceByLua reads both when readSettingByLua is set.
    /// </summary>
    public string loadPanelRefAtlas = string.Empty;
    public string loadPanelRefIcon = string.Empty;

    private float mGCTick = 0.0f;

    private bool mNeedGC = false;

    /// <summary>
    /// 保存延后创建内容的资源列表
    /// </summary>
    private Dictionary<int, List<UIExFrameASprite>> mContentSpriteList = new Dictionary<int, List<UIExFrameASprite>>();
    /// <summary>
    /// All three content dictionaries are keyed by the batch number from mContentKey. LoadAtlas's
    /// callback removes a batch's entries once it has set those widgets up.
    /// </summary>
    private Dictionary<int, List<UITexture>> mContentTextureList = new Dictionary<int, List<UITexture>>();
    private Dictionary<int, List<UILabel>> mContentLabelList = new Dictionary<int, List<UILabel>>();
    
    /// <summary>
    /// 暂存本次创建内容的资源列表
    /// </summary>
    private List<UIExFrameASprite> mCreateSpriteList = new List<UIExFrameASprite>();
    /// <summary>
    /// Filled during a frame by the Push methods, which ResCommon delegates call, and drained into
    /// a numbered batch in LateUpdate.
    /// </summary>
    private List<UITexture> mCreateTextureList = new List<UITexture>();
    private List<UILabel> mCreateLabelList = new List<UILabel>();

    /// <summary>
    /// Scratch values for LateUpdate. mAtlasList holds the bundle paths of the current batch and is
    /// handed to GetAtlases, which reads it at once, so clearing it next frame does not affect a
    /// batch that is still loading.
    /// </summary>
    private string mResPath = string.Empty;
    private List<string> mAtlasList = new List<string>();

    /// <summary>
    /// Scratch list that GetAtlases fills with the paths that are not loaded yet. atlList and
    /// iconList are scratch lists for one unload pass and are reset by setting size to 0.
    /// </summary>
    private List<string> dependsAtlas = new List<string>();
    private BetterList<string> atlList = new BetterList<string>();
    private BetterList<string> iconList = new BetterList<string>();

    /// <summary>
    /// Shared result list of both getWindowRefResource methods. It is cleared at the start of each
    /// call, so a caller has to consume it before the next call.
    /// </summary>
    private List<string> windowRefResList = new List<string>();

    /// <summary>
    /// Batch counter that grows by one for each LateUpdate that has pending widgets.
    /// </summary>
    private int mContentKey = 0;

    private bool f = false;

    private Dictionary<GameObject, string> GetResObjRefMap()
    {
        return mResObjRefMap;
    }

    /// <summary>
    /// The setter updates the Vector3, Vector2 and Color32 pools. BetterList&lt;int&gt; gets its
    /// timeout only once, in CreateInstance.
    /// </summary>
    public float betterListTimeout
    {
        get
        {
            return mBetterListTimeout;
        }
        set
        {
            mBetterListTimeout = value;
            BetterList<Vector3>.timeOut = value;
            BetterList<Vector2>.timeOut = value;
            BetterList<Color32>.timeOut = value;
        }
    }

    [DoNotToLua]
    public Dictionary<string, RemoveResInfo> GetRemoveResInfoMap()
    {
        return mRemoveResInfoMap;
    }

    // 创建单例
    [DoNotToLua]
    public static void CreateInstance()
    {
        QLog.Log("UIResourceManager Init");

        // The existing "UI_Resource" object is reused if there is one. Otherwise the manager
        // object is created, placed far off-screen at (-10000, -10000), and kept across scene
        // loads. The delegates below connect the other UI systems to this instance.
        if ( mInst == null )
        {
            GameObject uiResourceObj = GameObject.Find("UI_Resource");
            if ( uiResourceObj != null )
                mInst = uiResourceObj.GetComponent<UIResourceManager>();
            else
            {
                GameObject obj = new GameObject("UI_Resource");
                obj.transform.localPosition = new Vector3( -10000.0f, -10000.0f, 0.0f);
                mInst = obj.AddComponent<UIResourceManager>();
                DontDestroyOnLoad(obj);
            }
            

            // resource common bind
            ResCommon.instance.getAtlas = new ResCommon.GetAtlas(instance.GetAtlas);
            // Passes absolutePath false, so callers through ResCommon give bare atlas names and
            // GetAtlases expands them with GetAtlasPath.
            ResCommon.instance.getAtlases = new ResCommon.GetAtlases((List<string> al, voidDelegate fun) =>
            {
                instance.GetAtlases(al, fun, false);
            });
            ResCommon.instance.getIcon = new ResCommon.GetIcon(instance.GetIcon);
            ResCommon.instance.pushSpriteIntoCreateContentList = new ResCommon.PushSpriteIntoCreateContentList( instance.PushSpriteIntoResInitList );
            ResCommon.instance.pushTextureIntoCreateContentList = new ResCommon.PushTextureIntoCreateContentList(instance.PushTextureIntoResInitList);
            ResCommon.instance.pushLabelIntoCreateContentList = new ResCommon.PushLabelIntoCreateContentList(instance.PushLabelIntoResInitList);

            // Reads a versioned file through ResService. A null result is logged and still
            // returned to the caller.
            ResCommon.instance.readBytesInStreamingAsset = new ResCommon.ReadBytesInStreamingAsset((string p) =>
            {
                byte[] data = Singleton<ResService>.Instance.ReadFileWithVersion(p);
                if (data == null)
                {
                    QLog.Log("[KeyPath]Read Font bundle error!{0}", p);
                }

                return data;
            });
            // Loads a bundle synchronously through SyncResLoader. A null bundle is logged and
            // returned as is.
            ResCommon.instance.loadFileInStreamingAsset = new ResCommon.LoadFileInStreamingAsset((string p) =>
            {
                AssetBundle assetBundle = SyncResLoader.LoadBundle(p);
                if (assetBundle == null)
                {
                    QLog.Log("[KeyPath]Read Font bundle error!{0}", p);
                }
                return assetBundle;
            }); 

            // uiTools helper bind
            UIHelper.doLuaString = new UIHelper.DoLuaString(Singleton<LuaScriptMgr>.GetInstance().DoString<object[]>);

            // sprite ex bind
            UIExFrameASprite.ReduceAtlasCountHandler = (UIExFrameASprite sp, string atlasName) =>
            {
                // The atlasName argument is passed along, but ReduceResRefCount finds the resource
                // from the sprite's GameObject mapping rather than from this name.
                mInst.ReduceResRefCount(sp.gameObject, atlasName);
            };

            UITexture.reduceResRefDelegate = (GameObject o , string name ) => {
                mInst.ReduceResRefCount(o, name);
            };

            //Helper
            UIHelper.callLuaFunction = (object lf, object[] args) => 
                {
                    // The object stored by Lua callers is cast to LuaFunction here, so any other
                    // type throws InvalidCastException.
                    return ((LuaFunction)lf).Call(args);
                };

            UIHelper.log = QLog.Log;
            UIHelper.logWarning = QLog.LogWarning;
            UIHelper.logError = QLog.LogError;
            UIHelper.logDebug = QLog.LogDebug;

            UIHelper.ifLog = (string log, object[] args)=>
            {
                // UI debug logging goes out only when Util.debugUILog is set. Otherwise the
                // message is dropped.
                if (Util.debugUILog)
                {
                    QLog.Log(log, args);
                }
                return;
            };

            //better list
            BetterList<Vector3>.UsePool = true;
            // Pooling is turned on for four element types, and each pool is given the manager's
            // timeout. TryUnloadUIResouce calls each pool's Update on every pass.
            BetterList<Vector2>.UsePool = true;
            BetterList<Color32>.UsePool = true;
            BetterList<int>.UsePool = true;
            BetterList<Vector3>.timeOut = instance.mBetterListTimeout;
            BetterList<Vector2>.timeOut = instance.mBetterListTimeout;
            BetterList<Color32>.timeOut = instance.mBetterListTimeout;
            BetterList<int>.timeOut = instance.mBetterListTimeout;

            // Gives UIAtlas access to the map from objects to resource names.
            UIAtlas.DelGetSpriteAtlasMap = mInst.GetResObjRefMap;
        }
    }

    #region 【xsm begin】 texture -- icon mgr

    [DoNotToLua]
    public void GetIcon(UITexture t, string iconName, string iconPath, voidDelegate fun)
    {
        // GetIcon takes one of three routes: the texture is in mTextureCacheMap, its bundle is in
        // mIconBundleCacheMap, or the bundle must be downloaded through LoadIcon. Empty input runs
        // fun at once and stops.
        if (string.IsNullOrEmpty(iconPath) || string.IsNullOrEmpty(iconName))
        {
            QLog.Log("[Key path: err happens!]get icon err, path or name is empty stack:{0}", UIHelper.GetStackTraceModelName() );

            if (fun != null)
            {
                fun();
            }
            return;
        }

        // Key for texture caching and reference counting. Example: path "items" and name "sword"
        // give "items/sword".
        string assetPath = iconPath + "/" + iconName;
        if (mTextureCacheMap.ContainsKey(assetPath))
        {
            Texture2D texture = mTextureCacheMap[assetPath];
            Texture2D alphaTexture = null;

            // t.gameObject is read before the null check on t below, so a null t throws here.
            AddResRefMap(t.gameObject, assetPath, ResourceType.Type_Texture);

            // On the WebP path the cached texture goes on a new "Unlit/Transparent Colored"
            // material. Otherwise the ETC alpha shader is used when an "_a" texture is cached, and
            // the plain texture is used when there is none.
            if (CommonConst.UIUseWebp == true)
            {
                if ( t != null && texture != null)
                {
                    Material material = new Material(ShaderManager.instance.FindShader("Unlit/Transparent Colored", true));
                    material.mainTexture = texture;
                    t.mainTexture = null;
                    t.material = material;
                    t.shader = ShaderManager.instance.FindShader("Unlit/Transparent Colored", true);
                }
            }
            else
            {
                if (mTextureCacheMap.ContainsKey(assetPath + "_a"))
                {
                    alphaTexture = mTextureCacheMap[assetPath + "_a"];
                }

                if (texture != null && alphaTexture != null)
                {
                    Material material = new Material(ShaderManager.instance.FindShader("T1/UI/Transparent_Colored_ETC_Alpha_using_R_channel", true));

                    material.mainTexture = texture;
                    material.SetTexture("_AlphaTex2", alphaTexture);
                        
                    t.mainTexture = null;
                    t.material = material;
                    t.shader = ShaderManager.instance.FindShader("T1/UI/Transparent_Colored_ETC_Alpha_using_R_channel", true);

                }
                else if (texture != null)
                {
                    // With no alpha partner, the texture is set directly and any custom material
                    // is cleared so the widget uses its default.
                    t.mainTexture = texture;
                    t.material = null;
                }
                else
                {
                    QLog.Log("[Key path: err happens!], texture is null  {0}  {1}", iconPath, iconName);
                }
            }

            // Using an icon from the cache resets its bundle to "no user" with a new unload
            // deadline, so the bundle stays cached a while longer.
            if (mIconBundleCacheMap.ContainsKey(iconPath))
            {
                AddResRefMap(null, iconPath, ResourceType.Type_Icon);
            }
        }
        else
        {
            // fun is not invoked in this route or in the cached-texture route. Only the
            // empty-input route and the LoadIcon route call it.
            if (mIconBundleCacheMap.ContainsKey(iconPath))
            {
                //引用计数
                try
                {
                    // The bundle is given a new unload deadline with no users. The texture itself
                    // is tracked by t's GameObject further down.
                    AddResRefMap(null, iconPath, ResourceType.Type_Icon);

                    AssetBundle assetBundle = mIconBundleCacheMap[iconPath].assetBundle;
                if ( assetBundle.Contains(iconName) )
                {
                    Texture2D texture = null;
                    Texture2D alphaTexture = null;

                    if (CommonConst.UIUseWebp == true)
                    {
                        // WebP icons are stored in the bundle as TextAsset bytes. They are decoded
                        // to a Texture2D, and the TextAsset is unloaded after decoding.
                        TextAsset alphaAsset = assetBundle.LoadAsset(iconName) as TextAsset;

                        texture = WebPConvert.ConvertTextureImmediately(alphaAsset.bytes, true);

                        if (t != null && texture != null)
                        {
                            texture.name = iconName;
                            t.mainTexture = texture;
                            t.material = null;
                        }

                        if (alphaAsset)
                        {
                            Resources.UnloadAsset(alphaAsset);
                        }
                    }
                    else
                    {
                        // An asset named iconName + "_a" marks a split ETC icon. Its alpha goes
                        // into _AlphaTex2 of an ETC alpha material.
                        if (assetBundle.Contains(iconName + "_a"))
                        {

                            Material material = new Material(ShaderManager.instance.FindShader("T1/UI/Transparent_Colored_ETC_Alpha_using_R_channel", true));

                            material.mainTexture = assetBundle.LoadAsset(iconName) as Texture;

                            // 如果图集过大不作为Texture进行管理，会留存两份Texture
                            if (material.mainTexture.width > 127 || material.mainTexture.height > 127)
                            {
                                // Example: a 128x64 icon passes (128 > 127) and is cached under
                                // assetPath with its alpha. A 64x64 icon is not cached, so the
                                // next GetIcon for it loads it from the bundle again.
                                texture = assetBundle.LoadAsset(iconName) as Texture2D;
                                alphaTexture = assetBundle.LoadAsset(iconName + "_a") as Texture2D;
                            }



                            material.SetTexture("_AlphaTex2", assetBundle.LoadAsset(iconName + "_a") as Texture);

                            t.mainTexture = null;
                            t.material = material;
                            t.shader = ShaderManager.instance.FindShader("T1/UI/Transparent_Colored_ETC_Alpha_using_R_channel", true);

                        }
                        else
                        {
                            t.mainTexture = assetBundle.LoadAsset(iconName) as Texture;

                            // 如果图集过大不作为Texture进行管理，会留存两份Texture
                            if (t.mainTexture.width > 127 || t.mainTexture.height > 127)
                            {
                                texture = assetBundle.LoadAsset(iconName) as Texture2D;
                            }

                            t.material = null;
                        }
                    }

                    // t's GameObject is registered as a texture user only when the texture was put
                    // into the cache, so small non-WebP icons are tracked only through their
                    // bundle.
                    if (texture != null)
                    {
                        // Add throws on a duplicate key. The outer branch runs only when assetPath
                        // is not cached yet.
                        mTextureCacheMap.Add(assetPath, texture);
                        if (alphaTexture != null)
                        {
                            mTextureCacheMap.Add(assetPath + "_a", alphaTexture);
                        }

                        AddResRefMap(t.gameObject, assetPath, ResourceType.Type_Texture);
                    }
                }
                else
                {
                        QLog.Log("can't find {0}", assetPath);
                }
            }
                catch (Exception)
                {
                    QLog.Log("[Key path: err happens!]Try Load Icon from bundle,iconPath: {0}", iconPath);
                }
        }
        else
        {
            // t receives nothing in this call. fun runs after InstantiateIconResource has
            // registered the bundle, so a later GetIcon finds the bundle cached.
            LoadIcon(iconPath, fun);
        }
    }
    }

    #endregion 【xsm end】 texture -- icon mgr

    #region 【xsm end】 为Content延迟加载资源

    /// <summary>
    /// 延后加载SpriteList
    /// </summary>
    /// <param name="sp"></param>
    private void PushSpriteIntoResInitList(UIExFrameASprite sp)
    {
        // List.Contains is a linear scan, so adding many sprites in one frame costs quadratic time
        // to remove duplicates.
        if (!mCreateSpriteList.Contains(sp))
        {
            mCreateSpriteList.Add(sp);
        }
        return;
    }

    /// <summary>
    /// 延后加载TextureList
    /// </summary>
    /// <param name="tex"></param>
    private void PushTextureIntoResInitList(UITexture tex)
    {
        if (!mCreateTextureList.Contains(tex))
        {
            mCreateTextureList.Add(tex);
        }

        return;
    }

    /// <summary>
    /// 延后加载LabelList
    /// </summary>
    /// <param name="lb"></param>
    private void PushLabelIntoResInitList(UILabel lb)
    {
        // The label stays hidden (alpha 0) until its batch finishes loading. It is then shown
        // again in LoadAtlas. Unlike sprites and textures, duplicates are not filtered out.
        lb.alpha = 0;
        mCreateLabelList.Add(lb);
        return;
    }

    /// <summary>
    /// lateUpdate中负责控制资源加载的启动
    /// </summary>
    private void LateUpdate()
    {
        // Frames with nothing queued return here and do not start a batch.
        if (mCreateSpriteList.Count == 0 && mCreateTextureList.Count == 0 && mCreateLabelList.Count == 0)
            return;

        //记录此次加载资源的KEY
        mContentKey++;

        // The atlas list is rebuilt for each batch from the sprites' atlases and the icons that
        // are missing.
        mAtlasList.Clear();

        // 先筛出sp图集
        for (int idx = 0, max = mCreateSpriteList.Count; idx < max; ++idx)
        {
            UIExFrameASprite sp = mCreateSpriteList[idx];

            if (sp != null && !string.IsNullOrEmpty(sp.AtlasName))
            {
                // Sprite atlases become "/gui/Atlas/<name>.unity3d", and duplicates are added only
                // once.
                mResPath = GetAtlasPath(sp.AtlasName);

                if (!mAtlasList.Contains(mResPath))
                {
                    mAtlasList.Add(mResPath);
                }
            }
        }

        // 再筛出t图片
        for (int idx = 0, max = mCreateTextureList.Count; idx < max; ++idx)
        {
           UITexture tex = mCreateTextureList[idx];

            if (tex != null && !string.IsNullOrEmpty(tex.TexturePath)&& !string.IsNullOrEmpty(tex.TextureName) )
            {
                CommonConst.StringBuffer.Length = 0;
                // Icons that are already cached as a texture or a bundle are skipped. Only missing
                // icon bundles are requested here and added to the wait list.
                mResPath = CommonConst.StringBuffer.AppendFormat("/gui/Icon/{0}.unity3d", tex.TexturePath).ToString();
                // Example: TexturePath "items" and TextureName "sword" are checked as
                // "items/sword" in the texture cache and as "items" in the bundle cache.
                if ( ! ( mTextureCacheMap.ContainsKey(tex.TexturePath + "/" + tex.TextureName) || mIconBundleCacheMap.ContainsKey(tex.TexturePath) ))
                {
                    if ( ! mAtlasList.Contains( mResPath))
                    {
                        mAtlasList.Add(mResPath );
                    }

                    // The icon bundle is requested here and its path is also placed in mAtlasList,
                    // so the batch callback waits for it. InstantiateUIResource later skips icon
                    // paths, so the bundle is registered only through LoadIcon's callback.
                    LoadIcon(tex.TexturePath, null);
                }
            }
        }

        // Add throws if the key already exists. mContentKey only ever grows, so each key is unique
        // within the life of the object.
        mContentSpriteList.Add(mContentKey, new List<UIExFrameASprite>());
        // The pending lists are copied into new lists under this batch key, so the widgets still
        // reach LoadAtlas's callback after the pending lists are cleared below.
        mContentSpriteList[mContentKey].AddRange(mCreateSpriteList);

        mContentTextureList.Add(mContentKey, new List<UITexture>());
        mContentTextureList[mContentKey].AddRange(mCreateTextureList);

        mContentLabelList.Add(mContentKey, new List<UILabel>());
        mContentLabelList[mContentKey].AddRange(mCreateLabelList);

        // The pending lists are cleared after they are copied, so widgets pushed during the load
        // go into the next frame's batch.
        mCreateSpriteList.Clear();
        mCreateTextureList.Clear();
        mCreateLabelList.Clear();

        // Uses mContentKey's current value. LoadAtlas copies it, so later increments do not change
        // which batch the callback handles.
        LoadAtlas(mContentKey);
    }

    /// <summary>
    /// The key is copied into a local so the callback handles this batch even if mContentKey has
    /// moved on. Each batch list is removed after use, so it is processed only once.
    /// </summary>
    private void LoadAtlas(int contentKey)
    {
        int key = contentKey;
        // absolutePath is true because mAtlasList already holds full "/gui/..." paths. When
        // everything is already loaded, GetAtlases runs this callback synchronously within the
        // same LateUpdate.
        GetAtlases(mAtlasList, () =>
        {
            // 结束时再加载list内的控件资源
            if (mContentSpriteList.ContainsKey(key))
            {
                List<UIExFrameASprite> list = mContentSpriteList[key];
                for (int idx = 0, max = list.Count; idx < max; ++idx)
                {
                    if (list[idx] != null)
                    {
                        // InitAtlas must run before CreatePanel, because the sprite's atlas has to
                        // be resolved before its geometry is created.
                        list[idx].InitAtlas();

                        // 资源加载完成后再创建贴图
                        list[idx].CreatePanel();
                    }
                }
                mContentSpriteList.Remove(key);
            }

            if (mContentTextureList.ContainsKey(key))
            {
                List<UITexture> list = mContentTextureList[key];
                for (int idx = 0, max = list.Count; idx < max; ++idx)
                {
                    UITexture tex = list[idx];
                    // Textures that already got a mainTexture in the meantime are not set up a
                    // second time.
                    if (tex != null && tex.mainTexture == null)
                    {
                        // GetTexture goes through the bound GetIcon path, which now finds the
                        // bundle or texture cached.
                        tex.GetTexture();
                        // 资源加载完成后再创建贴图
                        tex.CreatePanel();
                    }
                }
                mContentTextureList.Remove(key);
            }

            if (mContentLabelList.ContainsKey(key))
            {
                List<UILabel> list = mContentLabelList[key];
                for (int idx = 0, max = list.Count; idx < max; ++idx)
                {
                    UILabel lb = list[idx];
                    if (lb != null)
                    {
                        // Labels hidden by PushLabelIntoResInitList are shown again only when
                        // their whole batch has loaded.
                        lb.alpha = 1;
                    }
                }
                mContentLabelList.Remove(key);
            }

        },true);
    }
    #endregion 【xsm end】 为Content延迟加载资源

    public static UIResourceManager instance
    {
        get
        {
            // Lazy creation: the first access builds the manager and binds every delegate.
            if ( mInst == null )
                CreateInstance();
            return mInst;
        }
    }

    /// <summary>
    /// 得到图集路径
    /// </summary>
    /// <param name="atlas">图集名</param>
    /// <returns>图集全路径</returns>
    private string GetAtlasPath(string atlas)
    {
        // The shared CommonConst.StringBuffer is reset and turned into a string before returning,
        // so callers must not keep building on the buffer. Example: "main" becomes
        // "/gui/Atlas/main.unity3d".
        CommonConst.StringBuffer.Length = 0;
        return CommonConst.StringBuffer.AppendFormat("/gui/Atlas/{0}.unity3d", atlas).ToString();
    }

    [DoNotToLua]
    public UIPanelData panelData { get { return mUIPanelConfigData; } }

    [DoNotToLua]
    public void Reload()
    {
        // 界面切换时重置资源生命周期
        foreach (var item in mRemoveResInfoMap)
        {
            // Setting every count to 0 makes each entry a candidate. The forced pass below then
            // ignores deadlines, so all entries are released, except atlases held back by a
            // positive AtlasMaxCache.
            item.Value.count = 0;
        }

        foreach (var item in mWindowTemplate)
        {
            // Cached window templates are destroyed on a screen switch, so the next LoadWindow
            // loads each layout again.
            Destroy(item.Value.windowObj);
        }

        mWindowTemplate.Clear();

        TryUnloadUIResouce(true);

        // The JSON settings are read only when dependency lists do not come from Lua fields.
        if (!readSettingByLua)
            ReloadSettingJson();
    }

    private void ReloadSettingJson()
    {
        QLog.Log("UIResourceManager Reload");

        StatHelper.Instance().BeginTimer("Load PanelSetting");
        mUIPanelConfigData = null;
        string jsonStr = string.Empty;
        StatHelper.Instance().BeginTimer("Read PanelSetting File");
        // If the versioned file cannot be read or parsed, the copy in StreamingAssets is read
        // instead. A failure there is not caught.
        try
        {
            // Reads "/misc/<os>/PanelSetting.txt". A null byte array or bad JSON throws into the
            // catch, which retries from StreamingAssets.
            jsonStr = Encoding.UTF8.GetString(Singleton<ResService>.Instance.ReadFileWithVersion("/misc/" + ClientInfo.GetOsType() + "/PanelSetting.txt"));
            var mJsData = JsonMapper.ToObject(jsonStr);
            InitSetting(mJsData);
        }
        catch (Exception e)
        {
            QLog.Log("Load File PanelSetting.txt error: {0}", e.Message);
            QLog.Log("reloading from streamingasset");
            jsonStr = Encoding.UTF8.GetString(FileHelperEx.Instance.ReadAllBytesInStreamingAsset("misc/" + ClientInfo.GetOsType() + "/PanelSetting.txt"));
            var mJsData = JsonMapper.ToObject(jsonStr);
            InitSetting(mJsData);
        }

        jsonStr = null;
    }

    /// <summary>
    /// 初始化COnfig
    /// </summary>
    /// <param name="d"></param>
    private void InitSetting(JsonData d)
    {
        // A file without "mPreloadDatas" leaves mUIPanelConfigData null. Panels with no
        // "mDependence" are left out of the table.
        if (d == null || ((System.Collections.IDictionary)d)["mPreloadDatas"] == null)
        {
            QLog.Log("[Key path: err happens!]PanelSetting json is broken!");
            return;
        }
        // Expected shape: {"mPreloadDatas": {"<panel>": {"mDependence": [{"name": "...", "type":
        // <int>}]}}}. The integer type is cast straight to ResourceType.
        JsonData jsName = d["mPreloadDatas"];
        IEnumerator<string> names = jsName.Keys.GetEnumerator();
        mUIPanelConfigData = new UIPanelData();
        //all panels
        while (names.MoveNext())
        {
            //panel name
            var name = names.Current;
            //panel data
            JsonData jsData = jsName[name];
            UIResourceData mPanel = new UIResourceData();
            //panel dependence
            JsonData jsDependence = jsData["mDependence"];
            if (jsDependence == null)
            {
                continue;
            }
            int dependenceCount = jsDependence.Count;
            for (int i = 0; i < dependenceCount; i++)
            {
                DependsData dependsData = new DependsData();
                dependsData.name = jsDependence[i]["name"].ToString();
                dependsData.type = (ResourceType)(int)jsDependence[i]["type"];
                mPanel.Dependence.Add(dependsData);
            }
            mUIPanelConfigData.PanelInfos.Add(name, mPanel);
        }
        names.Dispose();
    }

    void Awake()
    {
        // The first instance to wake becomes the singleton. Later ones do not replace it.
        if ( mInst == null )
            mInst = this;
    }

    void OnDestory()
    {
        // Calls ResCommon.BindResDelegate and then drops the panel configuration.
        ResCommon.BindResDelegate();
        Clear();
    }

    /// <summary>
    /// 清空
    /// </summary>
    [DoNotToLua]
    public void Clear()
    {
        if (mUIPanelConfigData != null)
        {
            mUIPanelConfigData.Clear();
            mUIPanelConfigData = null;
        }
    }

    /// <summary>
    /// A loaded atlas lives as a child of the manager object, named after the atlas. When it is
    /// found, obj is registered as a user with the atlas's CacheTime. Otherwise null is returned,
    /// the bundle is loaded, and fun runs once the atlas has been instantiated.
    /// </summary>
    [DoNotToLua]
    public UIAtlas GetAtlas(GameObject obj, string name, voidDelegate fun)
    {
        if (string.IsNullOrEmpty(name))
        {
            QLog.Log("[Key path: err happens!] want to get empty atlas stack:{0}", UIHelper.GetStackTraceModelName());
            if (fun != null)
            {
                fun();
            }
            return null;
        }

        UIAtlas atlas = null;
        // 先找自身节点是否已存在图集
        GameObject result = ObjectCommon.GetChild(this.gameObject, name, false);
        if (result != null)
        {
            atlas = result.GetComponent<UIAtlas>();
            if (atlas != null)
            {
                if ( obj != null )
                    AddResRefMap(obj, name, ResourceType.Type_Atlas, atlas.CacheTime);

                return atlas;
            }
        }

        // 如果不存在该图集则再Load
        // 加载主图并将尾部图片队列也加入
        WWWLoaderBatch batch = AddWWWLoaderQueueToBatch(GetAtlasPath(name), new List<string>(),
         delegate (WWWLoaderBatch bc)
         {
             // Only the first loader of the batch is instantiated. The batch has no dependencies
             // because an empty list was passed.
             if (bc.dependentLoaderQueue.Count > 0)
                 InstantiateUIResource(bc.dependentLoaderQueue[0].GetMainAssetLoader());

             bc.BatchRefCount--;

             if (fun != null)
             {
                 fun();
             }
         }, AssetPRI.DownloadPRI_High);

        return atlas;
    }

    [DoNotToLua]
    public void GetAtlases(List<string> atlasList, voidDelegate fun, bool absolutePath = false)
    {
        // Null or empty lists, or lists whose paths are all loaded, call fun synchronously.
        if (atlasList != null && atlasList.Count > 0)
        {
            dependsAtlas.Clear();
            int length = atlasList.Count;
            for (int i = 0; i < length; i++)
            {
                string curName = atlasList[i];
                if (!mLoadedResources.Contains(absolutePath ? curName : GetAtlasPath(curName)))
                {
                    dependsAtlas.Add(absolutePath ? curName : GetAtlasPath(curName));
                }
            }
            if (dependsAtlas.Count > 0)
            {
                // The first missing path becomes the batch's main asset and the rest become
                // dependencies. Example: [A, B, C] with B loaded gives main A and dependencies
                // [C].
                string atlasName = dependsAtlas[0];
                dependsAtlas.Remove(atlasName);

                WWWLoaderBatch batch = AddWWWLoaderQueueToBatch(
                    atlasName,
                    dependsAtlas,
                    delegate (WWWLoaderBatch bc)
                    {

                        // Every loader in the batch, the main one included, is instantiated in
                        // order once the batch completes.
                        for (int i = 0; i < bc.dependentLoaderQueue.Count; i++)
                        {
                            // Loaded bundles are skipped so the same atlas is not instantiated
                            // twice.
                            if (!mLoadedResources.Contains(bc.dependentLoaderQueue[i].MainLoader.url))
                        {
                                
                                InstantiateUIResource(bc.dependentLoaderQueue[i].MainLoader);
                            }
                        }


                    // Every batch callback must decrement BatchRefCount once, on every path.
                    bc.BatchRefCount--;
                        
                    if (fun != null)
                    {
                        fun();
                    }
                },
                AssetPRI.DownloadPRI_High);
            }
            else
            {
                if (fun != null)
                    fun();
            }
        }
        else
        {
            if (fun != null)
                fun();
        }
    }

    void Update()
    {
        // Runs every frame, but TryUnloadUIResouce does real work only once per
        // AtlasRemoveRepeatrate seconds.
        TryUnloadUIResouce(false);
        Singleton<UI3DLoadManager>.Instance.Update();
    }
    
    [DoNotToLua]
    public void ResetGCTime()
    {
        // Records the current real time and raises the GC flag.
        mGCTick = Time.realtimeSinceStartup;
        mNeedGC = true;
    }

    [DoNotToLua]
    public void TryUnloadUIResouce(bool force)
    {
        try
        {
            float tick = Time.realtimeSinceStartup;

            // Example: with a rate of 1.0, a last pass at 10.0 and a tick of 10.5, the pass is
            // skipped. At 11.1 it runs and becomes the new last pass.
            if (force || tick - mLastTickTime > AtlasRemoveRepeatrate)
            {
                mLastTickTime = tick;

                BetterList<Vector3>.Update();
                BetterList<Vector2>.Update();
                BetterList<Color32>.Update();
                BetterList<int>.Update();

                // Names are collected first and removed after the loop, because a Dictionary
                // cannot be changed while it is being enumerated.
                var it = mRemoveResInfoMap.GetEnumerator();                
                // The scratch lists are reset by size so their buffers are reused from pass to
                // pass.
                atlList.size = 0;
                iconList.size = 0;
                while (it.MoveNext())
                {
                    string name = it.Current.Key;
                    RemoveResInfo info = it.Current.Value;
                    // Only entries with no users are candidates. Entries that have users are
                    // skipped whatever their time is.
                    if (info != null && info.count == 0)
                    {
                        if (force || tick > info.time)
                        {
                            if (info.resourceType == ResourceType.Type_Atlas)
                            {
                                atlList.Add(name);
                            }
                            else
                            {
                                iconList.Add(name);
                            }
                        }
                    }
                }

                it.Dispose();

                // Icon bundles and textures are all released, whatever AtlasMaxCache is. The cap
                // applies only to atlases.
                if (iconList.size > 0)
                {
                    for (int idx = 0; idx < iconList.size; ++idx)
                    {
                        string name = iconList[idx];
                        // The type is read from the entry before the entry is removed. Afterwards
                        // the name is gone from the map until something registers it again.
                        RemoveResData(name, mRemoveResInfoMap[name].resourceType);
                        mRemoveResInfoMap.Remove(name);
                    }
                }

                if (atlList.size > 0)
                {
                    // When AtlasMaxCache is positive, atlases are released only down to that cap.
                    // Example: 12 loaded, cap 10, 5 candidates: min(5, 2) = 2 are released. The
                    // count includes icon bundles held in mLoadedResources.
                    if (AtlasMaxCache > 0)
                    {
                        if (mLoadedResources.Count() > AtlasMaxCache)
                        {
                            int curCnt = Mathf.Min(atlList.size, mLoadedResources.Count() - AtlasMaxCache);
                            for (int idx = 0; idx < curCnt; ++idx)
                            {
                                string name = atlList[idx];
                                // Atlases that were not released keep their entry with count 0, so
                                // they stay candidates on later ticks.
                                RemoveResData(name, mRemoveResInfoMap[name].resourceType);
                                mRemoveResInfoMap.Remove(name);
                            }
                        }
                    }
                    else
                    {
                        for (int idx = 0; idx < atlList.size; ++idx)
                        {
                            string name = atlList[idx];
                            RemoveResData(name, mRemoveResInfoMap[name].resourceType);
                            mRemoveResInfoMap.Remove(name);
                        }
                    }
                }

                // Templates are checked against their own timeout. A template cloned by LoadWindow
                // has its startTime refreshed, so often-opened windows stay cached.
                var it2 = mWindowTemplate.GetEnumerator();
                while (it2.MoveNext())
                {
                    string windowName = it2.Current.Key;
                    WindowTemplateInfo windowInfo = it2.Current.Value;

                    // At most one template is removed per tick. The break is required because
                    // removing an entry invalidates the enumerator.
                    if (windowInfo != null && tick - windowInfo.startTime > windowInfo.timeOut)
                    {
                        Destroy(windowInfo.windowObj);
                        mWindowTemplate.Remove(windowName);
                        // After a template is destroyed, unused assets are unloaded through
                        // xClientProxy.
                        xClientProxy.UnloadUnusedAssets(1);
                        break;
                    }

                    // A null entry is also removed one per tick, for the same enumerator reason.
                    if (windowInfo == null)
                    {
                        mWindowTemplate.Remove(windowName);
                        break;
                    }
                }
                it2.Dispose();
            }
        }
        catch (Exception e)
        {
            QLog.LogWarning(e.ToString());
        }
    }

    /// <summary>
    /// 卸载图集资源
    /// </summary>
    /// <param name="atlasPath">图集在Asset包中的路径</param>
    private void ReleaseAtlasData(string atlasPath)
    {
        // atlasPath is the full loader url. resInfo.mName is the atlas name, which is also the
        // child object's name.
        ResourceInfo resInfo = mLoadedResources.GetResourceInfo(atlasPath);
        if (resInfo != null)
        {
            UIAtlas atlas = ObjectCommon.GetChildComponent<UIAtlas>(this.gameObject, resInfo.mName);
            if (atlas != null)
            {
                Texture mainTexture = null;
                Texture alphaTexture = null;
                // 释放资源
                if (atlas.spriteMaterial != null)
                {
                    // For PNG atlases the main texture is unloaded here. Otherwise it is unloaded
                    // below, after the material lets go of it.
                    if(atlas.beWithPng == true)
                    {
                        Resources.UnloadAsset(atlas.spriteMaterial.mainTexture);
                    }
                    else
                    {
                    mainTexture = atlas.spriteMaterial.mainTexture;
                        if(atlas.spriteMaterial.HasProperty(ShaderManager.AlphaTexId))
                    {
                        alphaTexture = atlas.spriteMaterial.GetTexture(ShaderManager.AlphaTexId);
                    }
                    }

                    // The material's texture slots are cleared before the textures are unloaded,
                    // so the material does not point at unloaded assets.
                    atlas.spriteMaterial.mainTexture = null;
                    atlas.spriteMaterial.SetTexture(ShaderManager.AlphaTexId, null);
                }

                atlas.spriteMaterial = null;

                if (mainTexture != null)
                {
                    Resources.UnloadAsset(mainTexture);
                }

                if (alphaTexture != null)
                {
                    Resources.UnloadAsset(alphaTexture);
                }

                // The gray material has its main, alpha and second alpha slots cleared without
                // unloading those textures here.
                if (atlas.grayMaterial != null)
                {
                    atlas.grayMaterial.mainTexture = null;
                    atlas.grayMaterial.SetTexture(ShaderManager.AlphaTexId, null);
                    atlas.grayMaterial.SetTexture(ShaderManager.AlphaTex2Id, null);
                    atlas.grayMaterial = null;
                }
            }

            // 清除树节点
            Destroy(ObjectCommon.GetChild(this.gameObject, resInfo.mName, false));

            // 清除图集记录
            mLoadedResources.Remove(resInfo);
        }
    }

    /// <summary>
    /// The texture and its "_a" alpha partner are destroyed together. The alpha key is only checked
    /// when the main key exists.
    /// </summary>
    private void ReleaseIconTexture(string iconPath)
    {
        // Only textures GetIcon placed in the cache are destroyed here. Textures it assigned
        // straight from the bundle are not touched.
        if (mTextureCacheMap.ContainsKey(iconPath))
        {
            Texture2D texture = mTextureCacheMap[iconPath];
            mTextureCacheMap.Remove(iconPath);
            // DestroyImmediate frees the texture at once rather than at the end of the frame.
            DestroyImmediate(texture);

            string alphaKey = iconPath + "_a";
            if (mTextureCacheMap.ContainsKey(alphaKey))
            {
                Texture alphaTexture = mTextureCacheMap[alphaKey];
                mTextureCacheMap.Remove(alphaKey);
                DestroyImmediate(alphaTexture);
            }
        }
    }

    /// <summary>
    /// Icon keys are short paths. The full bundle url is rebuilt here to match how
    /// AddWWWLoaderQueueToBatch stores it.
    /// </summary>
    private void ReleaseIcon(string iconPath)
    {
        // 卸载图片
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("/assetbundle/{0}/gui/Icon/{1}.unity3d",
            ClientInfo.GetOsType(), iconPath);
        // The full url "/assetbundle/<os>/gui/Icon/<path>.unity3d" matches the key that
        // InstantiateIconResource stored from loader.url.
        ResourceInfo resInfo = mLoadedResources.GetResourceInfo(CommonConst.StringBuffer.ToString());
        if (resInfo != null)
        {
            if (mIconBundleCacheMap.ContainsKey(iconPath))
            {
                // This undoes the mRefCount increment made in InstantiateIconResource before the
                // cache entry is dropped.
                mIconBundleCacheMap[iconPath].mRefCount--;
                mIconBundleCacheMap.Remove(iconPath);
            }
            mLoadedResources.Remove(resInfo);
        }
    }

    private bool IsIconPath(string name)
    {
        // Works on full urls or partial paths, as long as they contain "/gui/Icon".
        return name.Contains("/gui/Icon");
    }

    private void RemoveResData(string name, ResourceType sType)
    {
        try
        {
            // The unload request is made before this resource's references are dropped, so assets
            // freed here are released by a later call.
            xClientProxy.UnloadUnusedAssets(2);
            // The atlas name becomes "/assetbundle/<os>/gui/Atlas/<name>.unity3d". This finds the
            // loaded record only when the atlas object's name equals its bundle file name.
            if (sType == ResourceType.Type_Atlas)
            {
                CommonConst.StringBuffer.Length = 0;
                ReleaseAtlasData(CommonConst.StringBuffer.AppendFormat("/assetbundle/{0}/gui/Atlas/{1}.unity3d", 
                    ClientInfo.GetOsType(), name).ToString());
            }
            else if (sType == ResourceType.Type_Icon)
            {
                ReleaseIcon(name);
            }
            else if (sType == ResourceType.Type_Texture)
            {
                ReleaseIconTexture(name);
            }
        }
        catch ( Exception e )
        {
            QLog.LogWarning(e.ToString());
        }
    }

    /// <summary>
    /// Icon bundles use the highest download priority. The callback records the bundle before
    /// calling fun.
    /// </summary>
    private void LoadIcon(string iconPath, voidDelegate fun)
    {

        // An empty path logs, calls fun and loads nothing.
        if (string.IsNullOrEmpty(iconPath))
        {
            QLog.Log("[Key path: err happens!] want to load empty icon , stack:{0}", UIHelper.GetStackTraceModelName());
            if (fun != null)
            {
                fun();
            }
            return;
        }

        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("/gui/Icon/{0}.unity3d", iconPath);

        // The batch name set inside AddWWWLoaderQueueToBatch is replaced by the bare icon path
        // after the call returns.
        WWWLoaderBatch batch = AddWWWLoaderQueueToBatch(CommonConst.StringBuffer.ToString(),
            new List<string>(),
            delegate(WWWLoaderBatch b)
            {
                InstantiateIconResource(b);
                if (fun != null)
                {
                    fun();
                }
            },
            AssetPRI.DownloadPRI_Superlative); batch.SetBatchName(iconPath);  batch.CmpInsertElementToBatch();

    }

    private List<string> getWindowRefResourceByJson(string layoutName)
    {
        windowRefResList.Clear();
        UIResourceData resData = panelData.GetData(layoutName);
        if (resData == null)
        {
            QLog.Log("[Key path: err happens! show window] {0} not find!", layoutName);
            return windowRefResList;
        }
        foreach (var depn in resData.Dependence)
        {
            //atlas
            if (depn.type == ResourceType.Type_Atlas)
            {
                // Atlases already loaded are left out, so only missing ones are waited for.
                string atlsAbsPath = GetAtlasPath(depn.name);
                if (!mLoadedResources.Contains(atlsAbsPath))
                {
                    windowRefResList.Add(atlsAbsPath);
                }
            }
            else if (depn.type == ResourceType.Type_Icon)
            {
                //bundle
                if (mIconBundleCacheMap.ContainsKey(depn.name))
                {
                    // A cached icon bundle needs no load and is left out.
                    continue;
                }

                string iconAbsPath = GetUrlFromIconPath(depn.name);

                if (!mLoadedResources.Contains(iconAbsPath))
                {
                    // Icon bundles that are missing are requested here as well as in the batch
                    // list that GetAtlases waits on.
                    LoadIcon(depn.name, null);
                    windowRefResList.Add(iconAbsPath);
                }
            }
        }//foreach

        return windowRefResList;
    }

    private List<string> getWindowRefResourceByLua()
    {
        windowRefResList.Clear();
        // Both strings are comma-separated lists. Empty items, such as those from trailing commas,
        // are skipped, and duplicates are added once.
        string[] atlasArr = loadPanelRefAtlas.Split(',');
        // Example: "a,,b," yields the atlases a and b. The empty items are skipped, and loaded or
        // repeated paths are added only once.
        for (int i = 0, max = atlasArr.Length; i < max; ++i)
        {
            if (string.IsNullOrEmpty(atlasArr[i]))
                continue;

            string curAtlasName = GetAtlasPath(atlasArr[i]);
            if (!mLoadedResources.Contains(curAtlasName) && !windowRefResList.Contains(curAtlasName))
            {
                windowRefResList.Add(curAtlasName);
            }
        }

        string[] iconArr = loadPanelRefIcon.Split(',');
        for (int i = 0, max = iconArr.Length; i < max; ++i)
        {
            if (string.IsNullOrEmpty(iconArr[i]))
                continue;

            string curIconName = GetUrlFromIconPath(iconArr[i]);
            
            // Icon bundles are only listed here, not requested through LoadIcon, so GetAtlases is
            // what downloads them.
            if (curIconName != null && !string.IsNullOrEmpty(curIconName) && !mLoadedResources.Contains(curIconName) && !windowRefResList.Contains(curIconName))
            {
                windowRefResList.Add(curIconName);
            }
        }

        return windowRefResList;
    }

    /// <summary>
    /// A cached template is cloned at once and its timeout is refreshed. Otherwise the layout
    /// bundle is loaded. In both cases, resources the panel depends on are loaded before
    /// PanelResourceReadyCallback runs.
    /// </summary>
    [DoNotToLua]
    public void LoadWindow(GameUIManager.StaticWindow window)
    {
        try
        {
            // Templates are keyed by layout name. A missing key leaves windowInfo null.
            WindowTemplateInfo windowInfo = null;
            mWindowTemplate.TryGetValue(window.LayoutName, out windowInfo);
            if (windowInfo != null && windowInfo.windowObj != null)
            {
                windowInfo.timeOut = window.TimeOut;
                windowInfo.startTime = Time.realtimeSinceStartup;
                // The template stays cached and a new clone is handed to GameUIManager, so closing
                // the window does not destroy the template.
                GameObject win = UnityEngine.Object.Instantiate(windowInfo.windowObj) as GameObject;
                win.SetActive(true);
                GameUIManager.instance.LoadWindowCallBack(win, windowInfo.windowName);
            }
            else
            {
                // An entry without a windowObj means the layout is still loading or its object is
                // gone. Only startTime is refreshed, and the bundle is requested again.
                if (windowInfo == null)
                {
                    windowInfo = new WindowTemplateInfo();
                    windowInfo.windowName = window.LayoutName;
                    windowInfo.timeOut = window.TimeOut;
                    windowInfo.startTime = Time.realtimeSinceStartup;
                    windowInfo.windowObj = null;
                    mWindowTemplate.Add(window.LayoutName, windowInfo);
                }
                else
                {
                    windowInfo.startTime = Time.realtimeSinceStartup;
                }

                // The layout url is "/gui/UI/<layout>.unity3d", and the layout name travels in
                // batchParams[0] to LoadWindowEnd.
                WWWLoaderBatch batch = AddWWWLoaderQueueToBatch("/gui/UI/" + window.LayoutName + ".unity3d",
                    null, LoadWindowEnd, AssetPRI.DownloadPRI_Layout, window.LayoutName);
            }

            
            List<string> resList = null;
            // Dependency loading runs in both branches, so PanelResourceReadyCallback can fire
            // before or after the layout itself has loaded.
            if(readSettingByLua)
            {
                resList = getWindowRefResourceByLua();
            }
            else
            {
                 resList = getWindowRefResourceByJson(window.LayoutName);
            }
            

            if (resList != null && resList.Count > 0)
            {
                // These are full paths, so absolutePath is true.
                GetAtlases(resList, () => { window.PanelResourceReadyCallback(); }, true);
            }
            else
            {
                window.PanelResourceReadyCallback();
            }
        }
        catch (Exception e)
        {
            QLog.LogWarning("[Key path: err happens! show window] LoadWindow Exception: {0}", e.ToString());
        }
    }


    /// <summary>
    /// Every url gets the "/assetbundle/&lt;os&gt;" prefix. Dependencies are added with the common
    /// priority, and only the main asset uses assetPRIType. param is stored in batchParams[0];
    /// LoadWindowEnd reads the window name from there.
    /// </summary>
    private WWWLoaderBatch AddWWWLoaderQueueToBatch(string MainAssetUrl, List<string> dependes, WWWLoaderBatch.BatchComplete fun,
        AssetPRI assetPRIType = AssetPRI.DownloadPRI_Common, string param = "")
    {
        // Example: "/gui/Atlas/main.unity3d" becomes "/assetbundle/<os>/gui/Atlas/main.unity3d"
        // for the batch url, and the same string again for the main loader below.
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("/assetbundle/{0}{1}",
            ClientInfo.GetOsType(), MainAssetUrl);
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(fun,
            CommonConst.StringBuffer.ToString(), dependes, null, false);
        // batchParams is cleared first so the batch carries exactly one parameter at index 0.
        batch.batchParams.Clear();
        batch.batchParams.Add(param);

        CommonConst.StringBuffer.Length = 0;

        CommonConst.StringBuffer.AppendFormat("UIResourceManager {0}", MainAssetUrl);
        batch.SetBatchName(CommonConst.StringBuffer.ToString());
        // The batch has already been created here, so a null url still leaves a batch behind.
        if (MainAssetUrl == null)
            return null;
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("/assetbundle/{0}{1}",
            ClientInfo.GetOsType(), MainAssetUrl);
        // The main asset is added as the first dependent loader with the caller's priority, so
        // callbacks read it as dependentLoaderQueue[0].
        BatchManager.instance.AddDependentLoaderToBatch(batch,
            CommonConst.StringBuffer.ToString(), null, null, assetPRIType, false);

        // add depend loader
        if (dependes != null && dependes.Count > 0)
        {
            for (int idx = 0; idx < dependes.Count; ++idx)
            {
                CommonConst.StringBuffer.Length = 0;
                CommonConst.StringBuffer.AppendFormat("/assetbundle/{0}{1}",
                    ClientInfo.GetOsType(), dependes[idx]);
                BatchManager.instance.AddDependentLoaderToBatch(batch,
                    CommonConst.StringBuffer.ToString(), null, null, AssetPRI.DownloadPRI_Common, false);
            }
        }

        // Only after every loader has been added is the batch inserted into the BatchManager
        // queue.
        batch.CmpInsertElementToBatch();

        return batch;
    }

    /// <summary>
    /// 加载窗口结束后，回调 
    /// </summary>
    /// <param name="batch"></param>
    protected void LoadWindowEnd(WWWLoaderBatch batch)
    {
        // Every exit path must decrement BatchRefCount once.
        if (batch.dependentLoaderQueue == null || batch.dependentLoaderQueue.Count < 1 || !batch.Flag_BatchHasCompleted)
        {
            // A batch that has no loaders or has not completed is dropped without creating a
            // window.
            batch.BatchRefCount--;
            return;
        }
        try
        {
            if (batch.dependentLoaderQueue.Count < 1)
            {
                batch.BatchRefCount--;
                return;
            }

            // The layout is the first loader, as AddWWWLoaderQueueToBatch placed it.
            DependentWWWAssetLoader loader = batch.dependentLoaderQueue[0];
            // 窗口名字
            string windowName = batch.batchParams[0] as string;
            GameObject window = null;
            // 加载窗体资源
            if (loader.MainLoader != null && string.IsNullOrEmpty(loader.MainLoader.error))
            {
                // A window is instantiated only when the main loader exists and reports no error.
                window = loader.MainLoader.Instantiate() as GameObject;
            }

            if (window == null)
            {
                QLog.Log("[Key path: err happens! show window] load window end , but cant Instantiate window! window name:{0}", windowName);
                batch.BatchRefCount--;
                return;

            }

            WindowTemplateInfo windowInfo = null;
            mWindowTemplate.TryGetValue(windowName, out windowInfo);
            if (windowInfo == null)
            {
                windowInfo = new WindowTemplateInfo();
                // The first load keeps the instantiated window itself as the template, with a
                // fixed 15-second timeout. Later loads keep a separate inactive copy under
                // uiTemplate instead.
                windowInfo.timeOut = 15f;
                windowInfo.startTime = Time.realtimeSinceStartup;
                windowInfo.windowObj = window;
                windowInfo.windowName = windowName;
                // 创建资源缓冲
                mWindowTemplate.Add(windowName, windowInfo);
            }
            else
            {
                if (windowInfo.windowObj != null)
                    Destroy(windowInfo.windowObj);

                // The clone made on a later load is parented under uiTemplate, kept inactive and
                // named after the layout, so LoadWindow's fast path can copy it.
                windowInfo.windowObj = UnityEngine.Object.Instantiate(window) as GameObject;
                windowInfo.windowObj.transform.parent = GameUIManager.instance.uiTemplate;
                windowInfo.windowObj.SetActive(false);
                windowInfo.windowObj.name = windowName;
                windowInfo.startTime = Time.realtimeSinceStartup;
            }

            // The instantiated window itself is always given to GameUIManager, whichever branch
            // stored the template.
            GameUIManager.instance.LoadWindowCallBack(window, windowName);

            batch.BatchRefCount--;
        }
        catch (Exception e)
        {
            QLog.LogWarning(e.ToString());
        }
    }

    /// <summary>
    /// 添加一个界面打开关闭的相应记录
    /// </summary>
    /// <param name="object">界面唯一名称</param>
    /// <param name="name">资源名称</param>
    private void AddResRefMap(GameObject @object, string name, ResourceType sType, float timeOut = 0.0f)
    {
        // Two modes: a non-null object adds one user and holds the deadline at float.MaxValue,
        // while a null object marks the resource as having no users and starts its deadline. An
        // object that is already mapped is ignored, even when the name differs.
        try
        {
            if (@object != null)
            {
                // 引用计数
                if (!mResObjRefMap.ContainsKey(@object))
                {
                    if (mRemoveResInfoMap.ContainsKey(name))
                    {
                        mRemoveResInfoMap[name].count++;
                        // While something still uses the resource, time is float.MaxValue, so the
                        // "tick > info.time" test in TryUnloadUIResouce can never pass.
                        mRemoveResInfoMap[name].time = float.MaxValue;
                        // The type and timeout of the most recent caller replace the earlier ones,
                        // so whoever registers last decides how long the resource is cached.
                        mRemoveResInfoMap[name].resourceType = sType;
                        mRemoveResInfoMap[name].timeOut = timeOut;
                    }
                    else
                    {
                        RemoveResInfo resInfo = new RemoveResInfo();

                        mRemoveResInfoMap.Add(name, resInfo);
                        mRemoveResInfoMap[name].count = 1;
                        mRemoveResInfoMap[name].time = float.MaxValue;
                        mRemoveResInfoMap[name].resourceType = sType;
                        mRemoveResInfoMap[name].timeOut = timeOut;
                    }

                    // The object is mapped only when it was not already present, so each object
                    // adds at most one count.
                    mResObjRefMap[@object] = name;
                }
            }
            else
            {
                if (!mRemoveResInfoMap.ContainsKey(name))
                {
                    RemoveResInfo resInfo = new RemoveResInfo();
                    mRemoveResInfoMap.Add(name, resInfo);
                }

                // This mode sets the count to 0 whatever it was before, so the entry becomes
                // unloadable once the deadline below passes.
                mRemoveResInfoMap[name].count = 0;
                // A positive timeOut takes priority over the type default. Example: at
                // realtimeSinceStartup 100 with timeOut 20, the entry may be unloaded after 120;
                // with timeOut 0 an icon gets 100 + IconCacheTime = 105.
                mRemoveResInfoMap[name].time = timeOut > 0.001f ? Time.realtimeSinceStartup + timeOut :
                    (Time.realtimeSinceStartup + (sType == ResourceType.Type_Icon ? (float)IconCacheTime : (float)ResCacheTime));
                mRemoveResInfoMap[name].resourceType = sType;
                mRemoveResInfoMap[name].timeOut = timeOut;
            }
        }
        catch (Exception e)
        {
            QLog.LogWarning("[Key path: err happens!]AddResRefMap Exception: {0}", e.ToString());
        }
    }

    /// <summary>
    /// 删除一个引用
    /// </summary>
    /// <param name="object"></param>
    /// <param name="name"></param>
    [DoNotToLua]
    public void ReduceResRefCount(GameObject @object, string name)
    {
        try
        {
            // The resource is looked up through the object's own mapping. The name argument is not
            // used for the lookup.
            if (@object != null && mResObjRefMap.ContainsKey(@object))
            {
                string assetName = mResObjRefMap[@object];
                if (mRemoveResInfoMap.ContainsKey(assetName)
                    && mRemoveResInfoMap[assetName].count >= 1)
                {
                    mRemoveResInfoMap[assetName].count--;
                    // The unload deadline only starts when the last user lets go. The same
                    // timeout-or-type-default rule as AddResRefMap applies.
                    if (mRemoveResInfoMap[assetName].count <= 0)
                    {
                        // Example: an atlas with timeOut 0 whose last user lets go at time 50 gets
                        // time 55 with ResCacheTime 5, and the first unload pass after 55 releases
                        // it.
                        if (mRemoveResInfoMap[assetName].timeOut > 0.001)
                        {
                            mRemoveResInfoMap[assetName].time = Time.realtimeSinceStartup + mRemoveResInfoMap[assetName].timeOut;
                        }
                        else
                        {
                            mRemoveResInfoMap[assetName].time = Time.realtimeSinceStartup + (mRemoveResInfoMap[assetName].resourceType == ResourceType.Type_Icon ? (float)IconCacheTime : (float)ResCacheTime);
                        }
                    }
                }

                // The object mapping is removed even if the count was already 0, so calling this
                // twice cannot push the count below zero.
                mResObjRefMap.Remove(@object);
            }
        }
        catch (Exception e)
        {
            QLog.LogWarning("ReduceResRefCount Exception: {0}", e.ToString());
        }
    }

    private string GetUrlFromIconPath(string iconPath)
    {
        // Same format as LoadIcon and LateUpdate use. Example: "items/a" becomes
        // "/gui/Icon/items/a.unity3d".
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("/gui/Icon/{0}.unity3d", iconPath);
        return CommonConst.StringBuffer.ToString();
    }

    private string GetIconPathFromUrl(string url)
    {
        string iconPath = string.Empty;
        // Example: ".../gui/Icon/items/a.unity3d" becomes "items/a". A url without "/gui/Icon/"
        // makes IndexOf return -1, and Substring then throws.
        iconPath = url.Substring(url.IndexOf("/gui/Icon/"));
        iconPath = iconPath.Replace(".unity3d", string.Empty);
        iconPath = iconPath.Replace("/gui/Icon/", string.Empty);

        return iconPath;
    }

    private void InstantiateIconResource(WWWLoaderBatch batch)
    {
        // The icon bundle is the batch's main loader, at index 0.
        WWWLoader loader = batch.dependentLoaderQueue[0].MainLoader;
        // A bundle is registered only once. The loader gets one reference, and the entry starts
        // with no users, so it unloads after IconCacheTime unless something uses it.
        if (mLoadedResources.GetResourceInfo(loader.url) == null)
        {
            // 保存资源名字
            string iconPath = GetIconPathFromUrl(loader.url);
            mLoadedResources.AddResourceInfo(loader.url, iconPath);

            // 引用计数
            loader.mRefCount++;

            mIconBundleCacheMap.Add(iconPath, loader);
            AddResRefMap(null, iconPath, ResourceType.Type_Icon);
        }

        // BatchRefCount is decremented even when the bundle was already registered, so repeated
        // loads still release their batch.
        batch.BatchRefCount--;
    }

    /// <summary>
    /// 创建一个窗口名对应的资源模板
    /// </summary>
    /// <param name="loader"></param>
    private void InstantiateUIResource(WWWLoader loader)
    {
        try
        {
        // Only atlas bundles are instantiated here. Null loaders, icon urls and urls already in
        // mLoadedResources return early.
        if (loader == null)
        {
            QLog.LogWarning("[Key path: err happens! show window] In ResourceInstantiateComplete loader = null");
            return;
        }
        // 只处理atlas
        if (IsIconPath(loader.url))
            return;
        // 不重复加载
        if (mLoadedResources.GetResourceInfo(loader.url) != null)
        {
            return;
        }

        // The atlas prefab is instantiated from the bundle. Unity adds "(Clone)" to the name, and
        // that suffix is stripped below.
        GameObject goChild = loader.Instantiate() as GameObject;

        if (goChild == null)
        {
            return;
        }

        Util.Iflog(Util.debugUILog, "[key:init atlas] [{0,-30}]time:{1:#0.000}", goChild.name, Time.realtimeSinceStartup);


        Transform childTrans = goChild.transform;
        // With the suffix removed, the object's name equals the atlas name that GetAtlas,
        // PreLoadAtlas and ReleaseAtlasData look up as a child of the manager.
        goChild.name = goChild.name.Replace("(Clone)", string.Empty);

        Vector3 pos = childTrans.localPosition;
        Vector3 scale = childTrans.localScale;
        Quaternion rot = childTrans.localRotation;

        // The local transform is saved and restored around the reparent, so the atlas keeps the
        // values it was authored with.
        childTrans.parent = this.gameObject.transform;
        childTrans.parent = this.transform;

        childTrans.localPosition = pos;
        childTrans.localScale = scale;
        childTrans.localRotation = rot;

        UIAtlas atlas = goChild.GetComponent<UIAtlas>();

        // A null atlas component throws here and is caught below, so the null branch further down
        // is never reached.
        if (atlas.spriteMaterial == null)
        {
            QLog.LogWarning("[Key path: err happens! show window] InstantiateUIResource waring atlas.spriteMaterial {0}", loader.url);
            return;
        }

        // The url is recorded before the shader and texture are set up, so later batches treat
        // this atlas as loaded.
        mLoadedResources.AddResourceInfo(loader.url, atlas.name);
        if (atlas != null)
        {
            // 应用Shader
            if (atlas.spriteMaterial != null)
            {
                Shader shader = ShaderManager.instance.FindShader("Unlit/Transparent Colored", true);
                if (shader != null)
                {
                    atlas.spriteMaterial.shader = shader;
                }
                else
                {
                    QLog.LogWarning("Unlit/Transparent Colored can't find");
                }

                // The atlas texture is loaded from the same bundle by the atlas's name and given
                // the atlas's filter mode.
                Texture2D texture = loader.assetBundle.LoadAsset(atlas.name, typeof(Texture2D)) as Texture2D;

                
                if (texture != null)
                {
                    texture.name = atlas.name;
                    texture.filterMode = atlas.filterMode;
                    atlas.spriteMaterial.mainTexture = texture;
                    texture = null;
                }
            }

            // The atlas starts with no users. It unloads after CacheTime, or ResCacheTime when
            // CacheTime is 0, unless GetAtlas or PreLoadAtlas registers a user first.
            AddResRefMap(null, atlas.name, ResourceType.Type_Atlas, atlas.CacheTime);
        }
        else
        {
            QLog.LogWarning("[Key path: err happens!] atlas null name: {0}", goChild.name);
        }
        }
        catch (Exception e)
        {
            QLog.LogWarning("InstantiateUIResource error {0}", e.ToString());
        }
    }

    /// <summary>
    /// Builds an atlas texture from raw bytes. WebP data is decoded as one texture, and other data
    /// as a main image plus an optional alpha image.
    /// </summary>
    void DecodeAltasWithNotPng(ref UIAtlas atlas, ref TextAsset mainAssets, ref TextAsset alphaAssets)
    {
        if (CommonConst.UIUseWebp == true)
        {
            DecodeResByWebp(ref atlas, ref mainAssets);
        }
        else
        {
            DecodeResNormal(ref atlas, ref mainAssets, ref alphaAssets);
        }
    }

    void DecodeResByWebp(ref UIAtlas atlas, ref TextAsset mainAssets)
    {
        // The decoded WebP texture replaces the material's main texture and takes the atlas's name
        // and filter mode.
        atlas.spriteMaterial.mainTexture = WebPConvert.ConvertTextureImmediately(mainAssets.bytes, true);
        atlas.spriteMaterial.mainTexture.name = atlas.name;
        atlas.spriteMaterial.mainTexture.filterMode = atlas.filterMode;
    }

    void DecodeResNormal(ref UIAtlas atlas, ref TextAsset mainAssets, ref TextAsset alphaAsset)
    {
        if (mainAssets != null)
        {
            // LoadImage resizes the 1x1 placeholder to the decoded image size. Apply with
            // makeNoLongerReadable frees the CPU-side copy.
            Texture2D mainTexture = new Texture2D(1, 1, TextureFormat.RGB24, false);
            // LoadImage decodes encoded image bytes, such as PNG or JPG, and resizes the
            // placeholder texture to the image size.
            mainTexture.LoadImage(mainAssets.bytes);
            mainTexture.name = atlas.name;
            mainTexture.Apply(false, true);
            mainTexture.filterMode = atlas.filterMode;
            atlas.spriteMaterial.mainTexture = mainTexture;
        }

        if (alphaAsset != null)
        {
            // The alpha image is decoded into an Alpha8 texture named "<atlas>_a" and set into the
            // material's AlphaTexId slot.
            Texture2D alphaTexture = new Texture2D(1, 1, TextureFormat.Alpha8, false);
            alphaTexture.LoadImage(alphaAsset.bytes);
            alphaTexture.Apply(false, true);
            alphaTexture.name = atlas.name + "_a";
            alphaTexture.filterMode = atlas.filterMode;
            atlas.spriteMaterial.SetTexture(ShaderManager.AlphaTexId, alphaTexture);
        }
    }
    /// <summary>
    /// A preloaded atlas is given a user (goChild) and a PreloadCachTime timeout. Once that user is
    /// released, the atlas stays cached longer than the default.
    /// </summary>
    public void PreLoadAtlas(string atlasname)
    {
        // A preloaded atlas registers its own object as a user, so the count stays at least 1
        // until ReduceResRefCount is called for that object. After that the atlas stays cached for
        // PreloadCachTime seconds.
        if (ObjectCommon.GetChild(this.gameObject, atlasname, false) != null)
        {
            GameObject goChild = ObjectCommon.GetChild(this.gameObject, atlasname, false);

            UIAtlas atlas = goChild.GetComponent<UIAtlas>();

            if (atlas != null)
            {
                atlas.CacheTime = PreloadCachTime;
            }

            AddResRefMap(goChild, atlasname, ResourceType.Type_Atlas, PreloadCachTime);
        }
        else
        {
            WWWLoaderBatch.BatchComplete cb = (batch) =>
            {
                // InstantiateUIResource creates the child object, and it is then looked up by
                // name. If instantiation failed, goChild is null and nothing is registered.
                InstantiateUIResource(batch.dependentLoaderQueue[0].GetMainAssetLoader());
                GameObject goChild = ObjectCommon.GetChild(this.gameObject, atlasname, false);

                batch.BatchRefCount--;

                if (goChild != null)
                {
                    UIAtlas atlas = goChild.GetComponent<UIAtlas>();

                    if (atlas != null)
                    {
                        atlas.CacheTime = PreloadCachTime;
                    }

                    AddResRefMap(goChild, atlasname, ResourceType.Type_Atlas, PreloadCachTime);
                }
            };

            WWWLoaderBatch batchLoader = AddWWWLoaderQueueToBatch(GetAtlasPath(atlasname), new List<string>(), cb, AssetPRI.DownloadPRI_High);
        }
    }

    public void ReleaseCachAtlas()
    {

    }
}
