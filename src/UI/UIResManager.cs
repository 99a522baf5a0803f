/*
 * Loads UI assets (view prefabs, sprite atlases, WebP-encoded textures and fonts) from asset
 * bundles, caches them with reference counts, and unloads entries that stay unreferenced for a
 * while. In the async path, a public request builds a UIViewLoadInfo and first checks assetCache
 * through GetCacheAsset. On a miss, AddViewLoadInfo groups requests by bundle path in
 * resLoadingMap so only the first one queues a batch download, and LoadCallBack later hands the
 * bundle to the matching Loaded*End handler for every waiting request. Large textures are decoded
 * on the texture decoder, with waiters grouped in webpDecodingMap until DecodeTextureCallback
 * serves them. Released entries that reach zero references wait in delAssetList until LateUpdate
 * unloads them, unless their key is in staticCacheList.
 */
using System;
using System.Collections.Generic;
using UILib;
using UnityEngine;
using LuaInterface;

namespace UI
{
    public class UIResManager : MonoBehaviour
    {
        /// <summary>
        /// Cache entry for one loaded asset; refCount starts at 1 because the request that creates
        /// the entry counts as its first reference, and delTime is only meaningful while the entry
        /// waits in delAssetList.
        /// </summary>
        [LuaInterface.DoNotToLua]
        public class AssetCacheInfo
        {
            public string assetKey;
            public UnityEngine.Object asset;
            public int refCount;
            public float delTime;

            public AssetCacheInfo(string assetKey, UnityEngine.Object asset)
            {
                this.assetKey = assetKey;
                this.asset = asset;
                this.refCount = 1;
            }
        }

        /// <summary>
        /// Selects how LoadedUITextureEnd decodes: false checks the image size and may decode on
        /// the texture decoder, true decodes immediately through LoadTexture.
        /// </summary>
        private bool WebpSyncDecode = false;

        private Dictionary<string, Shader> shaderCache = new Dictionary<string, Shader>();
        private Dictionary<string, Font> dynamicFontCache = new Dictionary<string, Font>(); //动态字体
        private Dictionary<string, AssetCacheInfo> assetCache = new Dictionary<string, AssetCacheInfo>(); //资源缓存

        /// <summary>
        /// Keyed by bundle path (abPath); holds every request waiting on the same download, so two
        /// textures in one directory bundle share one download.
        /// </summary>
        private Dictionary<string, List<UIViewLoadInfo>> resLoadingMap = new Dictionary<string, List<UIViewLoadInfo>>();
        /// <summary>
        /// Keyed by assetKey; holds requests waiting on the same pending threaded WebP decode.
        /// </summary>
        private Dictionary<string, List<UIViewLoadInfo>> webpDecodingMap = new Dictionary<string, List<UIViewLoadInfo>>();

        /// <summary>
        /// Keys whose references RemoveAssetReference never decrements, so these assets are never
        /// scheduled for unloading.
        /// </summary>
        private List<string> staticCacheList = new List<string>();
        private List<AssetCacheInfo> delAssetList = new List<AssetCacheInfo>();
        /// <summary>
        /// Seconds an unreferenced entry waits before unloading; e.g. released at t=100 gives
        /// delTime 110, and it is unloaded on the first sweep after 110, at most about one
        /// updateInterval later.
        /// </summary>
        private float delWaitTime = 10.0f;
        private float lastSweepTime = 0.0f;
        private float updateInterval = 1.0f;

        private static UIResManager m_instance = null;

        private delegate void LoadResEnd(UIViewLoadInfo info, AssetBundle ab);

