/*
 * Drives one Lua-described UI page from asset loading to close. LoadUIViewPrefab asks UIResManager
 * for the page prefab, and each loaded asset comes back through UIViewLoadInfo.OnGetUIRes into
 * OnGetUIRes. The prefab arrival instantiates the page and starts the sprite, texture and font
 * loads it references. Those arrivals are counted until the page is reported ready to UIManager
 * and its Graphic list is cached for OnVisible/OnInvisible. Sub UIs keep their own per-instance
 * counters in subUiLoadMap, and CloseUI releases every asset key recorded along the way.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using UILib;

namespace UI
{
    public class UIView
    {
        /// <summary>
        /// Page state is mirrored from and back into the Lua table; the load flags and counters
        /// below track the asynchronous load until UIManager.OnLoadedUI is called.
        /// </summary>
        public bool isRootUI = false;
        public string assetPath = null;
        public LuaTable luaData = null;
        public bool isStaticUI;
        public bool isNeedCache;
        public GameObject gameObject = null;
        public UIViewer uiViewer = null;
        public Canvas uiCanvas = null;
        public GraphicRaycaster graphicRaycaster = null;
        public int uiLayer = 99;
        public bool isLoading = false;
        public bool isUIViewPrefabReady = false;
        public bool isInitAssetsReady = false;
        public int initAssetsCount = 0;
        public int initAssetsCompleteCount = 0;
        public Dictionary<int, SubUiLoadInfo> subUiLoadMap = new Dictionary<int, SubUiLoadInfo>();
        /// <summary>
        /// Keys of every asset delivered to this view, released together in CloseUI; set to null by
        /// Dispose, which OnGetUIRes treats as "already closed".
        /// </summary>
        List<string> refAssetKeys = new List<string>();

        /// <summary>
        /// Every Graphic under the page, inactive ones included, cached once the init assets are
        /// ready; OnVisible and OnInvisible need it set.
        /// </summary>
        Graphic[] allGraphic;

        /// <summary>
        /// The Lua table must contain isRootUI, isStaticUI, assetPath and isNeedCache; a missing
        /// key fails on ToString, and the flags go through bool.Parse, which accepts only "true" or
        /// "false" in any letter case.
        /// </summary>
        public UIView(LuaTable luaData)
        {
            this.luaData = luaData;
            this.isRootUI = bool.Parse(this.luaData["isRootUI"].ToString());
            this.isStaticUI = bool.Parse(this.luaData["isStaticUI"].ToString());
            this.assetPath = this.luaData["assetPath"].ToString();
            this.isNeedCache = bool.Parse(this.luaData["isNeedCache"].ToString());
            this.gameObject = luaData["gameObject"] as GameObject;
        }

        void Dispose()
        {
            refAssetKeys = null;
            allGraphic = null;
            luaData.Dispose();
            luaData = null;
            gameObject = null;
            uiViewer = null;
        }
        
        public void InitLuaView(GameObject uiGo)
        {
            this.gameObject = uiGo;
            // Keeps the page alive across scene loads, so only CloseUI destroys it.
            Object.DontDestroyOnLoad(this.gameObject);
            this.uiViewer = this.gameObject.GetComponent<UIViewer>();
            // Writes the view, the instance and its RectTransform back into the Lua table so Lua
            // code can reach them after instantiation.
            this.luaData["uiView"] = this;
            this.luaData["gameObject"] = this.gameObject;
            this.luaData["rectTransform"] = this.gameObject.transform as RectTransform;
        }

        public void InitRootUI(int uiLayer, Canvas canvas, GraphicRaycaster raycaster)
        {
            this.uiLayer = uiLayer;
            this.uiCanvas = canvas;
            this.graphicRaycaster = raycaster;
        }

        /// <summary>
        /// Requires InitRootUI and a finished load. It re-enables the canvas and raycaster, then
        /// takes graphics with raycastTarget off out of the GraphicRegistry for this canvas so
        /// raycasts skip them.
        /// </summary>
        public void OnVisible()
        {
            this.uiCanvas.enabled = true;
            this.graphicRaycaster.enabled = true;
            for (int i = 0; i < allGraphic.Length; i++)
            {
                if (!allGraphic[i].raycastTarget)
                {
                    GraphicRegistry.UnregisterGraphicForCanvas(this.uiCanvas, allGraphic[i]);
                }
            }
        }

        /// <summary>
        /// Hides the canvas and disables raycasting, then unregisters every cached graphic from
        /// this canvas's registry, not only non-raycast ones.
        /// </summary>
        public void OnInvisible()
        {
            this.uiCanvas.enabled = false;
            this.graphicRaycaster.enabled = false;
            for (int i = 0; i < allGraphic.Length; i++)
            {
                GraphicRegistry.UnregisterGraphicForCanvas(this.uiCanvas, allGraphic[i]);
            }
        }

        /// <summary>
        /// Order matters: the instance is destroyed and its asset keys released before Dispose
        /// nulls refAssetKeys, after which late asset arrivals are handed straight back in
        /// OnGetUIRes.
        /// </summary>
        public void CloseUI()
        {
            Object.Destroy(gameObject);
            UIResManager.Instance.UnloadUIViewAsset(refAssetKeys);
            this.Dispose();
        }

        public LuaTable GetAutoBindFieldsLuaTable()
        {
            return this.luaData["autoBindFields"] as LuaTable;
        }

        #region 调用lua层方法
        public void CallLuaFunc_OnLoadedUI()
        {
            this.CallLuaFunc("_OnLoadedUI");
        }

        public void CallLuaFunc_OnLateFrameEvent()
        {
            this.CallLuaFunc("_OnLateFrameEvent");
        }

        /// <summary>
        /// Looks the name up in the Lua table; a missing entry or a non-function value makes the
        /// call a silent no-op.
        /// </summary>
        private void CallLuaFunc(string funcName, params object[] args)
        {
            LuaFunction cb = null;
            object func = this.luaData[funcName];
            if(func is LuaFunction)
            {
                cb = (LuaFunction)func;
            }

            if (cb == null)
            {
                return;
            }

            cb.Call(args);
        }

        #endregion

        #region 页面管理
        public void LoadUIViewPrefab()
        {
            // Stays true until OnLoadedUIViewAssetsReference runs after the last counted init
            // asset.
            isLoading = true;
            UIResManager.Instance.LoadUIViewPrefab(this, this.assetPath);
        }
        #endregion

        #region 方法通知
        public void LoadUIPrefabCB(string uiPrefab, LuaFunction onCallback)
        {
            // Without a callback nothing is requested, so the UIPrefab branch of SetUIFieldAsset
            // can call its action without a null check.
            if (onCallback == null)
            {
                return;
            }

            UIResManager.Instance.LoadUIPrefab(this, uiPrefab, onCallback);
        }

        /// <summary>
        /// The optional go tags the request with the sub UI it belongs to, so the arrival can be
        /// matched in subUiLoadMap.
        /// </summary>
        public void SetSprite(UILib.Image image, string atlas, string sprite, GameObject go = null)
        {
            UIResManager.Instance.SetImageSprite(this, image, atlas, sprite, null, go);
        }

        public void SetSpriteCB(UILib.Image image, string atlas, string sprite, LuaFunction onCallback)
        {
            UIResManager.Instance.SetImageSprite(this, image, atlas, sprite, onCallback);
        }

        public void SetTexture(UILib.RawImage rawImage, string dir, string texture, GameObject go = null)
        {
            UIResManager.Instance.SetRawImageTexture(this, rawImage, dir, texture, null, go);
        }

        public void SetTextureCB(UILib.RawImage rawImage, string dir, string texture, LuaFunction onCallback)
        {
            UIResManager.Instance.SetRawImageTexture(this, rawImage, dir, texture, onCallback);
        }

        public void SetStaticFont(UILib.Text text, string font, GameObject go = null)
        {
            UIResManager.Instance.SetTextStaticFont(this, text, font, null, go);
        }

        public void SetStaticFontCB(UILib.Text text, string font, LuaFunction onCallback)
        {
            //避免再次设置一样的字体
            Font srcFont = text.font;
            // If the text already uses a font of that name, nothing is loaded and the callback
            // runs at once with the text.
            if (srcFont && srcFont.name == font)
            {
                if (onCallback != null)
                {
                    onCallback.Call(text);
                }
                return;
            }
            UIResManager.Instance.SetTextStaticFont(this, text, font, onCallback);
        }

        public void SetDynamicsFont(UILib.Text text, string font)
        {
            UIResManager.Instance.SetTextDynamicsFont(text, font, null);
        }

        public void SetDynamicsFontCB(UILib.Text text, string font, LuaFunction onCallback)
        {
            //避免再次设置一样的字体
            Font srcFont = text.font;
            if (srcFont && srcFont.name == font)
            {
                if (onCallback != null)
                {
                    onCallback.Call(text);
                }
                return;
            }

            UIResManager.Instance.SetTextDynamicsFont(text, font, onCallback);
        }

        /// <summary>
        /// The callback fires once every sprite, texture and static font under subUI has arrived;
        /// dynamic fonts are loaded but not counted. With zero counted assets it runs and is
        /// disposed immediately. The map is keyed by instance ID, so registering the same subUI
        /// again while it is pending makes Dictionary.Add throw.
        /// </summary>
        public void LoadSubUIInitAssets(GameObject subUI, LuaFunction onCallback = null)
        {
            SpriteReference[] sprites = subUI.GetComponentsInChildren<SpriteReference>(true);
            TextureReference[] textures = subUI.GetComponentsInChildren<TextureReference>(true);
            StaticFontReference[] sfonts = subUI.GetComponentsInChildren<StaticFontReference>(true);
            DynamicFontReference[] dfonts = subUI.GetComponentsInChildren<DynamicFontReference>(true);
            if (onCallback != null)
            {
                int totalCount = sprites.Length + textures.Length + sfonts.Length;
                if (totalCount == 0)
                {
                    onCallback.Call();
                    onCallback.Dispose();
                }
                else
                {
                    SubUiLoadInfo loadInfo = new SubUiLoadInfo(totalCount, onCallback);
                    this.subUiLoadMap.Add(subUI.GetInstanceID(), loadInfo);
                }
            }
            foreach (var sprite in sprites)
            {
                this.SetSprite(sprite.image, sprite.atlasName, sprite.spriteName, subUI);
            }
            foreach (var texture in textures)
            {
                this.SetTexture(texture.rawImage, texture.dirName, texture.textureName, subUI);
            }
            foreach (var sfont in sfonts)
            {
                this.SetStaticFont(sfont.text, sfont.fontName, subUI);
            }
            foreach (var dfont in dfonts)
            {
                this.SetDynamicsFont(dfont.text, dfont.fontName);
            }
        }
        #endregion

        #region 资源加载回调
        /// <summary>
        /// Runs right after the prefab instance exists. The expected count covers sprites, textures
        /// and static fonts; for example 2 sprites, 1 texture and 0 static fonts give 3, and the
        /// third arrival finishes the load. Dynamic fonts are requested but left out of the count.
        /// </summary>
        void LoadInitAssets()
        {
            SpriteReference[] sprites = this.gameObject.GetComponentsInChildren<SpriteReference>(true);
            TextureReference[] textures = this.gameObject.GetComponentsInChildren<TextureReference>(true);
            StaticFontReference[] sfonts = this.gameObject.GetComponentsInChildren<StaticFontReference>(true);
            DynamicFontReference[] dfonts = this.gameObject.GetComponentsInChildren<DynamicFontReference>(true);
            this.initAssetsCount = sprites.Length + textures.Length + sfonts.Length;
            foreach (var sprite in sprites)
            {
                this.SetSprite(sprite.image, sprite.atlasName, sprite.spriteName);
            }
            foreach (var texture in textures)
            {
                this.SetTexture(texture.rawImage, texture.dirName, texture.textureName);
            }
            foreach (var sfont in sfonts)
            {
                this.SetStaticFont(sfont.text, sfont.fontName);
            }
            foreach (var dfont in dfonts)
            {
                this.SetDynamicsFont(dfont.text, dfont.fontName);
            }

            // With nothing to wait for, no arrival would ever reach the count, so readiness is
            // signalled here directly.
            if (this.initAssetsCount == 0)
            {
                OnLoadedUIViewAssetsReference();
            }
        }

        void OnLoadedUIViewAssetsReference()
        {
            // A view closed mid-load has no gameObject, so a late completion doesn't report it to
            // UIManager.
            if (this.gameObject == null)
            {
                return;
            }

            this.isInitAssetsReady = true;
            this.isLoading = false;
            // Cached only after loading, when the tree's graphics are in place.
            this.allGraphic = this.gameObject.GetComponentsInChildren<Graphic>(true);
            UIManager.Instance.OnLoadedUI(this);
        }

        public void OnGetUIRes(UIViewLoadInfo uiResInfo)
        {
            // A view closed while loading has no key list: give the reference back at once.
            if (refAssetKeys == null) { UIResManager.Instance.RemoveAssetReference(uiResInfo.assetKey); return; }
            // Counting happens before SetUIFieldAsset, so the prefab's own arrival isn't counted:
            // isUIViewPrefabReady is still false at that point.
            refAssetKeys.Add(uiResInfo.assetKey);
            AddInitAssetsCompleteCount();
            SetUIFieldAsset(uiResInfo);
            AddSubInitAssetsCompleteCount(uiResInfo.go);
        }

        void AddInitAssetsCompleteCount()
        {
            // Counts only between the prefab becoming ready and the init set completing; assets
            // requested from Lua after the page is ready don't touch the counter.
            if (this.isUIViewPrefabReady && !this.isInitAssetsReady)
            {
                this.initAssetsCompleteCount++;
                if (this.initAssetsCompleteCount == this.initAssetsCount)
                {
                    OnLoadedUIViewAssetsReference();
                }
            }
        }

        /// <summary>
        /// Arrivals whose GameObject isn't registered in subUiLoadMap are ignored here. For
        /// registered ones, initAssetsCount counts arrivals up to the total kept in
        /// initAssetsCompleteCount; the entry is removed once they match, so the callback fires
        /// once.
        /// </summary>
        void AddSubInitAssetsCompleteCount(GameObject go)
        {
            if (go == null)
            {
                return;
            }
            SubUiLoadInfo info;
            if (this.subUiLoadMap.TryGetValue(go.GetInstanceID(), out info))
            {
                info.initAssetsCount++;
                if (info.initAssetsCount == info.initAssetsCompleteCount)
                {
                    if (info.onCallback != null)
                    {
                        info.onCallback.Call();
                        info.onCallback.Dispose();
                    }
                    this.subUiLoadMap.Remove(go.GetInstanceID());
                }
            }
        }

        void SetUIFieldAsset(UIViewLoadInfo uiResInfo)
        {
            switch (uiResInfo.resType)
            {
                // Marks the prefab ready before LoadInitAssets so later arrivals are counted, then
                // instantiates the loaded asset and binds the instance to Lua.
                case UIViewResType.UIViewPrefab:
                    {
                        this.isUIViewPrefabReady = true;
                        GameObject go = uiResInfo.asset as GameObject;
                        InitLuaView(GameObject.Instantiate(go));
                        LoadInitAssets();
                        break;
                    }
                case UIViewResType.UIPrefab:
                    {
                        GameObject go = uiResInfo.asset as GameObject;
                        // Hands the loaded prefab asset itself to Lua, not an instance; the
                        // callback is disposed and cleared so it can't run twice.
                        uiResInfo.action.Call(go);
                        uiResInfo.action.Dispose();
                        uiResInfo.action = null;
                        break;
                    }
                case UIViewResType.UIAtlas:
                    {
                        // If the target image is null, neither the sprite nor the callback is
                        // applied, though the arrival was already counted.
                        if (uiResInfo.image == null)
                        {
                            break;
                        }
                        UIAtlasHolder holder = uiResInfo.asset as UIAtlasHolder;
                        // The sprite is picked by assetName out of the loaded atlas holder.
                        Sprite sprite = holder.GetSprite(uiResInfo.assetName);
                        UIComUtil.SetImage(uiResInfo.image, sprite);
                        if (uiResInfo.action == null)
                        {
                            break;
                        }
                        uiResInfo.action.Call(uiResInfo.image);
                        uiResInfo.action.Dispose();
                        uiResInfo.action = null;
                        break;
                    }
                case UIViewResType.Texture:
                    {
                        if (uiResInfo.rawImage == null)
                        {
                            break;
                        }
                        Texture tex = uiResInfo.asset as Texture;
                        UIComUtil.SetRawImage(uiResInfo.rawImage, tex);
                        if (uiResInfo.action == null)
                        {
                            break;
                        }
                        uiResInfo.action.Call(uiResInfo.rawImage);
                        uiResInfo.action.Dispose();
                        uiResInfo.action = null;
                        break;
                    }
                case UIViewResType.StaticFont:
                    {
                        if (uiResInfo.text == null)
                        {
                            break;
                        }
                        Font font = uiResInfo.asset as Font;
                        uiResInfo.text.font = font;
                        if (uiResInfo.action == null)
                        {
                            break;
                        }
                        uiResInfo.action.Call(uiResInfo.text);
                        uiResInfo.action.Dispose();
                        uiResInfo.action = null;
                        break;
                    }
                default:
                    break;
            }
        }
        #endregion

        //类中类
        [DoNotToLua]
        public class SubUiLoadInfo
        {
            /// <summary>
            /// Starts at 0 and counts arrivals for this sub UI.
            /// </summary>
            public int initAssetsCount;
            /// <summary>
            /// Holds the total to wait for, fixed by the constructor's totalCount.
            /// </summary>
            public int initAssetsCompleteCount;
            public LuaFunction onCallback;
            public SubUiLoadInfo(int totalCount, LuaFunction func)
            {
                this.initAssetsCount = 0;
                this.initAssetsCompleteCount = totalCount;
                this.onCallback = func;
            }
        }

    }

    /// <summary>
    /// UIView资源加载回调信息
    /// </summary>
    public class UIViewLoadInfo
    {
        public UIView uiView;
        public UIViewResType resType;
        //唯一标识
        public string assetKey;
        public string abPath;
        public string abName;
        public string assetName;
        public LuaFunction action = null;
        public Object asset = null;
        public UILib.Image image = null;
        public UILib.RawImage rawImage = null;
        public UILib.Text text = null;
        /// <summary>
        /// Set to the owning sub UI, it routes the arrival to that sub UI's counter.
        /// </summary>
        public GameObject go = null;

        public UIViewLoadInfo()
        {

        }

        /// <summary>
        /// Stores the loaded asset before forwarding, since every branch of the view's handling
        /// reads it from this object.
        /// </summary>
        public void OnGetUIRes(Object asset)
        {
            this.asset = asset;
            this.uiView.OnGetUIRes(this);
        }
    }
}
