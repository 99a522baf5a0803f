using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;


public class GameUIManager : MonoBehaviour
{
    private static GameUIManager mInst;
    public static GameUIManager instance { get { return mInst; } }

    public GameObject uiRoot;
    public GameObject uiRoot3D;
    public GameObject uiCamera;
    public Transform uiTemplate;
    [DoNotToLua]
    public UIRoot uiRootComponent;
    public GameObject uiCamera3D;
    GameObject uiPoolRoot;
    public string asserUrl = string.Empty;
    public Camera camera;
    public Camera camera3D;
    private UICamera mUICamera;
    private UICamera mUICamera3D;
    private bool isOpenUiRoot3D = false;

    private int mContentKey = 0;
    bool mCreatingUIPool = false;

    private static bool iStreaming = true;

    [DoNotToLua]
    public class StaticWindow
    {
        public GameUIPanelBase PanelBase;
        public LuaTable LuaTable;
       
        public float TimeOut;
        public bool LayoutReady;
        public bool PanelResourceReady;
        public string LayoutName = string.Empty;
        public int PanelIndex = -1;
        public bool Active = true;

        public int WindowGroup = -1;
        public float ShowTime = -1;

        public GameObject OBJ;

        public bool Loading = true;
        public bool ResourceInit;
        UIExFrameASprite[] sprites;
        UITexture[] textures;
        public bool AllResourceReady()
        {
             
            if (!LayoutReady || !PanelResourceReady)
                return false;
            return true;
        }

        void InitWindowResource()
        {
            if (OBJ == null)
                return;
            ResourceInit = true;
            if (!Active)
            {
                instance.ShowWindowPanel(PanelBase, false);
                return;
            }
            Util.Iflog(Util.debugUILog, "[key:Show Window] [{0,-30}][{1,-30}]time:{2:#0.000}", "InitWindowResource :", LayoutName, Time.realtimeSinceStartup);

            TweenAlpha.Begin(OBJ, 0, 1);

            if (sprites!=null)
            for(int i =0,max = sprites.Length;i<max;i++)
            {
                UIExFrameASprite s = sprites[i];
                if (s != null && s.atlas == null)
                {
                    s.InitAtlas();
                    s.CreatePanel();
                }
            }

            if (textures != null)
                for (int i = 0, max = textures.Length; i < max; i++)
                {
                    UITexture s = textures[i];
                    if (s != null && s.mainTexture == null)
                    {
                        s.GetTexture();
                        s.CreatePanel();
                    }
                }

            PanelBase.OnDisplay();

            Util.Iflog(Util.debugUILog, "[key:Show Window] [{0,-30}][{1,-30}]time:{2:#0.000}", "InitWindowResource End:", LayoutName, Time.realtimeSinceStartup);
        }

        public void AllResourceReadyCallback()
        {
            bool isReady = true;
            if (AllResourceReady())
            {
                if (mWindowGroupShowList.ContainsKey(WindowGroup))
                    for (int i = 0, max = mWindowGroupShowList[WindowGroup].Count; i < max; i++)
                    {
                        StaticWindow window = mWindowGroupShowList[WindowGroup][i];
                        if (window != null)
                        {
                            if (!window.AllResourceReady())
                            {
                                isReady = false;
                                break;
                            }
                        }
                    }
            }
            else
                return;
            if (!isReady)
            {
                return;
            }
            if (mWindowGroupShowList.ContainsKey(WindowGroup))
                for (int i = 0, max = mWindowGroupShowList[WindowGroup].Count; i < max; i++)
                {
                    StaticWindow window = mWindowGroupShowList[WindowGroup][i];
                    if (window != null)
                    {
                        window.InitWindowResource();
                    }
                }
            mWindowGroupShowList.Remove(WindowGroup);
        }

        public void PanelResourceReadyCallback()
        {
            PanelResourceReady = true;
            AllResourceReadyCallback();
        }

