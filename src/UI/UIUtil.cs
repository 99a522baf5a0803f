/*
 * Static helpers for Unity UI work. They cover layer assignment, converting between world, screen
 * and RectTransform coordinates, and firing click and submit events by code. They also measure
 * layout sizes after a forced rebuild and raycast the first touch against the EventSystem. Other
 * helpers pass a pointer event on to objects underneath the one that received it, or stretch or
 * centre a RectTransform. The touch helpers read Input.GetTouch(0), so they expect at least one
 * active touch. The raycast helpers use EventSystem.current.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UILib;

namespace UI
{
    public static class UIUtil
    {
        /// <summary>
        /// The centre value used as pivot and anchor by the screen-fitting methods below.
        /// </summary>
        public static Vector2 HalfV2 = new Vector2(0.5f,0.5f);

        /// <summary>
        /// Recurses depth-first, so the object and every descendant end up on the given layer.
        /// </summary>
        public static void SetUILayer(GameObject gameObject, int layer)
        {
            gameObject.layer = layer;
            if(gameObject.transform.childCount > 0)
            {
                foreach(Transform ts in gameObject.transform)
                    SetUILayer(ts.gameObject, layer);
            }
        }

        /// <summary>
        /// 世界坐标转换成UI下的世界坐标
        /// </summary>
        public static Vector3 WorldPosToUIWorldPos(Camera camera, RectTransform rect, Vector3 worldPos)
        {
            // The same camera projects the world point and then serves as the UI camera. This
            // suits a UI that the same camera renders.
            var screenPoint = camera.WorldToScreenPoint(worldPos);
            return ScreenPosToUIWorldPos(camera, rect, screenPoint);
        }

        /// <summary>
        /// 世界坐标转换成UI下的本地坐标
        /// </summary>
        public static Vector3 WorldPosToUILocalPos(Camera camera, RectTransform rect, Vector3 worldPos)
        {
            var screenPoint = camera.WorldToScreenPoint(worldPos);
            return ScreenPosToUILocalPos(camera, rect, screenPoint);
        }

        /// <summary>
        /// 屏幕坐标转换成UI下的世界坐标
        /// </summary>
        public static Vector3 ScreenPosToUIWorldPos(Camera uiCamera, RectTransform rect, Vector3 screenPos)
        {
            Vector3 result;
            // screenPos is narrowed to a Vector2 here, so its z is ignored, and the method's bool
            // result is not checked.
            RectTransformUtility.ScreenPointToWorldPointInRectangle(rect, screenPos, uiCamera, out result);
            return result;
        }

        /// <summary>
        /// 屏幕坐标转换成UI下的本地坐标
        /// </summary>
        public static Vector3 ScreenPosToUILocalPos(Camera uiCamera, RectTransform rect, Vector3 screenPos)
        {
            Vector2 result;
            // The Vector2 local point widens to a Vector3 with z = 0 on return.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, screenPos, uiCamera, out result);
            return result;
        }

        /// <summary>
        /// 屏幕坐标转换成世界坐标
        /// </summary>
        public static Vector3 ScreenPosToWorldPos(Camera mainCamera, Vector3 screenPos)
        {
            // For this Unity call, screenPos.z is the distance from the camera. With a perspective
            // camera, z = 0 gives the camera's own position.
            return mainCamera.ScreenToWorldPoint(screenPos);
        }

        #region GameObject相关
        /// <summary>
        /// 设置射线检测, true可以检测到
        /// </summary>
        public static void SetRaycastTarget(MaskableGraphic graphic, bool isEnable)
        {
            graphic.raycastTarget = isEnable;
        }

        public static void ExecuteClickEvent(GameObject gameObject)
        {
            // The event data is freshly built, so handlers see default fields such as a zero
            // position.
            ExecuteEvents.Execute<IPointerClickHandler>(gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
        }

        /// <summary>
        /// 执行OnClick和OnSubmit方法,适用UIButton
        /// </summary>
        /// <param name="gameObject"></param>
        public static void ExecuteButtonClickEvent(GameObject gameObject)
        {
            var pointerEventData = new PointerEventData(EventSystem.current);
            // Click runs before submit on the same event data. A UIButton handling both gets both
            // calls.
            ExecuteEvents.Execute<IPointerClickHandler>(gameObject, pointerEventData, ExecuteEvents.pointerClickHandler);
            ExecuteEvents.Execute<ISubmitHandler>(gameObject, pointerEventData, ExecuteEvents.submitHandler);
        }

        #endregion

        #region Size相关

        public static float GetTextWidth(UILib.Text text)
        {
            return text.preferredWidth;
        }

        public static float GetTextHeight(UILib.Text text)
        {
            return text.preferredHeight;        
        }

        public static Vector2 GetLayoutPreferredSize(RectTransform rect, UILib.ContentSizeFitter contentSizeFitter)
        {
            // The rebuild comes first so that LayoutUtility reads sizes that reflect the current
            // content.
            ForceRebuildLayoutImmediate(rect);
            return new Vector2(GetLayoutWidthSize(rect, contentSizeFitter), GetLayoutHeightSize(rect, contentSizeFitter));
        }

        /// <summary>
        /// 强制刷新ContentSizeFitter自动调整大小
        /// </summary>
        public static void ForceRebuildLayoutImmediate(RectTransform rect)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rect);
        }

        /// <summary>
        /// 获取rect经过ContentSizeFitter后X宽度
        /// </summary>
        /// <returns>返回经过ContentSizeFitter后X宽度</returns>
        private static float GetLayoutWidthSize(RectTransform rect, UILib.ContentSizeFitter contentSizeFitter)
        {
            // Axis 0 is horizontal. MinSize reports the minimum size; any other fit mode reports
            // the preferred size.
            if(contentSizeFitter.horizontalFit == UnityEngine.UI.ContentSizeFitter.FitMode.MinSize)
                return LayoutUtility.GetMinSize(rect, 0);
            return LayoutUtility.GetPreferredSize(rect, 0);
        }

        /// <summary>
        /// 获取rect经过ContentSizeFitter后Y宽度
        /// </summary>
        /// <returns>返回经过ContentSizeFitter后Y宽度</returns>
        private static float GetLayoutHeightSize(RectTransform rect, UILib.ContentSizeFitter contentSizeFitter)
        {
            // Axis 1 is vertical, with the same MinSize-or-preferred choice as the width.
            if(contentSizeFitter.verticalFit == UnityEngine.UI.ContentSizeFitter.FitMode.MinSize)
                return LayoutUtility.GetMinSize(rect, 1);
            return LayoutUtility.GetPreferredSize(rect, 1);
        }

        public static void ForceUpdateCanvases()
        {
            Canvas.ForceUpdateCanvases();
        }

        #endregion

        #region Click相关

        public static GameObject GetTopMostUIObj()
        {
            List<RaycastResult> results = null;
            // The EventSystem sorts raycast results front to back, so index 0 is the topmost UI
            // object under the first touch.
            results = GetPointerRaycastUI(UnityEngine.Input.GetTouch(0).position);
            if(results.Count > 0)
            {
                //以我们触摸到的第一个为准
                return results[0].gameObject;
            }
            return null;
        }

        public static bool IsPointerInUI()
        {
            // Checks the pointer by the first touch's fingerId rather than by its position.
            if(EventSystem.current.IsPointerOverGameObject(UnityEngine.Input.GetTouch(0).fingerId))
            {
                return true;
            }
            return false;
        }

        public static bool IsPointerRaycastNoUI()
        {
            List<RaycastResult> results = null;
            results = GetPointerRaycastUI(UnityEngine.Input.GetTouch(0).position);
            // True when no raycaster in the EventSystem hits anything at the first touch's
            // position.
            return results.Count == 0;
        }

        public static List<RaycastResult> GetPointerRaycastUI(Vector2 screenPosition)
        {
            var results = new List<RaycastResult>();
            var pointerData = new PointerEventData(EventSystem.current);
            pointerData.position = new Vector2(screenPosition.x, screenPosition.y);
            // Queries every raycaster registered with the current EventSystem. A new list is
            // returned on each call.
            EventSystem.current.RaycastAll(pointerData, results);
            return results;
        }

        public static bool RectangleContainsScreenPoint(Camera uiCamera, RectTransform rect, Vector3 screenPos)
        {
            // For a Screen Space Overlay canvas, Unity expects uiCamera to be null.
            return RectTransformUtility.RectangleContainsScreenPoint(rect, screenPos, uiCamera);
        }

        /// <summary>
        /// 穿透点击事件
        /// </summary>
        /// <param name="data">事件信息</param>
        /// <param name="function">执行函数</param>
        /// <param name="isPenetrateOnce">是否穿透一次</param>
        public static void PenetrateEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function, bool isPenetrateOnce)
            where T : IEventSystemHandler
        {

            //穿透执行所有点击的物体的点击事件
            var curGameObj = data.pointerCurrentRaycast.gameObject;
            //先穿透检测带UI组件的
            var results = new List<RaycastResult>();
            // Raycasts again at the event's position to find everything stacked under the pointer,
            // front to back.
            EventSystem.current.RaycastAll(data, results);
            for(int i = 0; i < results.Count; i++)
            {
                var otherGameObj = results[i].gameObject;
                // The object that already received the event is skipped so it is not handled
                // twice. For hits [A (current), B, C], all passes reach B and C, and a single pass
                // reaches only B.
                if(curGameObj != otherGameObj)
                {
                    ExecuteEvents.Execute(otherGameObj, data, function);
                    // The loop stops after the first other object even if that object has no
                    // handler of type T.
                    if(isPenetrateOnce)
                    {
                        //点击一次后，退出
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Submit for an element underneath that does not take the click as well, so a Button or a
        /// Toggle, which handle both, act once for a tap passed on.
        /// </summary>
        [LuaInterface.DoNotToLua]
        public static void PenetrateSubmit(ISubmitHandler handler, BaseEventData data)
        {
            if (!(handler is IPointerClickHandler)) handler.OnSubmit(data);
        }

        #endregion

        #region UI适配相关
        public static void SetUIFullScreen(RectTransform ui)
        {
            // Anchors spanning 0 to 1 with zero offsets make the rect fill its parent exactly,
            // centred by the half pivot.
            ui.anchoredPosition3D = Vector3.zero;
            ui.localScale = Vector3.one;
            ui.offsetMin = Vector2.zero;
            ui.offsetMax = Vector2.zero;
            ui.sizeDelta = Vector2.zero;
            ui.anchorMin = Vector2.zero;
            ui.anchorMax = Vector2.one;
            ui.pivot = HalfV2;
        }

        public static void SetUIStandardScreen(RectTransform ui)
        {
            ui.anchoredPosition3D = Vector3.zero;
            ui.localScale = Vector3.one;
            ui.offsetMin = Vector2.zero;
            ui.offsetMax = Vector2.zero;
            // With both anchors at the centre, the rect's size equals sizeDelta. It becomes a
            // fixed StandardResolution box centred in the parent, and the zero offsets set above
            // are replaced.
            ui.sizeDelta = UIDefine.StandardResolution;
            ui.anchorMin = HalfV2;
            ui.anchorMax = HalfV2;
            ui.pivot = HalfV2;
        }

        public static Rect GetUISafeAreaAnchors()
        {
            return new Rect(0, 0, 0, 0);
        }
        #endregion

        #region Debug相关
        public static string GetStackTrace()
        {
            // Returns the current call stack as a string, including the frame of this helper.
            return StackTraceUtility.ExtractStackTrace();
        }
        #endregion
    }
}
