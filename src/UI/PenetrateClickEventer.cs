/*
 * Passes a click on this object through to objects under the pointer. It raycasts everything at
 * the event position and runs the click handler on hits other than the object the original raycast
 * struck. PenetrateOneLayer limits this to the first such hit, or lets the click reach all of
 * them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// 适用于穿透点击
    /// </summary>
    [AddComponentMenu("[ExUI]/事件/PenetrateClickEventer")]
    public class PenetrateClickEventer : MonoBehaviour, IPointerClickHandler
    {
        public bool PenetrateOneLayer = true;

        public void OnPointerClick(PointerEventData eventData)
        {
            PassEvent<IPointerClickHandler>(eventData, ExecuteEvents.pointerClickHandler);
        }

        /// <summary>
        /// 透传事件
        /// </summary>
        ///
        /// <typeparam name="T"> 基于IEventSystemHandler类型 </typeparam>
        /// <param name="data"> 事件数据 </param>
        /// <param name="function"> ExecuteEvents的工具函数 </param>
        public void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function)
            where T : IEventSystemHandler
        {
            List<RaycastResult> results = new List<RaycastResult>();
            // RaycastAll fills the list sorted front to back, so the first other hit is the one
            // directly beneath.
            EventSystem.current.RaycastAll(data, results);
            GameObject current = data.pointerCurrentRaycast.gameObject;
            for (int i = 0; i < results.Count; i++)
            {
                if (current != results[i].gameObject)
                {
                    ExecuteEvents.Execute(results[i].gameObject, data, function);
                    // The loop stops here whether or not that object has a click handler. The
                    // first other hit therefore uses up the single pass.
                    if(PenetrateOneLayer) break;
                }
            }
        }
    }
}