        public void LayoutReadyCallback()
        {
#if UNITY_IPHONE
            TweenAlpha.Begin(OBJ, 0, 0);
#else
            TweenAlpha.Begin(OBJ, 0, 0);
#endif

            LayoutReady = true;
            sprites = OBJ.GetComponentsInChildren<UIExFrameASprite>();
            for (int i = 0, max = sprites.Length; i < max; i++)
            {
                UIExFrameASprite temp = sprites[i];
                if (temp != null)
                {
                    temp.dirty = false;
                }
            }
            textures = OBJ.GetComponentsInChildren<UITexture>();
            for (int i = 0, max = textures.Length; i < max; i++)
            {
                UITexture temp = textures[i];
                if (temp != null)
                {
                    temp.dirty = false;
                }
            }
            AllResourceReadyCallback();
        }

        public static bool operator ==(StaticWindow lhs, StaticWindow rhs)
        {
            if (((object)lhs) != null && ((object)rhs) != null)
                return lhs.LayoutName == rhs.LayoutName && lhs.PanelIndex == rhs.PanelIndex;
            if (((object)lhs) == null && ((object)rhs) == null)
                return true;
            return false;
        }

        public static bool operator !=(StaticWindow lhs, StaticWindow rhs)
        {
            if (((object)lhs) != null && ((object)rhs) != null)
                return lhs.LayoutName != rhs.LayoutName || lhs.PanelIndex != rhs.PanelIndex;
            if (((object)lhs) == null && ((object)rhs) == null)
                return false;
            return true;
        }

        public void Clear()
        {

            if (LuaTable != null)
            {
                LuaTable.Dispose();
                LuaTable = null;
            }
            LayoutName = string.Empty;
            PanelBase = null;

        }
    }
    private Dictionary<int, StaticWindow> mUIStaticWindows = new Dictionary<int, StaticWindow>();

    //弹出的界面
    private Dictionary<int, StaticWindow> mLoadingWindow = new Dictionary<int, StaticWindow>();
    //同时显示的界面列表
    static private Dictionary<int, List<StaticWindow>> mWindowGroupShowList = new Dictionary<int, List<StaticWindow>>();
    public static float ShowWindowSameTimeLimit = 0.05f;
    int WindowGroupKey = 0;

    //生成的元素
    private Dictionary<int, List<UIExFrameASprite>> mCreateContentList = new Dictionary<int, List<UIExFrameASprite>>();

    //临时队列
    private List<UIExFrameASprite> mTempSpriteList = new List<UIExFrameASprite>();

    //可回收的按钮池
    private List<ExUIButton> mUIButtonPool = new List<ExUIButton>();

    //可回收的sprite池
    private List<UIExFrameASprite> mSpritePool = new List<UIExFrameASprite>();
    
    //可回收的Label池
    private List<UILabel> mLabelPool = new List<UILabel>();

    public int UIPoolSize = 20;
    public int PreloadCachTime = 20;
    public bool autoGC = true;

  

    [DoNotToLua]
    public static void CreateInstance()
    {
      
        QLog.Log("GameUIManager Init");
        if (mInst == null)
        {
            iStreaming = true;


            GameObject uiRoot = GameObject.Find("GUI");
            GameObject template = new GameObject("Template");

            if (uiRoot == null)
            {
                uiRoot = new GameObject("GUI");
            }
            DontDestroyOnLoad(uiRoot);
            DontDestroyOnLoad(template);
            uiRoot.transform.localPosition = new Vector3(-2000, -2000, 0);
            template.transform.parent = uiRoot.transform;
            CreateUI(uiRoot);

            mInst = uiRoot.AddComponent<GameUIManager>();
            mInst.Init();
            mInst.uiTemplate = template.transform;
            mInst.AdaptScreen();
            UIProgressBarEffect.BindUIProgressBar();
        }
    }

    [DoNotToLua]
    public static void CreateUI(GameObject rot)
    {
        if (GameObject.Find("UI Root") != null)
            return;
        UIPanel ui = NGUITools.CreateUI(false, LayerMask.NameToLayer("UI"));
        ui.transform.parent = rot.transform;
        ui.transform.localPosition = new Vector3(0, 0, 0);
        ui.depth = 2;
    }

