/*
 * Redirects drag events on this object straight to one chosen scroll rect, without any raycast.
 * That scroll rect scrolls even if it is not under the pointer. Each phase does nothing while
 * scrollRect is unset.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UI
{
    /// <summary>
    /// 适用于穿透滚动
    /// </summary>
    [AddComponentMenu("[ExUI]/事件/PenetrateScrollRectEventer")]
    public class PenetrateScrollRectEventer : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        /// <summary>
        /// The scroll rect that receives this object's drag events, set in the Inspector.
        /// </summary>
        [Header("需要渗透传递事件的对象")]
        public UILib.ScrollRect scrollRect;

        /// <summary>
        /// Calls the UnityEngine.UI.ScrollRect handlers through a cast, passing the original event
        /// data unchanged.
        /// </summary>
        public void OnBeginDrag(PointerEventData eventData)
        {
            if (scrollRect != null)
            {
                ((UnityEngine.UI.ScrollRect)scrollRect).OnBeginDrag(eventData);
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (scrollRect != null)
            {
                ((UnityEngine.UI.ScrollRect)scrollRect).OnDrag(eventData);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (scrollRect != null)
            {
                ((UnityEngine.UI.ScrollRect)scrollRect).OnEndDrag(eventData);
            }
        }
    }
}
