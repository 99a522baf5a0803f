/*
 * Drives the update and loading screen. OpenView runs loading.lua, loads the UI and texture
 * bundles, builds the prefab, binds its named children and parents everything under the common UI
 * layer with the prefab hidden; Init then shows it. Callers set a target with SetProcess, and
 * Update animates the slider toward it in small steps until it reaches 100%. The update, restart
 * and clear-cache dialogs share one panel and one pair of buttons, so each Show method rebinds the
 * click handlers and stores its own callback. Destroy frees the decoded textures and both bundles.
 */
using Unity3D;
using System;
using System.Collections.Generic;
using UnityEngine;
using UILib;
using UI; //must have
using UnityEngine.EventSystems;

public class UILoadPanel : MonoBehaviour
{
    private static UILoadPanel instance;
    private GameObject uiObj;

    [HideInInspector]
    private RawImage circleImg;
    [HideInInspector]
    private RawImage titleImg;
    [HideInInspector]
    private RawImage bgRImg;
    [HideInInspector]
    private Slider jinduSlid;
    [HideInInspector]
    private Text totalTxt;
    [HideInInspector]
    private Text jinduTxt;
    [HideInInspector]
    private Text tipTxt;
    [HideInInspector]
    private GameObject simpleTipsPanel;
    [HideInInspector]
    private Text simpleTipsTxt;
    [HideInInspector]
    private GameObject confirmPanel;
    [HideInInspector]
    private Text confirmTxt;
    [HideInInspector]
    private Button confirmBtn;
    [HideInInspector]
    private Button cancelBtn;

    [HideInInspector]
    public Text confirmBtnTxt;
    [HideInInspector]
    public Text cancelBtnTxt;
    [HideInInspector]
    public Text clearCacheTxt;

    private bool jinduTxtStr = true;
    private float percentage = 0.0f;
    private float processTime;
    private System.Action<bool> confirmUpdateCallback;
    private System.Action<bool> confirmRestartCallback;
    private System.Action<bool> confirmClearCacheCallback;

    private AssetBundle uiAB;
    private AssetBundle textureAB;
    private List<Texture> textures;

    private static System.Action<bool> mpl;

    private bool startLoading = false;