    [DoNotToLua]
    public void Create3DUI()
    {
        isOpenUiRoot3D = true;
        GameObject uiRoot = GameObject.Find("GUI");

        if (uiRoot == null)
        {
            uiRoot = new GameObject("GUI");
        }

        UIPanel ui = NGUITools.CreateUI(true, LayerMask.NameToLayer("UI_3D"));
        ui.transform.parent = uiRoot.transform;
        ui.transform.position = new Vector3(1000, 1000, 0);
        ui.depth = 1;
        Init3DRoot();
    }

    void Init3DRoot()
    {
        if(iStreaming)
        {
            uiRoot3D = GameObject.Find("UI Root (3D)");
            uiCamera3D = ObjectCommon.GetChild(uiRoot3D, "Camera");

        

            if (null != uiCamera3D)
            {
                mUICamera3D = uiCamera3D.GetComponent<UICamera>();
                Camera cam3D = uiCamera3D.GetComponent<Camera>();
                cam3D.clearFlags = CameraClearFlags.SolidColor;
                cam3D.cullingMask = 1 << LayerMask.NameToLayer("UI_3D");
                cam3D.farClipPlane = 100;
                cam3D.depth = 90;
                camera3D = cam3D;
            }
        }
    }

    void AdaptScreen()
    {
        if (uiRoot != null)
        {
            UIRoot ajustSize = uiRoot.GetComponent<UIRoot>();
            //屏幕自适应处理
            ajustSize.scalingStyle = UIRoot.Scaling.FixedSize;
            ajustSize.manualWidth = 1280;
            ajustSize.manualHeight = 720;
            ajustSize.fitWidth = false;
            ajustSize.fitHeight = false;
            if (Screen.width / (Screen.height * 1.0f) > 1.7777778f)
            {
                ajustSize.manualHeight = 720;
                ajustSize.fitHeight = true;
            }
            else
            {
                ajustSize.manualWidth = 1280;
                ajustSize.fitWidth = true;
            }
            QLog.Log("Key Path:uiroot.scalingStyle={0} \t fitWidth={1} \t fitHeight:{2}\t", ajustSize.scalingStyle.ToString(), ajustSize.fitWidth, ajustSize.fitHeight);
            QLog.Log(string.Format("Key Path:uiroot width={0}\tHeight ={1}", ajustSize.manualWidth, ajustSize.manualHeight));
        }
    }

    public float activeHeight
    {
        get
        {
            if (Screen.width / (Screen.height * 1.0f) > 1.7777778f)
            {
                float height = Screen.height < 720 ? 720 : Screen.height > 1280 ? 1280 : Screen.height;
                //dpi = 0  unity 未能正确获取到
                if (Screen.dpi == 0)
                {
                    height = 720f;
                }
                else if (7.2749996f > Util.GetDeviceScreenSize())
                {
                    height = 720f;
                }

                return height;
            }

            float width = Screen.width < 1280 ? 1280 : Screen.width > 1440 ? 1440 : Screen.width;
            //dpi = 0  unity 未能正确获取到
            if (Screen.dpi == 0)
            {
                width = 1440;
            }
            else if (7.2749996f > Util.GetDeviceScreenSize())
            {
                width = 1440;
            }
            return width / (Screen.width / (Screen.height * 1.0f));
        }
    }
    void Update()
    {
        UIDrawCall.UpdateDc();

        if (Time.frameCount % 15 != 0)
            return;

        //开启协程创建UI池
        if (!mCreatingUIPool && Time.frameCount > 60 && (mUIButtonPool.Count < UIPoolSize || mSpritePool.Count < UIPoolSize || mLabelPool.Count < UIPoolSize))
        {
            mCreatingUIPool = true;
            StartCoroutine(CreateUI());
        }
    }

