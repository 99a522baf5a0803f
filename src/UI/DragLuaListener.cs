/*
 * Passes the three drag phases on this object to optional Lua functions, each with the event's
 * PointerEventData. Get returns the existing component or adds one, so callers on one object share
 * its fields. OnDestroy disposes each stored Lua function.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using LuaInterface;

namespace UI
{
    /// <summary>
    /// Lua调用专属组件
    /// </summary>
    [AddComponentMenu("[ExUI]/监听/DragLuaListener")]
    public class DragLuaListener : MonoBehaviour,
        IBeginDragHandler,
        IDragHandler,
        IEndDragHandler
    {
        /// <summary>
        /// 不支持匿名函数
        /// </summary>
        public LuaFunction
            onBeginDrag,
            onDrag,
            onEndDrag;

        /// <summary>
        /// Adds the component only when the object lacks one, so repeated calls return the same
        /// listener.
        /// </summary>
        public static DragLuaListener Get(GameObject go)
        {
            DragLuaListener listener = go.GetComponent<DragLuaListener>();
            if (listener == null) listener = go.AddComponent<DragLuaListener>();
            return listener;
        }

        public static DragLuaListener Get(Component component)
        {
            return Get(component.gameObject);
        }

        /// <summary>
        /// Each handler does nothing while its Lua field is unset.
        /// </summary>
        public void OnBeginDrag(PointerEventData data)
        {
            if (onBeginDrag != null) onBeginDrag.Call(data);
        }

        public void OnDrag(PointerEventData data)
        {
            if (onDrag != null) onDrag.Call(data);
        }

        public void OnEndDrag(PointerEventData data)
        {
            if (onEndDrag != null) onEndDrag.Call(data);
        }

        private void OnDestroy()
        {
            DisposeLuaFunc(onBeginDrag);
            DisposeLuaFunc(onDrag);
            DisposeLuaFunc(onEndDrag);
        }

        private void DisposeLuaFunc(LuaFunction luaFunc)
        {
            if (luaFunc != null)
            {
                luaFunc.Dispose();
                luaFunc = null;
            }
        }
    }
}