    /// <summary>
    /// Lazily creates a bare "UpdateLoadUI" object; OpenView must still be called before any method
    /// that uses the bound UI fields.
    /// </summary>
    public static UILoadPanel Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject obj = new GameObject("UpdateLoadUI");
                instance = obj.AddComponent<UILoadPanel>();
            }
            return instance;
        }
    }

    public bool IsProcessEnd { get; set; }

    public bool IsShowComplete { get; set; }

    /// <summary>
    /// Nothing happens until LoadView sets startLoading, and nothing happens after the bar reaches
    /// 100%, until ResetProcessbar clears IsProcessEnd.
    /// </summary>
    void Update()
    {
        if (null == uiObj || IsProcessEnd || !startLoading)
        {
            return;
        }

        // Time builds up across frames and is zeroed only when a step is taken, so the bar moves
        // at most once per 0.05 seconds.
        processTime += Time.deltaTime;

        // Big gaps close by 0.05, near gaps by 0.01, and the last one snaps to the target.
        // Example: value 0.47 and target 0.5 give 0.48, then 0.49, then a snap to 0.5. A target
        // above 1 is never animated toward.
        if (jinduSlid.value < percentage && percentage <= 1.0f && processTime > 0.05f)
        {
            if (jinduSlid.value + 0.05f < percentage)
            {
                jinduSlid.value += 0.05f;
                processTime = 0;
            }
            else if (jinduSlid.value + 0.01f < percentage)
            {
                jinduSlid.value += 0.01f;
                processTime = 0;
            }
            else
            {
                jinduSlid.value = percentage;
                processTime = 0;
            }
            // After ShowUpdateTips has cleared this flag, the percentage text stops following the
            // bar, and no member of this class sets it back.
            if(jinduTxtStr)
                jinduTxt.text = string.Format("{0:P0}", jinduSlid.value);
        }

        if (jinduSlid.value >= 1.0f)
        {
            QLog.Log("[KeyPath] Loading Process 100% Finish!");
            IsProcessEnd = true;
        }
    }

    void OnApplicationFocus(bool focusStatus)
    {
        // When focus returns after a failed update, the bar, the resource service and the version
        // check are all restarted from the beginning.
        if (focusStatus == true)
        {
            // Has Update Error
            if (Singleton<UpdateControllerEx>.Instance.IsUpdateError())
            {
                QLog.Log("[KeyPath] OnApplicationFocus reconnect");

                // Update UI to 0
                ResetProcessbar();

                // Reset
                Singleton<ResService>.Instance.Reset();

                // Update control -> check Version
                Singleton<UpdateControllerEx>.Instance.ToFirstTimeGame();
            }
        }
    }

    /// <summary>
    /// Must run before Init and the Show methods, because BindUIField fills the fields they use.
    /// </summary>
    public void OpenView()
    {
        // Load Lua
        LoadView();
        BindUIField();
        SetView();

        IsShowComplete = true;
    }

    private void LoadView()
    {
        // Read Lua File from local
        try
        {
            // The persisted copy of loading.lua is tried first; any exception falls back to the
            // copy in StreamingAssets, which may itself throw.
            string luaStr= FileHelperEx.Instance.ReadAllText("misc/loading.lua");
            LuaScriptMgr.GetInstance().DoString(luaStr);
        }
        catch (Exception)
        {
            QLog.Log("[KeyPath] Read loading.lua error, reloading from streamingassets");

            // Read Lua File from application
            string luaStr = FileHelperEx.Instance.ReadAllTextInStreamingAsset("misc/loading.lua");
            LuaScriptMgr.GetInstance().DoString(luaStr);
        }

        uiAB = UI.UIResManager.Instance.SyncLoadAB("UIPrefab/updateloading_ui/updateloading_ui");
        textureAB = UI.UIResManager.Instance.SyncLoadAB("UITexture/updateloading");

        bool titleFromPlatform = false;
        bool bgFromPlatform = false;
        Texture loadingTitle = Util.GetPlatformABTexture("/platform/" + ClientInfo.GetOsType() + "/loading_logo.unity3d", "loading_logo", ref titleFromPlatform);
        Texture loadingBg = Util.GetPlatformABTexture("/platform/" + ClientInfo.GetOsType() + "/loading_bg.unity3d", "loading_bg", ref bgFromPlatform);

        // From AssetBundle
        var prefab = uiAB.LoadAsset("updateloading_ui") as GameObject;

        // Instantiate
        uiObj = Instantiate(prefab) as GameObject;
        textures = new List<Texture>();

        TextureReference[] allTextures = uiObj.GetComponentsInChildren<TextureReference>(true);
        foreach (var textureRef in allTextures)
        {
            // These two images get platform textures below, so they skip the bundle decoding.
            if (textureRef.rawImage.name == "titleImg" || textureRef.rawImage.name == "bgRImg")
            {
                // Skip here
                continue;
            }

            Texture texture = null;
            TextAsset asset = textureAB.LoadAsset<TextAsset>(textureRef.textureName);
            // Each texture is decoded from WebP bytes in a TextAsset, and the TextAsset is then
            // unloaded. A missing asset leaves the image with no texture.
            if (asset)
            {
                texture = WebPConvert.ConvertTextureImmediately(asset.bytes, true);
                Resources.UnloadAsset(asset);
            }
            textureRef.rawImage.texture = texture;
            textures.Add(texture);
        }

        uiObj.transform.Find("titleImg").GetComponent<RawImage>().texture = loadingTitle;
        uiObj.transform.Find("bgRImg").GetComponent<RawImage>().texture = loadingBg;

        // A platform texture joins the destroy list only when the helper reports that it came from
        // the platform bundle.
        if(titleFromPlatform)
            textures.Add(loadingTitle as Texture);

        if (bgFromPlatform)
            textures.Add(loadingBg as Texture);

        DynamicFontReference[] fonts = uiObj.GetComponentsInChildren<DynamicFontReference>(true);
        foreach (var f in fonts)
        {
            Font font = UIResManager.Instance.GetDynamicsFont(f.fontName);
            f.text.font = font;
        }

        // Enables the slider animation in Update.
        startLoading = true;
    }

    /// <summary>
    /// Finds children by exact name in the prefab; a missing child throws here.
    /// </summary>
    private void BindUIField()
    {
        circleImg = uiObj.transform.Find("circleImg").GetComponent<RawImage>();
        titleImg = uiObj.transform.Find("titleImg").GetComponent<RawImage>();
        bgRImg = uiObj.transform.Find("bgRImg").GetComponent<RawImage>();
        jinduSlid = uiObj.transform.Find("jinduSlid").GetComponent<Slider>();
        totalTxt = uiObj.transform.Find("totalTxt").GetComponent<Text>();
        jinduTxt = uiObj.transform.Find("jinduTxt").GetComponent<Text>();
        tipTxt = uiObj.transform.Find("tipTxt").GetComponent<Text>();
        simpleTipsPanel = uiObj.transform.Find("simpleTipsPanel").gameObject;
        simpleTipsTxt = simpleTipsPanel.transform.Find("simpleTipsTxt").GetComponent<Text>();
        confirmPanel = uiObj.transform.Find("confirmPanel").gameObject;
        confirmTxt = confirmPanel.transform.Find("confirmTxt").GetComponent<Text>();
        confirmBtn = confirmPanel.transform.Find("confirmBtn").GetComponent<Button>();
        cancelBtn = confirmPanel.transform.Find("cancelBtn").GetComponent<Button>();
        confirmBtnTxt = confirmBtn.transform.Find("Text").GetComponent<Text>();
        cancelBtnTxt = cancelBtn.transform.Find("Text").GetComponent<Text>();
        clearCacheTxt = uiObj.transform.Find("clearCacheTxt").GetComponent<Text>();
    }

    private void SetView()
    {
        GameObject uiRoot = UIManager.Instance.GetUILayerParentNode(ULayerType.CommonLayer);
        // Adding a RectTransform replaces this object's plain Transform, so it can be anchored to
        // fill the screen under the common layer.
        gameObject.transform.SetParent(uiRoot.transform, false);
        // Set fullscreen
        UIRtfUtil.SetFullScreenAnchors(gameObject.AddComponent<RectTransform>());

        uiObj.transform.SetParent(gameObject.transform, false);

        // The prefab stays hidden until Init.
        uiObj.SetActive(false);

        // One key clear cache
        InitOneKeyClearCache();
    }

    private void InitOneKeyClearCache()
    {
        clearCacheTxt.gameObject.SetActive(true);

        string strFormat = "一键清理";
        // Here and below, the Chinese literal is a default that the LoadingModule Lua table
        // overrides when it has the key.
        ReadLoadingModuleString("one_key_clear_cache", ref strFormat);

        clearCacheTxt.text = strFormat;

        ClickListener.Get(clearCacheTxt).onClick = (go) =>
        {
            QLog.Log("[KeyPath]UpdateFinish request for comfirm clear cache");

            // Conflict with Default Pop Panel
            xClientProxy.Pause();
            ShowConfirmClearCacheButton(true, (isClearCache) =>
            {
                xClientProxy.Resume();

                QLog.Log("[KeyPath]UILoadPanel confirm clear cache result {0}", isClearCache);

                if (isClearCache)
                {
                    OneKeyClearCache();
                }

            });
        };
    }

    /// <summary>
    /// Shows the prefab, starts the loading music and the native progress indicator, and fills the
    /// tip and total-progress labels.
    /// </summary>
    public void Init()
    {
        uiObj.SetActive(true);
        soundManager.GetInstance().PlayBGMusic("scene/loading_music", true);
        ShowLoadCircle(true);

        bool debugMode = false;
        ClientInfo.ReadConfigBool("EngineModule.update_debug_mode", ref debugMode);

        string strFormat = "更新中...";
        ReadLoadingModuleString("loading_tips_defalut", ref strFormat);
        tipTxt.text = string.Format("{0}", strFormat);

        string strTotal = "总进度";
        ReadLoadingModuleString("loading_CURRENT_LOAING_PROCCESS", ref strTotal);
        totalTxt.text = string.Format("{0}", strTotal);
    }

    public void ShowLoadCircle(bool isShow)
    {
        if (isShow)
        {
            Unity3DHelper.showProgress("Loading...");
        }
        else
        {
            Unity3DHelper.closeProgress();
        }
    }

    /// <summary>
    /// Destroying this object also destroys uiObj, which SetView made a child. Both bundles are
    /// unloaded, together with their loaded assets, only when both are non-null.
    /// </summary>
    public void Destroy()
    {
        if (gameObject)
        {
            DestroyImmediate(gameObject);
        }

        if (null != textures)
        {
            foreach (Texture texture in textures)
            {
                DestroyImmediate(texture);
            }
            textures = null;
        }

        if (uiAB && textureAB)
        {
            uiAB.Unload(true);
            textureAB.Unload(true);
        }

        uiAB = null;
        textureAB = null;
    }

    /// <summary>
    /// Static so it can be called without the panel; the app is restarted right after the cache is
    /// cleared.
    /// </summary>
    public static void OneKeyClearCache()
    {
        // Clear cache
        Unity3DHelper.ClearCache();

        // Restart
        Unity3DHelper.RestartApp();
    }

    private void ForceUpdate()
    {
        Application.OpenURL(ClientInfo.forceUpdateUrl);
    }

    private void ContinueUpdate(bool isUpdate)
    {
        confirmUpdateCallback(isUpdate);
    }

    private void ContinueRestart(bool isUpdate)
    {
        confirmRestartCallback(isUpdate);
    }

    private void ContinueClearCache(bool isUpdate)
    {
        confirmClearCacheCallback(isUpdate);
    }

    public void ShowTips(string tips)
    {
        if (null != tipTxt)
        {
            tipTxt.text = string.Format("{0}", tips);
        }
    }

    /// <summary>
    /// Replaces the percentage text for good, because it clears jinduTxtStr.
    /// </summary>
    public void ShowUpdateTips(string tips)
    {
        if (null != jinduTxt)
        {
            jinduTxtStr = false;
            jinduTxt.text = string.Format("{0}", tips);
        }
    }

    /// <summary>
    /// The slider starts from 0.01 rather than 0, and IsProcessEnd is cleared so Update animates
    /// again.
    /// </summary>
    public void ResetProcessbar()
    {
        if (null != jinduSlid)
        {
            jinduSlid.value = 0.01f;
            percentage = 0.0f;

            QLog.Log("[KeyPath]ResetProcessbar reset process bar to 0%");

            IsProcessEnd = false;
        }
        if (null != totalTxt)
        {
            string strFormat = "总进度";
            ReadLoadingModuleString("loading_CURRENT_LOAING_PROCCESS", ref strFormat);
            // A string argument ignores the P0 specifier, so the label simply shows the localized
            // text.
            totalTxt.text = string.Format("{0:P0}", strFormat);
        }
    }

    /// <summary>
    /// Sets the bar at once with no animation; percentage is left unchanged, so Update may move the
    /// bar back toward the last target.
    /// </summary>
    public void SetProcessValue(float value)
    {
        if (null != jinduSlid)
        {
            jinduSlid.value = value;
            jinduTxt.text = string.Format("{0:P0}", jinduSlid.value);
        }
    }

    /// <summary>
    /// Only records the target for Update, and is ignored until BindUIField has run.
    /// </summary>
    public void SetProcess(float percent)
    {
        if (null != jinduSlid)
        {
            percentage = percent;
        }
    }

    /// <summary>
    /// If the Lua lookup or ToString throws, str keeps the default the caller passed in.
    /// </summary>
    public void ReadLoadingModuleString(string key, ref string str)
    {
        try
        {
            str = LuaScriptMgr.Instance.GetLuaTable("LoadingModule")[key].ToString();
        }
        catch (Exception e)
        {
            QLog.Log("Read Config Error {0}", e);
        }
    }

    public void ShowSimpleTipsPanel(string text)
    {
        simpleTipsTxt.text = text;
    }

    public void CloseSimpletipsPanel()
    {
        simpleTipsPanel.SetActive(false);
    }

    /// <summary>
    /// Uses ClientInfo's string reader, and the title defaults to empty. The native alert receives
    /// the force-update URL.
    /// </summary>
    public void popUpdateAlertView(bool isForce)
    {
        string title = string.Empty;
        ClientInfo.ReadLoadingModuleString("update_title", ref title);

        string sure = "确定";
        ClientInfo.ReadLoadingModuleString("confirm", ref sure);

        string cancel = "取消";
        ClientInfo.ReadLoadingModuleString("cancel", ref cancel);

        string content = string.Empty;
        if (isForce)
        {
            content = "当前客户端版本过低，请先更新客户端";
            ClientInfo.ReadLoadingModuleString("force_update", ref content);
        }
        else
        {
            content = "发现客户端最新版本，游戏更流畅，更新到最新客户端版本";
            ClientInfo.ReadLoadingModuleString("remind_update", ref content);
        }

        Unity3DHelper.popUpdateAlertView(title, content, sure, cancel, ClientInfo.forceUpdateUrl);
    }

    /// <summary>
    /// Hides both buttons and shows a fixed Editor message; isShow only toggles the panel.
    /// </summary>
    private void ShowForceUpdateButton(bool isShow, bool isForce)
    {
        // Show Confirm Panel Button
        confirmPanel.SetActive(isShow);
        confirmBtn.gameObject.SetActive(false);
        cancelBtn.gameObject.SetActive(false);

        string str = "Editor用户请更新StreamingAssets";
        confirmTxt.text = str;
    }

    /// <summary>
    /// Only the cancel button's visibility is set here; the confirm button keeps the active state
    /// and position left by earlier calls.
    /// </summary>
    public void ShowConfirmUpdateButton(bool isShow, int size, System.Action<bool> callback)
    {
        // Show Confirm Panel Button
        confirmPanel.SetActive(isShow);
        cancelBtn.gameObject.SetActive(isShow);

        // Set Callback
        confirmUpdateCallback = callback;

        // Plain assignment replaces the handler from whichever dialog used these buttons last.
        // Each handler hides the panel before it invokes the callback.
        ButtonListener.Get(confirmBtn).onClick = (go) =>
        {
            confirmPanel.gameObject.SetActive(false);

            //　Update
            ContinueUpdate(true);
        };

        ButtonListener.Get(cancelBtn).onClick = (go) =>
        {
            confirmPanel.gameObject.SetActive(false);

            // Cancel Update
            ContinueUpdate(false);
        };

        string strFormat = "确 定";
        ReadLoadingModuleString("confirm_update", ref strFormat);
        confirmBtnTxt.text = strFormat;

        strFormat = "取 消";
        ReadLoadingModuleString("cancel_update", ref strFormat);
        cancelBtnTxt.text = strFormat;

        string strFormat1 = "你当前未使用Wifi，是否使用手机流量下载资源? (约";
        ReadLoadingModuleString("tips_update_content1", ref strFormat1);
        string strFormat2 = "MB)";
        ReadLoadingModuleString("tips_update_content2", ref strFormat2);
        // Converts bytes to megabytes with two decimals; for example, 5242880 bytes shows as 5.00.
        confirmTxt.text = string.Format("{0}{1:N2}{2}", strFormat1, size / (1024f * 1024f), strFormat2);
    }

    public void ShowConfirmRestartButton(bool isShow, System.Action<bool> callback)
    {
        // Show Confirm Panel Button
        confirmPanel.SetActive(isShow);
        cancelBtn.gameObject.SetActive(false);

        // Resize to avoid cancel button
        confirmBtn.transform.localPosition = new Vector3(0, -80, 0);

        // Set Callback
        confirmRestartCallback = callback;

        ButtonListener.Get(confirmBtn).onClick = (go) =>
        {
            confirmPanel.gameObject.SetActive(false);

            //　Restart
            ContinueRestart(true);
        };

        string strFormat = "确 定";
        ReadLoadingModuleString("confirm_update", ref strFormat);
        confirmBtnTxt.text = strFormat;

        string strFormat3 = "游戏已更新，请重启游戏体验最新功能";
        ReadLoadingModuleString("tips_restart", ref strFormat3);
        confirmTxt.text = strFormat3;
    }

    public void ShowConfirmClearCacheButton(bool isShow, System.Action<bool> callback)
    {
        // Show Confirm Panel Button
        confirmPanel.SetActive(isShow);
        cancelBtn.gameObject.SetActive(isShow);

        // Set Callback
        confirmClearCacheCallback = callback;

        // Hides the panel, then reports true to the stored clear-cache callback; the cancel
        // handler below reports false.
        ButtonListener.Get(confirmBtn).onClick = (go) =>
        {
            confirmPanel.gameObject.SetActive(false);
            ContinueClearCache(true);
        };

        ButtonListener.Get(cancelBtn).onClick = (go) =>
        {
            confirmPanel.gameObject.SetActive(false);
            ContinueClearCache(false);
        };

        string strFormat = "确 定";
        ReadLoadingModuleString("confirm_update", ref strFormat);
        confirmBtnTxt.text = strFormat;

        strFormat = "取 消";
        ReadLoadingModuleString("cancel_update", ref strFormat);
        cancelBtnTxt.text = strFormat;

        string strFormat3 = "在游戏启动至登录过程中出现异常时，可一键恢复客户端（请谨慎使用）。大侠是否确认一键恢复？";
        ReadLoadingModuleString("tips_clear_cache", ref strFormat3);
        confirmTxt.text = strFormat3;
    }
}