    // 使用协程创建UI池
    private IEnumerator CreateUI()
    {
        while (mUIButtonPool.Count < UIPoolSize || mSpritePool.Count < UIPoolSize || mLabelPool.Count < UIPoolSize)
        {
            if (mUIButtonPool.Count < UIPoolSize)
            {
                for (int i = 0; i < 3; i++)
                {
                    ExUIButton button = ExUIButton.Create(uiPoolRoot, true);
                    mUIButtonPool.Add(button);
                    button.gameObject.layer = uiRoot.layer;
                    button.gameObject.SetActive(false);

                }
            }

            if (mSpritePool.Count < UIPoolSize)
            {
                for (int i = 0; i < 3; i++)
                {
                    UIExFrameASprite sprite = UIExFrameASprite.Create("sprite", uiPoolRoot);
                    mSpritePool.Add(sprite);
                    sprite.gameObject.layer = uiRoot.layer;
                    sprite.gameObject.SetActive(false);

                }
            }

            if (mLabelPool.Count < UIPoolSize)
            {
                for (int i = 0; i < 3; i++)
                {
                    UILabel label = UILabel.Create(uiPoolRoot);
                    mLabelPool.Add(label);
                    label.gameObject.layer = uiRoot.layer;
                    label.gameObject.SetActive(false);
                }
            }
         
            yield return null;
        }

        mCreatingUIPool = false;
    }

    //使用对象池的接口
    private ExUIButton GetButtonFromPool()
    {
        ExUIButton tempButton = null;

        if (mUIButtonPool.Count > 0)
        {
            tempButton = mUIButtonPool[0];
            tempButton.gameObject.SetActive(true);
            mUIButtonPool.RemoveAt(0);
        }

        return tempButton;
    }
    private UIExFrameASprite GetSpriteFromPool()
    {
        UIExFrameASprite tempSprite = null;

        if (mSpritePool.Count > 0)
        {
            tempSprite = mSpritePool[0];
            tempSprite.gameObject.SetActive(true);
            mSpritePool.RemoveAt(0);
        }

        return tempSprite;
    }

    private UILabel GetLabelFromPool()
    {
        UILabel tempLabel = null;

        if (mLabelPool.Count > 0)
        {
            tempLabel = mLabelPool[0];
            tempLabel.gameObject.SetActive(true);
            mLabelPool.RemoveAt(0);
        }

        return tempLabel;
    }

    private StaticWindow GetStaticWindow(int panelIndex)
    {

        if (mUIStaticWindows.ContainsKey(panelIndex))
        {
            return mUIStaticWindows[panelIndex];
        }
        return null;
    }

    private void SetStaticWindow(string name, StaticWindow window)
    {
        if (mUIStaticWindows.ContainsKey(window.PanelIndex))
        {
            //资源异步加载后，可能会出现这种情况。
            QLog.Log("[Key path: err happens!]Warning...........Show Panel may error {0}", window.LayoutName);
            mUIStaticWindows[window.PanelIndex].PanelBase = window.PanelBase ;

        }
        else
            mUIStaticWindows.Add(window.PanelIndex, window);
    }

    private void RemoveStaticWin(int panelIndex)
    {
        if (mUIStaticWindows == null)
            return;
        if (mUIStaticWindows.ContainsKey(panelIndex))
            mUIStaticWindows.Remove(panelIndex);

    }

    void Init()
    {
        ResCommon.instance.getButtonFromPool = GetButtonFromPool;
        ResCommon.instance.getSpriteFromPool = GetSpriteFromPool;
        ResCommon.instance.getLabelFromPool = GetLabelFromPool;

        if(iStreaming)
        {
            uiRoot = GameObject.Find("UI Root");
            uiCamera = ObjectCommon.GetChild(uiRoot, "Camera");
            uiRootComponent = uiRoot.GetComponent<UIRoot>();


            if (null != uiCamera)
            {
                mUICamera = uiCamera.GetComponent<UICamera>();
                Camera cam = uiCamera.GetComponent<Camera>();
                UIHelper.uiCamera = cam;
                cam.clearFlags = CameraClearFlags.SolidColor;
                cam.depth = 100;
                cam.tag = "GuiCamera";
                cam.cullingMask = -1;
                cam.allowHDR = false;
                cam.allowMSAA = false;
                cam.useOcclusionCulling = false;

                camera = cam;

            }

            uiPoolRoot = new UnityEngine.GameObject("UIPoolRoot");
            uiPoolRoot.AddComponent<UIPanel>();
            uiPoolRoot.transform.parent = uiRoot.transform;
            uiPoolRoot.transform.localScale = Vector3.one;
        }
    }

