/*
 * Builds and owns a UI hierarchy that persists across scene loads. It holds two orthographic
 * cameras (the 2D UI camera at depth 100 over the 3D UI camera at depth 90), a screen-space-camera
 * canvas with ten nested layer canvases whose sorting orders step by 100, and an EventSystem. Init
 * must be called once on the instance before anything reads the node, canvas or camera fields,
 * since only CreateUIRoot fills them. Views are built from a Lua table and load their own prefab,
 * and OnLoadedUI forwards to the view's Lua callback. InitRootUI adds a view to a per-layer list
 * and derives sortingOrder from sibling positions; CloseUI takes root views out of that list
 * again. The same integer, 0 to 9, selects the layer node, the layer canvas and the root-view
 * list, and any other value yields null from all three getters.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UILib;
using UnityEngine.EventSystems;
using LuaInterface;

namespace UI
{
    // UI管理器
    public class UIManager
    {
        // 实例
        private static UIManager m_instance;
        // 属性单例，如果没有实例，就创建新实例
        public static UIManager Instance
        {
            // The instance is created on first access and only holds the view lists; Init is not
            // called here, so the hierarchy does not exist until a caller runs Init on it.
            get
            {
                if (m_instance == null)
                {
                    m_instance = new UIManager();
                }
                return m_instance;
            }
        }
        // 初始化
        public void Init()
        {
            // 创建UI根节点
            CreateUIRoot();
        }

        /* UI根节点结构：
         * ↓层级      ↓节点名
           1级 UI
           2级   ├ CameraRoot  
           3级   │   ├ UICamera
           3级   │   └ UI3DCamera
           2级   ├ UICanvasRoot
           3级   │   ├ UICanvas
           3级   │   └ EventSystem
           2级   └ UI3DRoot
         */

        #region === 创建UI根节点 ===

        // UI根节点，最外层根节点
        private GameObject uiRootGo;
        // 相机根节点
        private GameObject cameraRootGo;
        // UI相机节点
        private GameObject uiCameraGo;
        // UI相机
        private Camera uiCameraCom;
        // UI3D相机节点，3DUI相机
        private GameObject ui3DCameraGo;
        // UI3D相机
        private Camera ui3DCameraCom;
        // UICanvas根节点，UICanvas的父节点
        private GameObject uiCanvasRootGo;
        // UICanvas节点，2DUI控制器
        private GameObject uiCanvasGo;
        // UICanvas的RectTransform组件
        private RectTransform uiCanvasRTF;
        // UICanvas的Canvas组件
        private Canvas uiCanvasCom;
        // UICanvas的CanvasScaler组件
        private CanvasScaler uiCanvasScalerCom;
        // UICanvas的GraphicRaycaster组件
        private GraphicRaycaster uiCanvasRaycasterCom;
        // EventSystem节点
        private GameObject eventSystemGo;
        // EventSystem组件
        private EventSystem eventSystemCom;
        // EventSystem模块组件
        private StandaloneInputModule inputModuleCom;
        // UI3D的父节点
        private GameObject ui3DRootGo;
        // 最底层UI根节点
        private GameObject lowestLayerGo;
        // 底层级UI根节点
        private GameObject bottomLayerGo;
        // 普通层级UI根节点
        private GameObject normalLayerGo;
        // 顶层级UI根节点
        private GameObject topLayerGo;
        // 全屏UI层父节点
        private GameObject fullScreenLayerGo;
        // 最顶层UI层父节点
        private GameObject highestLayerGo;
        // 弹窗UI层父节点
        private GameObject popupLayerGo;
        // Loading层级父节点
        private GameObject loadingLayerGo;
        // 提示层级父节点
        private GameObject tipsLayerGo;
        // 系统层级父节点
        private GameObject systemLayerGo;
        // 最底层UI层Canvas
        private Canvas lowestLayerCanvasCom;
        // 底层级UI层Canvas
        private Canvas bottomLayerCanvasCom;
        // 普通层级UI层Canvas
        private Canvas normalLayerCanvasCom;
        // 顶层级UI层Canvas
        private Canvas topLayerCanvasCom;
        // 全屏UI层父节点Canvas
        private Canvas fullScreenLayerCanvasCom;
        // 最顶层UI层Canvas
        private Canvas highestLayerCanvasCom;
        // 弹窗UI层Canvas
        private Canvas popupLayerCanvasCom;
        // Loading层级Canvas
        private Canvas loadingLayerCanvasCom;
        // 提示层级Canvas
        private Canvas tipsLayerCanvasCom;
        // 系统层级Canvas
        private Canvas systemLayerCanvasCom;
        // 最底层UI层GraphicRaycaster组件
        private GraphicRaycaster lowestLayerRaycasterCom;
        // 底层级UI层GraphicRaycaster组件
        private GraphicRaycaster bottomLayerRaycasterCom;
        // 普通层级UI层GraphicRaycaster组件
        private GraphicRaycaster normalLayerRaycasterCom;
        // 顶层级UI层GraphicRaycaster组件
        private GraphicRaycaster topLayerRaycasterCom;
        // 全屏UI层父节点GraphicRaycaster组件
        private GraphicRaycaster fullScreenLayerRaycasterCom;
        // 最顶层UI层GraphicRaycaster组件
        private GraphicRaycaster highestLayerRaycasterCom;
        // 弹窗UI层GraphicRaycaster组件
        private GraphicRaycaster popupLayerRaycasterCom;
        // Loading层级GraphicRaycaster组件
        private GraphicRaycaster loadingLayerRaycasterCom;
        // 提示层级GraphicRaycaster组件
        private GraphicRaycaster tipsLayerRaycasterCom;
        // 系统层级GraphicRaycaster组件
        private GraphicRaycaster systemLayerRaycasterCom;
        // 创建UI根节点
        private void CreateUIRoot()
        {
            #region --- 创建UI全局根节点 ---

            // 创建UI全局根节点
            uiRootGo = new GameObject("UI");
            // 设置UI全局根节点世界坐标
            uiRootGo.transform.position = UIDefine.UIRootPosOffset;
            // 让UI节点不自动消除，允许切换场景保留该节点
            GameObject.DontDestroyOnLoad(uiRootGo);

            #endregion

            #region --- 创建相机根节点 ---

            // 创建相机的父节点
            cameraRootGo = new GameObject("CameraRoot");
            // 设置父节点
            cameraRootGo.transform.SetParent(uiRootGo.transform, false);

            #region --- UI相机 ---

            // 创建UI相机节点
            uiCameraGo = new GameObject("UICamera");
            // 设置父节点
            uiCameraGo.transform.SetParent(cameraRootGo.transform, false);
            // 添加UI相机
            uiCameraCom = uiCameraGo.AddComponent<Camera>();
            // 创建UI相机
            CreateUICamera();

            #endregion

            #region --- UI3D相机 ---

            // 创建UI3D相机节点
            ui3DCameraGo = new GameObject("UI3DCamera");
            // 设置父节点
            ui3DCameraGo.transform.SetParent(cameraRootGo.transform, false);
            // 设置UI3D相机世界坐标
            ui3DCameraGo.transform.position = UIDefine.UI3DRootPosOffset;
            // 添加UI3D相机
            ui3DCameraCom = ui3DCameraGo.AddComponent<Camera>();
            // 创建UI3D相机
            CreateUI3DCamera();

            #endregion

            #endregion

            #region --- 创建UICanvas根节点 ---

            // 创建UICanvasRoot的父节点
            uiCanvasRootGo = new GameObject("UICanvasRoot");
            // 设置父节点
            uiCanvasRootGo.transform.SetParent(uiRootGo.transform, false);

            #region --- UICanvas根节点 ---

            // 创建UICanvas父节点
            uiCanvasGo = new GameObject("UICanvas");
            // 设置父节点
            uiCanvasGo.transform.SetParent(uiCanvasRootGo.transform, false);
            // 添加UICanvas的RectTransform组件
            uiCanvasRTF = uiCanvasGo.AddComponent<RectTransform>();
            // 添加UICanvas的Canvas组件
            uiCanvasCom = uiCanvasGo.AddComponent<Canvas>();
            // 添加UICanvas的CanvasScaler组件
            uiCanvasScalerCom = uiCanvasGo.AddComponent<CanvasScaler>();
            // 添加UICanvas的GraphicRaycaster组件
            uiCanvasRaycasterCom = uiCanvasGo.AddComponent<GraphicRaycaster>();
            // 创建UICanvas根节点
            CreateUICanvas();

            #endregion

            #region --- 创建EventSystem节点 ---

            // 创建EventSystem节点
            eventSystemGo = new GameObject("EventSystem");
            // 设置父节点
            eventSystemGo.transform.SetParent(uiCanvasRootGo.transform, false);
            // 添加EventSystem组件
            eventSystemCom = eventSystemGo.AddComponent<EventSystem>();
            // 添加EventSystem模块组件
            inputModuleCom = eventSystemGo.AddComponent<StandaloneInputModule>();
            // 创建EventSystem节点
            CreateEventSystem();

            #endregion

            #endregion

            #region --- 添加UI3D节点 ---

            // 创建UI3D节点
            ui3DRootGo = new GameObject("UI3DRoot");
            // 设置父节点
            ui3DRootGo.transform.SetParent(uiRootGo.transform, false);
            // 设置位置偏移
            ui3DRootGo.transform.position = UIDefine.UI3DRootPosOffset;

            #endregion

            #region --- 设置后创建其他层级 ---

            // 设置UIRoot的Layer为UI层
            UIUtil.SetUILayer(uiRootGo, UIDefine.UILayer);
            // 设置UI3DRoot的Layer为UI3D层
            UIUtil.SetUILayer(ui3DRootGo, UIDefine.UI3DLayer);

            #region ---2D UI根节点---

            // The integer argument is both the node name prefix (for example "6_UIPopup") and the
            // base sortingOrder of index times 100. It must match the case numbers in
            // GetUILayerParentNode, GetUILayerParentNodeCanvas and GetLayerRootUIs, which map the
            // same 0 to 9 back to these fields.
            lowestLayerGo = CreateUILayer("UILowest", 0, out lowestLayerCanvasCom, out lowestLayerRaycasterCom, CommonConst.UILowestLayer);
            bottomLayerGo = CreateUILayer("UIBottom", 1, out bottomLayerCanvasCom, out bottomLayerRaycasterCom, CommonConst.UIBottomLayer);
            normalLayerGo = CreateUILayer("UINormal", 2, out normalLayerCanvasCom, out normalLayerRaycasterCom, CommonConst.UINormalLayer);
            topLayerGo = CreateUILayer("UITop", 3, out topLayerCanvasCom, out topLayerRaycasterCom, CommonConst.UITopLayer);
            fullScreenLayerGo = CreateUILayer("UIFullScreen", 4, out fullScreenLayerCanvasCom, out fullScreenLayerRaycasterCom, CommonConst.UIFullScreenLayer);
            highestLayerGo = CreateUILayer("UIHighest", 5, out highestLayerCanvasCom, out highestLayerRaycasterCom, CommonConst.UIHighestLayer);
            popupLayerGo = CreateUILayer("UIPopup", 6, out popupLayerCanvasCom, out popupLayerRaycasterCom, CommonConst.UIPopupLayer);
            loadingLayerGo = CreateUILayer("UILoading", 7, out loadingLayerCanvasCom, out loadingLayerRaycasterCom, CommonConst.UILoadingLayer);
            tipsLayerGo = CreateUILayer("UITips", 8, out tipsLayerCanvasCom, out tipsLayerRaycasterCom, CommonConst.UITipsLayer);
            // Unlike the nine layers above, the system layer's objects are put on
            // CommonConst.DefaultLayer rather than a UI-specific layer.
            systemLayerGo = CreateUILayer("UISystem", 9, out systemLayerCanvasCom, out systemLayerRaycasterCom, CommonConst.DefaultLayer);

            #endregion

            #endregion
        }
        // 创建UI相机
        private void CreateUICamera()
        {
            // Depth clearing keeps whatever cameras with lower depth have drawn. With depth 100
            // against the UI3D camera's 90, 2D UI is drawn on top of 3D UI, and the culling mask
            // limits this camera to objects on the UI layer.
            uiCameraCom.clearFlags = CameraClearFlags.Depth;
            uiCameraCom.cullingMask = UIDefine.UILayerMask;
            uiCameraCom.orthographic = true;
            uiCameraCom.orthographicSize = UIDefine.StandardOrthographicSize;
            // The clip range of 0.01 to 50 contains the canvas planeDistance of 10 set in
            // CreateUICanvas, so the canvas plane lies inside this camera's frustum.
            uiCameraCom.nearClipPlane = 0.01f;
            uiCameraCom.farClipPlane = 50f;
            uiCameraCom.depth = 100f;
            uiCameraCom.useOcclusionCulling = false;
            uiCameraCom.allowHDR = false;
            uiCameraCom.allowMSAA = false;
        }
        // 创建UI3D相机
        private void CreateUI3DCamera()
        {
            // Uses the same orthographic setup as the UI camera but renders only the UI3D layer
            // mask. With depth 90 it draws before the UI camera, so its output ends up beneath the
            // 2D UI.
            ui3DCameraCom.clearFlags = CameraClearFlags.Depth;
            ui3DCameraCom.cullingMask = UIDefine.UI3DLayerMask;
            ui3DCameraCom.orthographic = true;
            ui3DCameraCom.orthographicSize = UIDefine.StandardOrthographicSize;
            ui3DCameraCom.nearClipPlane = 0.01f;
            ui3DCameraCom.farClipPlane = 50f;
            ui3DCameraCom.depth = 90f;
            ui3DCameraCom.useOcclusionCulling = false;
            ui3DCameraCom.allowHDR = false;
            ui3DCameraCom.allowMSAA = false;
        }
        // 创建UICanvas
        private void CreateUICanvas()
        {
            // UI渲染模式
            uiCanvasCom.renderMode = RenderMode.ScreenSpaceCamera;
            // In ScreenSpaceCamera mode the canvas is drawn by worldCamera, which is the UI camera
            // whose culling mask must include this canvas's layer.
            uiCanvasCom.pixelPerfect = false;
            // 将UICamera赋值为渲染相机
            uiCanvasCom.worldCamera = uiCameraCom;
            // 设置UI与渲染相机的距离
            uiCanvasCom.planeDistance = 10f;
            // 设置UI渲染层级名称
            uiCanvasCom.sortingLayerName = "UILowest";
            // 设置UI渲染层级索引
            uiCanvasCom.sortingOrder = 0;
            // 附加使用的shader data
            uiCanvasCom.additionalShaderChannels = AdditionalCanvasShaderChannels.None;
            // 画布缩放组件设置为随屏幕尺寸缩放
            uiCanvasScalerCom.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            // With MatchWidthOrHeight at 1, only height is matched: the scale factor is screen
            // height divided by the reference height. For example, a reference height of 1080 on a
            // 2160-pixel-tall screen scales the UI by 2 whatever the screen width.
            uiCanvasScalerCom.referenceResolution = UIDefine.StandardResolution;
            uiCanvasScalerCom.screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;
            uiCanvasScalerCom.matchWidthOrHeight = 1f;
            uiCanvasScalerCom.referencePixelsPerUnit = 100f;
            // GraphicRaycaster组件
            uiCanvasRaycasterCom.ignoreReversedGraphics = true;
            // 3D and 2D colliders in front of a graphic block raycasts to it, so world objects
            // seen by the camera can stop UI clicks behind them.
            uiCanvasRaycasterCom.blockingObjects = GraphicRaycaster.BlockingObjects.ThreeD | GraphicRaycaster.BlockingObjects.TwoD;
        }
        // 创建EventSystem
        private void CreateEventSystem()
        {
            // 设置EventSystem参数
            eventSystemCom.sendNavigationEvents = true;
            // A pointer must move 5 pixels from its press position before a drag begins, so small
            // jitters stay clicks.
            eventSystemCom.pixelDragThreshold = 5;
        }
        // 获取UI相机节点
        public GameObject GetUICameraRoot()
        {
            // Returns the UICamera node itself, not its CameraRoot parent, and is null until Init
            // has run.
            return uiCameraGo;
        }
        // 创建UILayer
        private GameObject CreateUILayer(string layerName, int layer, out Canvas canvas, out GraphicRaycaster raycaster, int layer_tag)
        {
            //创建UILayer的节点
            var layerGo = new GameObject(layer + "_" + layerName);
            //设置父节点
            layerGo.transform.SetParent(uiCanvasRTF, false);
            //添加UILayer的RectTransform组件
            var layerGoRTF = layerGo.AddComponent<RectTransform>();
            //设置为全屏
            UIUtil.SetUIFullScreen(layerGoRTF);
            // After the full-screen stretch, position and z are reset to zero so the layer lies on
            // the parent canvas plane.
            layerGoRTF.anchoredPosition3D = new Vector3(0, 0, 0);
            //添加UILayer的Canvas组件
            canvas = layerGo.AddComponent<Canvas>();
            // overrideSorting lets this nested canvas use its own sortingLayerName and
            // sortingOrder instead of inheriting the UICanvas values.
            canvas.overrideSorting = true;//设置重写子Canvas的sortingLayerName和sortingOrder
            canvas.pixelPerfect = false;
            canvas.sortingLayerName = layerName;
            // Each layer gets a 100-wide sorting band, for example popup index 6 gives 600.
            // InitRootUI places root views inside that band at 600 plus twice their sibling index.
            canvas.sortingOrder = layer * 100;
            canvas.additionalShaderChannels = AdditionalCanvasShaderChannels.None;
            //添加UILayer的GraphicRaycaster组件
            raycaster = layerGo.AddComponent<GraphicRaycaster>();
            // Graphics register with their nearest Canvas, so each nested canvas carries its own
            // raycaster for its elements to receive pointer events.
            raycaster.ignoreReversedGraphics = true;
            raycaster.blockingObjects = GraphicRaycaster.BlockingObjects.ThreeD | GraphicRaycaster.BlockingObjects.TwoD;
            //设置并递归子节点Layer为UILayer
            UIUtil.SetUILayer(layerGo, layer_tag);
            //返回创建的GameObject
            return layerGo;
        }

        #endregion

        #region === Open UI ===

        // UIView Open Api
        public void OpenUI(LuaTable luaData)
        {
            // 创建UIView
            var uiView = new UIView(luaData);
            // 开始加载资源
            uiView.LoadUIViewPrefab();
        }

        #endregion

        #region === UI回调管理 ===

        // 用于UIView加载完成后回调到UIManager进行绘制相关初始化
        public void OnLoadedUI(UIView uiView)
        {
            // Only forwards to the view's Lua-side loaded callback; no layer or canvas setup
            // happens here.
            uiView.CallLuaFunc_OnLoadedUI();
        }

        #endregion

        #region === 关闭UI ===

        // UIView Close Api
        public void CloseUI(UIView uiView)
        {
            // A null view is logged as an error and ignored rather than throwing.
            if (uiView != null)
            {
                if (uiView.isRootUI)
                {
                    // For a layer outside 0 to 9 the list is null and the null-conditional call
                    // skips removal. Removing a view that is not listed changes nothing. The
                    // remaining views keep their sortingOrder until the next InitRootUI on that
                    // layer recomputes it.
                    List<UIView> layerRootUIs = GetLayerRootUIs(uiView.uiLayer);
                    layerRootUIs?.Remove(uiView);
                }
                // 关闭调用
                uiView.CloseUI();
            }
            else
            {
                Debug.LogError("[UIManager]Error: Close uiView is null !");
            }
        }

        #endregion

        #region === 绑定控件 ===

        // 自动绑定控件字段
        public void AutoBindField(UIView uiView)
        {
            // Binding runs only when the view's uiViewer tests true; otherwise the call does
            // nothing.
            if (uiView.uiViewer)
            {
                var autoBindFieldsLuaTable = uiView.GetAutoBindFieldsLuaTable();
                // The Lua table from the view supplies which fields to bind, and the binder starts
                // from the view's GameObject.
                UIViewer.InitUIViewBinder(uiView.gameObject, autoBindFieldsLuaTable);
            }
        }

        #endregion

        #region === 获取节点 ===

        // 获取UI3DRoot节点
        public GameObject GetUI3DRoot()
        {
            return ui3DRootGo;
        }
        // 获取UI层级根节点
        public GameObject GetUILayerParentNode(int uiLayer)
        {
            // Indices mirror those passed to CreateUILayer; anything outside 0 to 9 returns null.
            switch (uiLayer)
            {
                case 0:
                    return lowestLayerGo;
                case 1:
                    return bottomLayerGo;
                case 2:
                    return normalLayerGo;
                case 3:
                    return topLayerGo;
                case 4:
                    return fullScreenLayerGo;
                case 5:
                    return highestLayerGo;
                case 6:
                    return popupLayerGo;
                case 7:
                    return loadingLayerGo;
                case 8:
                    return tipsLayerGo;
                case 9:
                    return systemLayerGo;
                default:
                    return null;
            }
        }
        // 获取UI层级根节点的Canvas
        public Canvas GetUILayerParentNodeCanvas(int uiLayer)
        {
            // Same index mapping as GetUILayerParentNode, returning the Canvas added to each layer
            // node; null for unknown indices or before Init.
            switch (uiLayer)
            {
                case 0:
                    return lowestLayerCanvasCom;
                case 1:
                    return bottomLayerCanvasCom;
                case 2:
                    return normalLayerCanvasCom;
                case 3:
                    return topLayerCanvasCom;
                case 4:
                    return fullScreenLayerCanvasCom;
                case 5:
                    return highestLayerCanvasCom;
                case 6:
                    return popupLayerCanvasCom;
                case 7:
                    return loadingLayerCanvasCom;
                case 8:
                    return tipsLayerCanvasCom;
                case 9:
                    return systemLayerCanvasCom;
                default:
                    return null;
            }
        }

        #endregion

        #region === 实例化一个根UI ===

        // 所有根界面，用于层级设置等逻辑
        private List<UIView> lowestRootUIs = new List<UIView>();
        /// <summary>
        /// One list per layer, created with the instance, so these exist even before Init. A view
        /// appears in the list matching the uiLayer it was given in InitRootUI.
        /// </summary>
        private List<UIView> bottomRootUIs = new List<UIView>();
        private List<UIView> normalRootUIs = new List<UIView>();
        private List<UIView> topRootUIs = new List<UIView>();
        private List<UIView> fullScreenRootUIs = new List<UIView>();
        private List<UIView> highestRootUIs = new List<UIView>();
        private List<UIView> popupRootUIs = new List<UIView>();
        private List<UIView> loadingRootUIs = new List<UIView>();
        private List<UIView> tipsRootUIs = new List<UIView>();
        private List<UIView> systemRootUIs = new List<UIView>();
        // 获取相应根界面类型的RootUIs list
        public List<UIView> GetLayerRootUIs(int uiLayer)
        {
            // Same 0 to 9 mapping as the node and canvas getters; returns null for any other
            // value, which callers such as CloseUI guard against.
            switch (uiLayer)
            {
                case 0:
                    return lowestRootUIs;
                case 1:
                    return bottomRootUIs;
                case 2:
                    return normalRootUIs;
                case 3:
                    return topRootUIs;
                case 4:
                    return fullScreenRootUIs;
                case 5:
                    return highestRootUIs;
                case 6:
                    return popupRootUIs;
                case 7:
                    return loadingRootUIs;
                case 8:
                    return tipsRootUIs;
                case 9:
                    return systemRootUIs;
                default:
                    return null;
            }
        }
        // 初始化根UI并设置层级
        public void InitRootUI(UIView uiView, int uiLayer)
        {
            // 激活UIView节点
            uiView.gameObject.SetActive(true);

            //获取父UILayer的Canvas组件
            var parentGoCanvas = GetUILayerParentNodeCanvas(uiLayer);
            //为根UI添加Canvas组件并设置属性
            var thisRootUICanvas = uiView.gameObject.AddComponent<Canvas>();
            // The view's own canvas overrides sorting so its order can be placed inside the parent
            // layer's band rather than inheriting the layer canvas order.
            thisRootUICanvas.overrideSorting = true;//设置重写子Canvas的sortingLayerName和sortingOrder
            thisRootUICanvas.pixelPerfect = false;
            // The view takes the sorting layer name of its layer canvas. uiLayer must be 0 to 9
            // and Init must have run; otherwise parentGoCanvas is null and this line throws after
            // the Canvas component was already added.
            thisRootUICanvas.sortingLayerName = parentGoCanvas.sortingLayerName;
            // Zero is only a placeholder; the loop at the end of this method overwrites it from
            // the sibling index.
            thisRootUICanvas.sortingOrder = 0;
            thisRootUICanvas.additionalShaderChannels = AdditionalCanvasShaderChannels.None;
            //设置并添加GraphicRaycaster组件
            var rootUIGraphicRaycaster = uiView.gameObject.AddComponent<GraphicRaycaster>();
            // The view's own raycaster is needed because its new Canvas takes over its graphics
            // from the layer canvas for raycasting.
            rootUIGraphicRaycaster.ignoreReversedGraphics = true;
            rootUIGraphicRaycaster.blockingObjects = GraphicRaycaster.BlockingObjects.ThreeD | GraphicRaycaster.BlockingObjects.TwoD;
            //初始化根UI
            uiView.InitRootUI(uiLayer, thisRootUICanvas, rootUIGraphicRaycaster);
            // 隐藏UIView节点
            uiView.gameObject.SetActive(false);

            // The list is looked up only after the canvas setup, which has already required
            // uiLayer to be in range, so it is non-null here.
            List<UIView> layerRootUIs = GetLayerRootUIs(uiLayer);
            // 添加到对应层级list
            layerRootUIs.Add(uiView);

            // 重新设置层级内各根UI的sortingOrder
            foreach (UIView rootView in layerRootUIs)
            {
                // Every root view in the layer is recomputed on each add, using its current
                // sibling index under its parent rather than its list position. For example,
                // sibling 3 on popup layer 6 gets 3 * 2 + 600 = 606. The step of 2 leaves odd
                // orders free between views. From sibling index 50 the order reaches 700, the base
                // of the next layer.
                rootView.uiCanvas.sortingOrder = rootView.gameObject.transform.GetSiblingIndex() * 2 + uiLayer * 100;
            }
        }

        #endregion

        #region == 添加延时Event ==

        /// <summary>
        /// Attaches a UILateFrameEvent component to the view's GameObject and hands it the view, so
        /// the component can reach back to that view.
        /// </summary>
        public void AddUILateFrameEvent(UIView uiView)
        {
            UILateFrameEvent uiLateFrameEvent = uiView.gameObject.AddComponent<UILateFrameEvent>();
            uiLateFrameEvent.SetUIView(uiView);
        }

        #endregion

        #region == 添加静态缓存资源 ==

        public void AddStaticCacheUIAsset(string assetPath)
        {
            // Forwards the asset path to the UIResManager singleton's static cache; nothing is
            // loaded or checked here.
            UIResManager.Instance.AddStaticCacheAsset(assetPath);
        }

        #endregion
    }
}
