/*
 * Passes begin-drag, drag and end-drag on this object to objects below it through
 * UIUtil.PenetrateEvent. All three phases use the same isPenetrateOnce setting, so a drag is
 * relayed with the same depth from start to end.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UI
{
    /// <summary>
    /// 适用于穿透滚动
    /// 因为部分ScrollRect接收不到拖动时间便创建一个专门透传事件的脚本
    /// </summary>
    [AddComponentMenu("[ExUI]/事件/PenetrateDragEventer")]
    public class PenetrateDragEventer : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        /// <summary>
        /// Forwarded to UIUtil.PenetrateEvent on each drag phase.
        /// </summary>
        [Header("是否事件只渗透一次")]
        public bool isPenetrateOnce = true;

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