    [DoNotToLua]
    public GameUIPanelBase GetWindow(int panelIndex)
    {
        StaticWindow window = GetStaticWindow(panelIndex);
        if (window == null)
            return null;

        return window.PanelBase;
    }

    [DoNotToLua]
    public void RemoveWindow(int panelIndex)
    {
        GameUIPanelBase panel = GetWindow(panelIndex);
        if (panel == null)
            return;

        GameObject go = panel.gameObject;
        if (panel.gameObject.activeSelf)
        {
            panel.OnClose();
        }
        panel.OnRemove();

        RemoveStaticWin(panelIndex);

        Destroy(panel);
        Destroy(go);
        UIResourceManager.instance.TryUnloadUIResouce(false);
    }

    //新窗体切换类型
    public void ShowWindow(LuaTable tb, bool active)
    {
        
        if (tb == null)
            return;

        string layoutName = tb["layout_name"] as string;
        int panelIndex = int.Parse(tb["panel_index"].ToString());
        float timeOut = float.Parse(tb["panel_time_out"].ToString());
        UIResourceManager.instance.loadPanelRefAtlas = string.Empty;
        UIResourceManager.instance.loadPanelRefIcon = string.Empty;
        string atlas = tb["ref_atlas"] as string;
        string icon = tb["ref_icon"] as string;
        if (!string.IsNullOrEmpty(atlas))
        {
            UIResourceManager.instance.loadPanelRefAtlas = atlas;
        }
        if (!string.IsNullOrEmpty(icon))
        {
            UIResourceManager.instance.loadPanelRefIcon = icon;
        }

        GameUIPanelBase panel = GetWindow(panelIndex);
        if (mLoadingWindow.ContainsKey(panelIndex) && !active)
        {
            StaticWindow window = mLoadingWindow[panelIndex];
            if (mWindowGroupShowList.ContainsKey(window.WindowGroup))
            {
                mWindowGroupShowList[window.WindowGroup].Remove(window);
                if (mWindowGroupShowList[window.WindowGroup].Count == 0)
                {
                    mWindowGroupShowList.Remove(window.WindowGroup);
                }
                else
                {
                    StaticWindow tempWindow = mWindowGroupShowList[window.WindowGroup][0];
                    if (tempWindow != null)
                        tempWindow.AllResourceReadyCallback();
                }
            }
            mLoadingWindow.Remove(panelIndex);
        }
        else
        {
            if (panel != null && panel.gameObject != null)
            {
                ShowWindowPanel(panel, active);
            }
            else
            {
                StaticWindow window = new StaticWindow();
                window.LayoutName = layoutName;
                window.LuaTable = tb;
                window.PanelIndex = panelIndex;
                window.Active = active;
                window.LayoutReady = false;
                window.ShowTime = Time.realtimeSinceStartup;
                window.TimeOut = timeOut;
                if (mLoadingWindow.ContainsKey(window.PanelIndex))
                {
                    StaticWindow tempWindow = mLoadingWindow[window.PanelIndex];
                    tempWindow.Active = active;
                    tempWindow.TimeOut = timeOut;
                    window = null;
                    return;
                }

                if (mWindowGroupShowList.ContainsKey(WindowGroupKey))
                {
                    if (mWindowGroupShowList[WindowGroupKey].Count > 0)
                    {
                        int lastIndex = mWindowGroupShowList[WindowGroupKey].Count - 1;
                        StaticWindow tempWindow = mWindowGroupShowList[WindowGroupKey][lastIndex];
                        if (tempWindow != null)
                            if (window.ShowTime - tempWindow.ShowTime < ShowWindowSameTimeLimit)
                            {
                                mWindowGroupShowList[WindowGroupKey].Add(window);
                                window.WindowGroup = WindowGroupKey;
                            }
                    }
                }
                if (window.WindowGroup == -1)
                {
                    WindowGroupKey++;
                    window.WindowGroup = WindowGroupKey;
                    mWindowGroupShowList.Add(WindowGroupKey, new List<StaticWindow>());
                    mWindowGroupShowList[WindowGroupKey].Add(window);
                }


                mLoadingWindow.Add(window.PanelIndex, window);
                window.PanelResourceReady = false;
                DownloadWindow(window);
            }
        }
    }

