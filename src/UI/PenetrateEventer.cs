/*
 * Relays pointer down, up and click, plus the three drag phases, from this object to what lies
 * beneath. Each handler passes the event and the matching ExecuteEvents function to
 * UIUtil.PenetrateEvent. For a click, it first sends a submit through UIUtil.PenetrateSubmit. The
 * isPenetrateOnce flag is used on every forwarded event, so all of them reach the same depth.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// 适用于穿透点击
    /// </summary>
    [AddComponentMenu("[ExUI]/事件/PenetrateEventer")]
    public class PenetrateEventer : MonoBehaviour,
        IPointerClickHandler,
        IPointerDownHandler,
        IPointerUpHandler,
        IBeginDragHandler,
        IDragHandler,
        IEndDragHandler
    {
        /// <summary>
        /// Passed to every UIUtil.PenetrateEvent call in this component.
        /// </summary>
        [Header("是否事件只渗透一次")]
        public bool isPenetrateOnce = true;

        /// <summary>
        /// Down and up are forwarded too, so elements below see a full press before the click.
        /// </summary>
        public void OnPointerDown(PointerEventData data)
        {
            UIUtil.PenetrateEvent<IPointerDownHandler>(data, ExecuteEvents.pointerDownHandler, isPenetrateOnce);
        }

        public void OnPointerUp(PointerEventData data)
        {
            UIUtil.PenetrateEvent<IPointerUpHandler>(data, ExecuteEvents.pointerUpHandler, isPenetrateOnce);
        }

        public void OnPointerClick(PointerEventData data)
        {
            // Submit is forwarded before the click, so elements that react to submit instead of
            // click still respond. An element with both handlers gets only the click.
            UIUtil.PenetrateEvent<ISubmitHandler>(data, UIUtil.PenetrateSubmit, isPenetrateOnce);
            UIUtil.PenetrateEvent<IPointerClickHandler>(data, ExecuteEvents.pointerClickHandler, isPenetrateOnce);
        }

        /// <summary>
        /// The drag handlers let scroll views or draggables under this object keep working while it
        /// sits on top.
        /// </summary>
        public void OnBeginDrag(PointerEventData data)
        {
            UIUtil.PenetrateEvent<IBeginDragHandler>(data, ExecuteEvents.beginDragHandler, isPenetrateOnce);
        }

        public void OnDrag(PointerEventData data)
        {
            UIUtil.PenetrateEvent<IDragHandler>(data, ExecuteEvents.dragHandler, isPenetrateOnce);
        }

        public void OnEndDrag(PointerEventData data)
        {
            UIUtil.PenetrateEvent<IEndDragHandler>(data, ExecuteEvents.endDragHandler, isPenetrateOnce);
        }
    }
}