        /// <summary>
        /// Lazily creates a host GameObject kept across scene loads, so the component keeps
        /// receiving LateUpdate for the sweep.
        /// </summary>
        public static UIResManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    GameObject go = new GameObject("UIResManager");
                    DontDestroyOnLoad(go);
                    m_instance = go.AddComponent<UIResManager>();
                }
                return m_instance;
            }
        }

        //初始化
        public void Init()
        {
        }

        /// <summary>
        /// Synchronous; it fills shaderCache with Dictionary.Add, so it is meant to run once.
        /// </summary>
        public void PreLoad()
        {
            LoadAllUIShader();
            GetDynamicsFont("mainfont");
        }

        /// <summary>
        /// Returning early while the list is empty leaves lastSweepTime old, so the first sweep
        /// after a release can run on the next frame.
        /// </summary>
        private void LateUpdate()
        {
            if (delAssetList.Count < 1) return;

            float t = Time.realtimeSinceStartup;
            if (t > (lastSweepTime + updateInterval)) //每1.0s清理一次
            {
                this.lastSweepTime = t;
                // Iterates backwards so RemoveAt does not shift entries not yet visited.
                for (int i = delAssetList.Count - 1; i > -1; i--)
                {
                    AssetCacheInfo info = delAssetList[i];
                    // An entry that got a new reference while waiting is dropped from the list
                    // with its timer reset; an entry still at zero but not yet due stays for a
                    // later sweep.
                    if (info.refCount > 0) //aleady used, no remove
                    {
                        info.delTime = 0.0f;
                        delAssetList.RemoveAt(i);
                    }
                    else if (t > info.delTime)
                    {
                        UnloadAsset(info);
                        delAssetList.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// The path needs at least two '/'-separated parts and the second is both bundle and asset
        /// name; e.g. "Main/LoginView" gives abPath "UIPrefab/Main/LoginView", abName "LoginView",
        /// and cache key "Main/LoginView", the same key the synchronous LoadPrefab uses.
        /// </summary>
        public void LoadUIViewPrefab(UIView uiView, string uiViewPrefab)
        {
            string [] buff = uiViewPrefab.Split ('/');
            string abName = buff [1];
            UIViewLoadInfo info = new UIViewLoadInfo();
            info.uiView = uiView;
            info.resType = UIViewResType.UIViewPrefab;
            info.abPath = "UIPrefab/" + uiViewPrefab;
            info.abName = abName;
            info.assetName = abName;
            info.action = null;
            info.assetKey = uiViewPrefab;
            // A cache hit adds a reference and delivers synchronously, so the view can be filled
            // before this method returns.
            if (!GetCacheAsset(info))
            {
                LoadUIPrefab(info);
            }
        }

        public void LoadUIPrefab(UIView uiView, string uiPrefab, LuaFunction onCallback)
        {
            string[] buff = uiPrefab.Split('/');
            string abName = buff[1];
            UIViewLoadInfo info = new UIViewLoadInfo();
            info.uiView = uiView;
            info.resType = UIViewResType.UIPrefab;
            info.abPath = "UIPrefab/" + uiPrefab;
            info.abName =abName;
            info.assetName = abName;
            info.action = onCallback;
            info.assetKey = uiPrefab;

            if (!GetCacheAsset(info))
            {
                LoadUIPrefab(info);
            }
        }

        /// <summary>
        /// The cache key is the atlas bundle path, so every sprite of one atlas shares one entry
        /// and one reference count; assetName only carries the sprite name through to OnGetUIRes.
        /// </summary>
        public void SetImageSprite(UIView uiView, UILib.Image image, string atlas, string sprite, LuaFunction onCallback, GameObject go = null)
        {
            UIViewLoadInfo info = new UIViewLoadInfo();
            info.uiView = uiView;
            info.resType = UIViewResType.UIAtlas;
            info.abPath = "UIAtlas/" + atlas;
            info.abName = atlas;
            info.assetName = sprite;
            info.action = onCallback;
            info.image = image;
            info.assetKey = info.abPath;
            info.go = go;
            if (!GetCacheAsset(info))
            {
                LoadUIAtlas(info);
            }
        }

        /// <summary>
        /// Bundles are per directory but the cache key is directory plus texture name, so each
        /// texture in a bundle has its own entry and count.
        /// </summary>
        public void SetRawImageTexture(UIView uiView, UILib.RawImage rawImage, string dir, string texture, LuaFunction onCallback, GameObject go = null)
        {
            UIViewLoadInfo info = new UIViewLoadInfo();
            info.uiView = uiView;
            info.resType = UIViewResType.Texture;
            info.abPath = "UITexture/" + dir;
            info.abName = dir;
            info.assetName = texture;
            info.action = onCallback;
            info.rawImage = rawImage;
            info.assetKey = dir+"/"+texture;
            info.go = go;
            if (!GetCacheAsset(info))
            {
                LoadUITexture(info);
            }
        }

        public void SetTextStaticFont(UIView uiView, UILib.Text text, string font, LuaFunction onCallback, GameObject go = null)
        {
            UIViewLoadInfo info = new UIViewLoadInfo();
            info.uiView = uiView;
            info.resType = UIViewResType.StaticFont;
            info.abPath = "StaticFont/" + font;
            info.abName = font;
            info.assetName = font;
            info.action = onCallback;
            info.text = text;
            info.assetKey = font;
            info.go = go;
            if (!GetCacheAsset(info))
            {
                LoadStaticFont(info);
            }
        }

        /// <summary>
        /// Dynamic fonts are not reference-counted; the font is looked up (and synchronously loaded
        /// on a miss) before the null text check, so a missing font is logged even without a text.
        /// The callback is called once and then disposed.
        /// </summary>
        public void SetTextDynamicsFont(UILib.Text text, string font, LuaFunction onCallback)
        {
            UnityEngine.Font ttfFont = GetDynamicsFont(font);
            if (ttfFont == null)
            { 
                QLog.LogError("[UIResManager](Error) Dynamics Font: {0} is not exist!", font);
                return;
            }

            if (text == null)
            {
                return;
            }
            text.font = ttfFont;
            if (onCallback == null)
            {
                return;
            }
            onCallback.Call(text);
            onCallback.Dispose();
            onCallback = null;
        }

        //根据info的assetPath从已加载资源中取值
        private bool GetCacheAsset(UIViewLoadInfo info)
        {
            AssetCacheInfo cacheInfo;
            if (assetCache.TryGetValue(info.assetKey, out cacheInfo)) //exist
            {
                cacheInfo.refCount++;
                info.OnGetUIRes(cacheInfo.asset);
                return true;
            }
            return false;
        }

        private void LoadAllUIShader()
        {
            string url = GetABUrl("UIShader/uishader");
            AssetBundle ab = AssetBundle.LoadFromFile(url);
            Shader[] shaders = ab.LoadAllAssets<Shader>();
            foreach (Shader shader in shaders)
            {
                shaderCache.Add(shader.name, shader);
            }
            // Unloading with false releases the bundle but keeps the shaders already loaded from
            // it.
            ab.Unload(false);
        }

        /// <summary>
        /// Uses Dictionary.Add, so a font already in dynamicFontCache throws; GetDynamicsFont
        /// checks ContainsKey first. A missing asset stores null, which GetDynamicsFont then
        /// returns.
        /// </summary>
        public void LoadAllDynamicsFonts(params string[] dynamicsFonts)
        {
            foreach (string dynamicsFont in dynamicsFonts)
			{
				string assetFontPath = "DynamicFont/" + dynamicsFont;
				string url = GetABUrl(assetFontPath);
                AssetBundle ab = AssetBundle.LoadFromFile(url);
                Font font = ab.LoadAsset<Font>(dynamicsFont);
                dynamicFontCache.Add(dynamicsFont, font);
                ab.Unload(false);
            }
        }

        /// <summary>
        /// Only the first request for a bundle path queues a download; later ones join the pending
        /// list. Prefabs are queued with layout priority, the other asset types with common
        /// priority.
        /// </summary>
        private void LoadUIPrefab(UIViewLoadInfo info)
        {
            if (!AddViewLoadInfo(info))
            {
                AddWWWLoaderQueueToBatch(info.abPath, delegate(WWWLoaderBatch batch)
                {
                    LoadCallBack(batch, LoadedUIPrefabEnd);
                },
                AssetPRI.DownloadPRI_Layout);
            }
        }

        private void LoadUIAtlas(UIViewLoadInfo info)
        {
            if (!AddViewLoadInfo(info))
            {
                AddWWWLoaderQueueToBatch(info.abPath, delegate(WWWLoaderBatch batch)
                {
                    LoadCallBack(batch, LoadedUIAtlasEnd);
                },
                AssetPRI.DownloadPRI_Common);
            }
        }

        private void LoadUITexture(UIViewLoadInfo info)
        {
            if (!AddViewLoadInfo(info))
            {
                AddWWWLoaderQueueToBatch(info.abPath, delegate(WWWLoaderBatch batch)
                {
                    LoadCallBack(batch, LoadedUITextureEnd);
                }, 
                AssetPRI.DownloadPRI_Common);
            }
        }

        private void LoadStaticFont(UIViewLoadInfo info)
        {
            if (!AddViewLoadInfo(info))
            {
                AddWWWLoaderQueueToBatch(info.abPath, delegate(WWWLoaderBatch batch)
                {
                    LoadCallBack(batch, LoadedStaticFontEnd);
                },
                AssetPRI.DownloadPRI_Common);
            }
        }

        /// <summary>
        /// Builds "ugui/{abPath}.unity3d", e.g. "UIShader/uishader" becomes
        /// "ugui/UIShader/uishader.unity3d", then resolves it to a local file path with version.
        /// </summary>
        private string GetABUrl(string abPath)
        {
            string path = Util.GetAssetPath(String.Format("ugui/{0}.unity3d", abPath));
            return ResService.Instance.GetFilePathWithVersion(path);
        }

        /// <summary>
        /// The caller owns the returned bundle and must unload it.
        /// </summary>
        public AssetBundle SyncLoadAB(string abFullUrl)
        {
            string fileUrl = GetABUrl(abFullUrl);
            return AssetBundle.LoadFromFile(fileUrl);
        }

        #region 同步加载资源
        /// <summary>
        /// A hit counts as a new reference that the caller is expected to release through
        /// RemoveAssetReference.
        /// </summary>
        private UnityEngine.Object GetSyncCacheAsset(string assetKey)
        {
            AssetCacheInfo cacheInfo;
            if (assetCache.TryGetValue(assetKey, out cacheInfo))
            {
                cacheInfo.refCount++;
                return cacheInfo.asset;
            }
            return null;
        }

        /// <summary>
        /// On a miss the bundle is loaded, the prefab is cached with one reference, and the bundle
        /// is unloaded with false so the loaded prefab survives; a missing prefab is not cached and
        /// null is returned.
        /// </summary>
        public GameObject LoadPrefab(string prefab)
        {
            string[] buff = prefab.Split('/');
            string abName = buff[1];
            UnityEngine.Object cached = GetSyncCacheAsset(prefab);
            if (cached != null)
            {
                return cached as GameObject;
            }
            AssetBundle ab = SyncLoadAB("UIPrefab/" + prefab);
            GameObject go = LoadPrefab(prefab, ab, abName);
            ab.Unload(false);
            return go;
        }

        /// <summary>
        /// Keyed by "UIAtlas/" plus the atlas name, the same key SetImageSprite, GetSprite and
        /// GetOrLoadSprite use.
        /// </summary>
        public UIAtlasHolder LoadUIAtlasHolder(string atlas)
        {
			string abName = "UIAtlas/" + atlas;
            UnityEngine.Object cached = GetSyncCacheAsset(abName);
            if (cached != null)
            {
                return cached as UIAtlasHolder;
            }
            AssetBundle ab = SyncLoadAB(abName);
            UIAtlasHolder holder = LoadUIAtlasHolder(abName, ab, atlas);
            ab.Unload(false);
            return holder;
        }

        public Texture LoadTexture(string dir, string texture)
        {
            UnityEngine.Object cached = GetSyncCacheAsset(dir+"/"+texture);
            if (cached != null)
            {
                return cached as Texture;
            }
            AssetBundle ab = SyncLoadAB("UITexture/" + dir);
            Texture tex = LoadTexture(dir+"/"+texture, ab, texture);
            ab.Unload(false);
            return tex;
        }

        public Font LoadStaticFont(string staticFont)
        {
            UnityEngine.Object cached = GetSyncCacheAsset(staticFont);
            if (cached != null)
            {
                return cached as Font;
            }
            AssetBundle ab = SyncLoadAB("StaticFont/" + staticFont);
            Font font = LoadStaticFont(staticFont, ab, staticFont);
            ab.Unload(false);
            return font;
        }

        #region ab包加载资源
        /// <summary>
        /// Adds with Dictionary.Add, so callers must check the cache for assetKey first; each
        /// caller here does.
        /// </summary>
        private GameObject LoadPrefab(string assetKey, AssetBundle ab, string assetName)
        {
            GameObject tpl = ab.LoadAsset<GameObject>(assetName);
            if (!tpl)
            {
                QLog.LogError("[UIResManager](Error) UIPrefab: {0} {1} is not exist!", ab.name, assetName);
                return null;
            }
            assetCache.Add(assetKey, new AssetCacheInfo(assetKey, tpl));
            return tpl;
        }

        private UIAtlasHolder LoadUIAtlasHolder(string assetKey, AssetBundle ab, string assetName)
        {
			UIAtlasHolder holder = ab.LoadAsset<UIAtlasHolder>(assetName);
			if (!holder)
			{
				QLog.LogError("[UIResManager](Error) UIAtlas: {0} is not exist!", assetName);
				return null;
			}
			// The holder is initialized once, before it is cached, so every later user gets an
			// initialized holder.
			holder.Init();
            assetCache.Add(assetKey, new AssetCacheInfo(assetKey, holder));
            return holder;
        }

        /// <summary>
        /// The texture is stored in the bundle as raw bytes in a TextAsset; only the converted
        /// Texture is cached, and the TextAsset is released right after conversion.
        /// </summary>
        private Texture LoadTexture(string assetKey, AssetBundle ab, string assetName)
        {
            Texture texture = null;
            TextAsset textAsset = ab.LoadAsset<TextAsset>(assetName); //得到ab中的资源对象
            if (textAsset)
            {
                texture = WebPConvert.ConvertTextureImmediately(textAsset.bytes,true);
                Resources.UnloadAsset(textAsset); //卸载文本资源文件
            }
            if (!texture)
            {
                QLog.LogError("[UIResManager](Error) UITexture: {0} {1} is not exist!", ab.name, assetName);
                return null;
            }
            assetCache.Add(assetKey, new AssetCacheInfo(assetKey, texture));
            return texture;
        }

        private Font LoadStaticFont(string assetKey, AssetBundle ab, string assetName)
        {
			Font font = ab.LoadAsset<Font>(assetName);
			if (!font)
			{
				QLog.LogError("[UIResManager](Error) Static Font: {0} {1} is not exist!", ab.name, assetName);
				return null;
			}
			assetCache.Add(assetKey, new AssetCacheInfo(assetKey, font));
            return font;
        }
        #endregion

        #endregion

        #region 异步加载资源
        //加载UIPrefab结束
        private void LoadedUIPrefabEnd(UIViewLoadInfo info, AssetBundle ab)
        {
            // The cache is checked again because a request earlier in the same dispatch list may
            // already have loaded this key; later waiters with that key then each add one
            // reference instead of loading it again.
            if (!GetCacheAsset(info))
            {
                GameObject tpl = LoadPrefab(info.assetKey, ab, info.assetName);
                if (tpl)
                {
                    UIViewAddStaticCacheAsset(info);
                    info.OnGetUIRes(tpl);
                }
            }
        }

        //加载UIAtlas结束
        private void LoadedUIAtlasEnd(UIViewLoadInfo info, AssetBundle ab)
        {
            if (!GetCacheAsset(info))
            {
                // Loads by bundle name because, for atlas requests, assetName holds the sprite
                // name.
                UIAtlasHolder holder = LoadUIAtlasHolder(info.assetKey, ab, info.abName);
                if (holder)
                {
                    UIViewAddStaticCacheAsset(info);
                    info.OnGetUIRes(holder);
                }
            }
        }

        //加载Texture结束
        private void LoadedUITextureEnd(UIViewLoadInfo info, AssetBundle ab)
        {
            // A miss here can still be a decode already pending for this key; AddWebpDecodeInfo
            // then queues the request to be served by DecodeTextureCallback.
            if (!GetCacheAsset(info))
            {
                if (!WebpSyncDecode)
                {
                    if (!AddWebpDecodeInfo(info))
                    {
                        TextAsset textAsset = ab.LoadAsset<TextAsset>(info.assetName); //得到ab中的资源对象
                        if (textAsset)
                        {
                            byte[] rawByteMsg = textAsset.bytes;
                            bool hasAlpha;
                            int width;
                            int height;
                            // Reads only the image header (alpha, width, height) to choose between
                            // threaded and immediate decoding.
                            if (WebPConvert.GetTextureInfo(rawByteMsg, out hasAlpha, out width, out height)) 
                            {
                                if (IsTextureNeedDecodeInThread(width, height))
                                {
                                    // A throwaway material carries the decoded texture back:
                                    // DecodeTextureCallback reads its mainTexture and destroys it,
                                    // and the assetKey passed here comes back as the callback's
                                    // name.
                                    Material newMat = new Material(ShaderManager.GetInstance().FindShader("T1/Default", true));
                                    newMat.name = info.assetKey;
                                    TexDecoder.AddMultiDecodeInfo(info.assetKey, info.assetKey, newMat, rawByteMsg, hasAlpha, TextureCategory.UITexture, DecodeTextureCallback);
                                    TexDecoder.StartMultiDecode(info.assetKey, TexDecodeType.WebP, TexDecodePriority.NORMAL);
                                }
                                else
                                {
                                    // Decoded at once: no decode stays pending for this key.
                                    webpDecodingMap.Remove(info.assetKey);
                                    Texture texture = WebPConvert.ConvertTextureImmediately(rawByteMsg, true);
                                    if (texture)
                                    {
                                        assetCache.Add(info.assetKey, new AssetCacheInfo(info.assetKey, texture));
                                        UIViewAddStaticCacheAsset(info);
                                        info.OnGetUIRes(texture);
                                    }
                                }
                            }
                            // Released on both branches, since the bytes have already been handed
                            // off or decoded.
                            Resources.UnloadAsset(textAsset); //卸载文本资源文件
                        }
                    }
                }
                else
                {
                    Texture texture = LoadTexture(info.assetKey, ab, info.assetName);
                    if (texture)
                    {
                        UIViewAddStaticCacheAsset(info);
                        info.OnGetUIRes(texture);
                    }
                }
            }
        }
        /// <summary>
        /// For each waiting request, the first one without an entry creates it with refCount 1 and
        /// each further one adds 1, so three waiters give refCount 3 and each later release matches
        /// one of them.
        /// </summary>
        private void DecodeTextureCallback(string name, TextureDecoderResponseInfo info)
        {
            Texture mt = info.Mat.mainTexture;

            UnityEngine.Object.Destroy(info.Mat);

            List<UIViewLoadInfo> infos;
            if (webpDecodingMap.TryGetValue(name, out infos)) //exist
            {
                for (var i = 0; i < infos.Count; i++)
                {
                    AssetCacheInfo cacheInfo;
                    if (assetCache.TryGetValue(name, out cacheInfo)) //exist
                    {
                        cacheInfo.refCount++;
                    }
                    else
                    {
                        assetCache.Add(name, new AssetCacheInfo(name, mt));
                    }
                    UIViewAddStaticCacheAsset(infos[i]);
                    infos[i].OnGetUIRes(mt);
                }
                // Removing the key lets a later miss for this texture start a new decode.
                webpDecodingMap.Remove(name);
            }
        }

        //加载静态字体结束
        private void LoadedStaticFontEnd(UIViewLoadInfo info, AssetBundle ab)
        {
            if (!GetCacheAsset(info))
            {
                Font font = LoadStaticFont(info.assetKey, ab, info.assetName);
                if (font)
                {
                    UIViewAddStaticCacheAsset(info);
                    info.OnGetUIRes(font);
                }
            }
        }
        #endregion

        #region 释放资源

        //预留接口 释放相关资源
        public void UnloadUIViewAsset(List<String> refAssetKeys)
        {
            // Releases one reference per listed key, so a key listed twice is released twice.
            foreach (string assetKey in refAssetKeys)
            {
                RemoveAssetReference(assetKey);
            }
        }

        //移除指定assetKey的引用
        public void RemoveAssetReference(string assetKey)
        { 
            // Checked before decrementing, so references to static or cached-view assets are never
            // counted down.
            if(staticCacheList.Contains(assetKey)) //静态UI或需要缓存的UI不能被删除(e.g. GuideUI)
            {
                return;
            }

            AssetCacheInfo cacheInfo;
            if (assetCache.TryGetValue(assetKey, out cacheInfo))
            {
                cacheInfo.refCount--;
                // Only the step to exactly zero schedules the unload, and each such step resets
                // the timer; Contains keeps one list entry per cache entry.
                if (cacheInfo.refCount == 0)
                {
                    //加入等待卸载
                    cacheInfo.delTime = Time.realtimeSinceStartup + delWaitTime;
                    if (!delAssetList.Contains(cacheInfo))
                    { 
                        delAssetList.Add(cacheInfo);
                    }
                }
            }
        }

        //卸载对象
        private void UnloadAsset(AssetCacheInfo cacheInfo)
        {
			// Removes the entry from the cache before destroying it, so later requests for this
			// key load it fresh. The asset type picks the teardown: prefabs and Texture2D are
			// destroyed immediately, atlas holders release their sprites, atlas and holder, and
			// anything else is treated as a Font, releasing its material texture, material and
			// font.
			assetCache.Remove(cacheInfo.assetKey);
            if (cacheInfo.asset is GameObject)
            {
                UnityEngine.Object.DestroyImmediate(cacheInfo.asset, true);
            }
            else if (cacheInfo.asset is UIAtlasHolder)
            {
                UIAtlasHolder holder = cacheInfo.asset as UIAtlasHolder;
                foreach (Sprite sp in holder.spriteArray)
                {
                    Resources.UnloadAsset(sp);
                }
                Resources.UnloadAsset(holder.uiAtlas);
                Resources.UnloadAsset(cacheInfo.asset);
            }
            else if (cacheInfo.asset is Texture2D)
            {
                UnityEngine.Object.DestroyImmediate(cacheInfo.asset, true);
            }
            else
            {
                Font font = cacheInfo.asset as Font;          
                Resources.UnloadAsset(font.material.mainTexture);
                Resources.UnloadAsset(font.material);
                Resources.UnloadAsset(font);
            }
        }

        #endregion

        //获取动态字体
        public Font GetDynamicsFont(string font)
        {
            // On a miss, loads the font synchronously from its own bundle under "DynamicFont/".
            if (!dynamicFontCache.ContainsKey(font))
            {
                this.LoadAllDynamicsFonts(font);
            }
            return dynamicFontCache[font];
        }

        /* 获取精灵图
		 * atlas : 图集名称
		 * sprite : 精灵名称
		 */
        public Sprite GetSprite(string atlas, string sprite)
        {
            // Looks up only already cached atlases and takes no reference; returns null when the
            // atlas is not cached.
            string abName = "UIAtlas/" + atlas;
            if (assetCache.ContainsKey(abName))
            {
                UIAtlasHolder atlasHolder = assetCache[abName].asset as UIAtlasHolder;
                return atlasHolder.GetSprite(sprite);
            }
			return null;
        }

        /// <summary>
        /// assetkey is null when the atlas was already cached (no reference taken) and the atlas
        /// key when this call loaded it with one reference, so the caller releases through
        /// RemoveAssetReference only for a non-null key.
        /// </summary>
        public Sprite GetOrLoadSprite(string atlas, string sprite, out string assetkey)
        {	
			string abName = "UIAtlas/" + atlas;	
			if (assetCache.ContainsKey(abName))
			{
				UIAtlasHolder atlasHolder = assetCache[abName].asset as UIAtlasHolder;
				assetkey = null;
				return atlasHolder.GetSprite(sprite);				
			}
			
			AssetBundle ab = this.SyncLoadAB(abName);
			UIAtlasHolder holder = LoadUIAtlasHolder(abName, ab, atlas);
			ab.Unload(false);
			assetkey = abName;			
			return holder.GetSprite(sprite);		
		}

        /// <summary>
        /// Called after each successful async load; synchronous loads never mark keys this way.
        /// </summary>
        public void UIViewAddStaticCacheAsset(UIViewLoadInfo info)
        { 
            if(info.uiView.isStaticUI || info.uiView.isNeedCache)
            {
				AddStaticCacheAsset(info.assetKey);
            }
        }

		public void AddStaticCacheAsset(string assetPath)
		{
			if (!staticCacheList.Contains(assetPath))
			{
				staticCacheList.Add(assetPath);
			}		
		}

        //增加root对N个UIViewLoadInfo的引用
        private bool AddViewLoadInfo(UIViewLoadInfo info)      
        {
            List<UIViewLoadInfo> infos;
            if (resLoadingMap.TryGetValue(info.abPath, out infos)) //exist
            {
                infos.Add(info); //add to list

                return true;
            }
            else
            {
                infos = new List<UIViewLoadInfo>(); //create new
                infos.Add(info); //add to list
                resLoadingMap.Add(info.abPath, infos); //add map
                return false;
            }
        }
		
        /// <summary>
        /// Runs when a batch finishes; it decrements BatchRefCount on both the early-return and the
        /// normal path.
        /// </summary>
        private void LoadCallBack(WWWLoaderBatch batch, LoadResEnd func)
        {            
			WWWLoader loader = batch.dependentLoaderQueue[0].MainLoader;  //这里是从下载队列中拿第一项主点资源对象(即当前下载任务需要的主ab包)
			if (loader == null || loader.assetParams.Count < 1)
			{
				batch.BatchRefCount--;
				return;
			}
			// This is the AssetUrl that AddWWWLoaderQueueToBatch stored, equal to info.abPath,
			// which links the download back to its resLoadingMap entry.
			string assetPath = loader.assetParams[0].ToString();
            List<UIViewLoadInfo> list;
			if(resLoadingMap.TryGetValue(assetPath, out list)) //exist
			{
				for(var i = 0; i < list.Count; i++)
				{
                    func(list[i], loader.assetBundle);
				}
				//remove
				list.Clear();
                resLoadingMap.Remove(assetPath);
			}
			
			batch.BatchRefCount --;
        }

		private WWWLoaderBatch AddWWWLoaderQueueToBatch(string AssetUrl, WWWLoaderBatch.BatchComplete fun, AssetPRI assetPRIType = AssetPRI.DownloadPRI_Common)
		{
			WWWLoaderBatch loaderBatch = BatchManager.instance.CreateBatchLoader(fun, null, false);
			loaderBatch.SetBatchName(AssetUrl);

			// The string buffer is shared, so it is emptied before formatting.
			CommonConst.StringBuffer.Length = 0;

			// Builds the download path, e.g. AssetUrl "UIAtlas/common" becomes "/assetbundle/{os
			// type}/ugui/UIAtlas/common.unity3d".
			CommonConst.StringBuffer.AppendFormat("/assetbundle/{0}/ugui/{1}.unity3d", ClientInfo.GetOsType(), AssetUrl);

			var depLoader = BatchManager.instance.AddDependentLoaderToBatch(loaderBatch, CommonConst.StringBuffer.ToString(), null, null, assetPRIType, false);

			depLoader.MainLoader.assetParams.Add(AssetUrl); 

			// Called last, after the main loader has its asset parameter set.
			loaderBatch.CmpInsertElementToBatch();
			
			return loaderBatch;
		}

        //WebP解码
        private bool AddWebpDecodeInfo(UIViewLoadInfo info)
        {
            List<UIViewLoadInfo> infos;
            if (webpDecodingMap.TryGetValue(info.assetKey, out infos)) //exist
            {
                infos.Add(info); //add to list
                return true;
            }
            else
            {
                //new
                infos = new List<UIViewLoadInfo>();
                infos.Add(info); //add to list
                webpDecodingMap.Add(info.assetKey, infos); //add map
                return false;
            }
        }

        private bool IsTextureNeedDecodeInThread(int width, int height)
        {
            // A texture goes to threaded decoding when either side is larger than the threshold; a
            // side exactly at the threshold does not count.
            return width > CommonConst.TextureDecodeInThreadSizeThreshold || height > CommonConst.TextureDecodeInThreadSizeThreshold;
        }
    }
}