    void ShowWindowPanel(GameUIPanelBase panel, bool active)
    {
        try {

            if (panel == null || panel.gameObject == null)
                return;

            if (!active)
            {
                RemoveWindow(panel.PanelIndex);
                return;
            }

            if (!panel.gameObject.activeInHierarchy)
            {
                panel.gameObject.SetActive(true);
            }
            panel.OnShow();


           
        }
        catch (Exception e)
        {
            QLog.LogError("GameUIManager Exception: {0}", e.ToString()); 
        }

    }

    void DownloadWindow(StaticWindow window)
    {
        UIResourceManager.instance.LoadWindow(window);
    }

    void InitWindow(GameObject windowObj, StaticWindow window)
    {
        if (windowObj == null)
        {
            QLog.Log("[Key path: err happens!] in int window {0} object is null", window.LayoutName);
            return;
        }
        windowObj.name = windowObj.name.Replace("(Clone)", string.Empty);
        if (!window.Active)
            windowObj.SetActive(false);
        windowObj.layer = uiRoot.layer;
        Transform tr = windowObj.transform;
        Vector3 localPos = tr.localPosition;
        Vector3 localScale = tr.localScale;
        Quaternion localRot = tr.localRotation;
        tr.parent = uiRoot.transform;
        tr.localPosition = localPos;
        tr.localScale = localScale;
        tr.localRotation = localRot;

        GameUIPanelBase panel = windowObj.AddComponent(typeof(GameUIPanelBase)) as GameUIPanelBase;
        panel.mLuaTable = window.LuaTable;
        panel.PanelName = window.LayoutName;
        panel.PanelIndex = window.PanelIndex;
        panel.ShowTime = window.ShowTime;
        window.PanelBase = panel;
        window.Loading = false;
        window.OBJ = windowObj;

        SetStaticWindow(windowObj.name, window);//监控窗口的 生成情况
        if (panel != null)
        {
            panel.InitGameUIPanelBase();
            panel.OnShow();
        }
        window.LayoutReadyCallback();
    }

    [DoNotToLua]
    public void LoadWindowCallBack(GameObject windoObj, string windowName)
    {
        List<StaticWindow> temWindow = new List<StaticWindow>();
        foreach (int index in mLoadingWindow.Keys)
        {
            if (mLoadingWindow[index].LayoutName == windowName)
            {
                temWindow.Add(mLoadingWindow[index]);
            }
        }
        if (temWindow.Count == 0 || windoObj == null)
        {
            temWindow.Clear();
            if (windoObj != null)//有可能Unity跑起来以后把ab加载上了，马上关闭
            {
                Destroy(windoObj);
            }
            return;
        }
        if (temWindow.Count > 0)
        {
            if (temWindow.Count == 1)
            {
                mLoadingWindow.Remove(temWindow[0].PanelIndex);
                InitWindow(windoObj, temWindow[0]);
                return;
            }
            else
            {
                for (int i = 0; i < temWindow.Count; i++)
                {
                    mLoadingWindow.Remove(temWindow[i].PanelIndex);
                    StaticWindow window = temWindow[i];
                    GameObject tempObj = GameObject.Instantiate(windoObj) as GameObject;
                    InitWindow(tempObj, window);
                }
                Destroy(windoObj);
            }
        }

    }


}
