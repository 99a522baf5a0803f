/*
 * Forwards the EventSystem's begin-drag, drag and end-drag events for its object to optional
 * delegates that callers set after fetching the component with Get.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// 拖拽事件监听
    /// </summary>
    [AddComponentMenu("[ExUI]/监听/DragListener")]
    public class DragListener : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public VoidDataDelegate onBeginDrag;
        public VoidDataDelegate onDrag;
        public VoidDataDelegate onEndDrag;

        public static DragListener Get(GameObject go)
        {
            DragListener listener = go.GetComponent<DragListener>();
            // Reuses an existing listener, so repeated Get calls on one object share the same
            // delegates.
            if (listener == null) listener = go.AddComponent<DragListener>();
            return listener;
        }

        public static DragListener Get(Component component)
        {
            return Get(component.gameObject);
        }

        public void OnBeginDrag(PointerEventData data)
        {
            // A null delegate means the event is ignored.
            if (onBeginDrag != null) { onBeginDrag(data); }
        }

        public void OnDrag(PointerEventData data)
        {
            if (onDrag != null) { onDrag(data); }
        }

        public void OnEndDrag(PointerEventData data)
        {
            if (onEndDrag != null) { onEndDrag(data); }
        }

        private void OnDestroy()
        {
            // Dropping the delegates on destroy releases the references to the callers' handlers.
            onBeginDrag = null;
            onDrag = null;
            onEndDrag = null;
        }
    }
}
