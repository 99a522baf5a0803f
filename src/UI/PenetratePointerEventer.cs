/*
 * Forwards pointer down, up and click from this object to the UI beneath it through
 * UIUtil.PenetrateEvent. A click is relayed as a submit first and then as a click. isPenetrateOnce
 * applies to each forwarded event.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// 适用于穿透点击
    /// </summary>
    [AddComponentMenu("[ExUI]/事件/PenetratePointerEventer")]
    public class PenetratePointerEventer : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
    {
        /// <summary>
        /// Shared by all four UIUtil.PenetrateEvent calls below.
        /// </summary>
        [Header("是否事件只渗透一次")]
        public bool isPenetrateOnce = true;

        /// <summary>
        /// Forwarding down and up along with the click gives underlying elements the full press
        /// sequence.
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
            // Submit is sent first and click second; an element handling both gets only the click.
            UIUtil.PenetrateEvent<ISubmitHandler>(data, UIUtil.PenetrateSubmit, isPenetrateOnce);
            UIUtil.PenetrateEvent<IPointerClickHandler>(data, ExecuteEvents.pointerClickHandler, isPenetrateOnce);
        }
    }
}
