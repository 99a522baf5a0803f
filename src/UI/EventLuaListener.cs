/*
 * Unity EventSystem callbacks are forwarded to Lua here. EventLuaListener derives from
 * EventTrigger and overrides its pointer, drag, scroll, submit and selection handlers. Each
 * override passes the event data to the matching LuaFunction field and does nothing if that field
 * is null. Lua code gets the component through Get, assigns the fields it needs, and relies on
 * OnDestroy to dispose them.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using LuaInterface;

namespace UI
{
    /// <summary>
    /// 事件监听器
    /// </summary>
    [AddComponentMenu("[ExUI]/监听/EventLuaListener")]
    public class EventLuaListener : EventTrigger
    {
        /// <summary>
        /// These fields are public so Lua can assign them directly. A field left null makes its
        /// event a no-op.
        /// </summary>
        public LuaFunction
            onClickDown,
            onClickUp,
            onClick,
            onBeginDrag,
            onDrag,
            onEndDrag,
            onPointerEnter,
            onPointerExit,
            onScroll,
            onSubmit,
            onSelect,
            onDeselect,
            onUpdateSelect;

        /// <summary>
        /// Returns the existing listener, or adds one, so repeated calls never stack duplicate
        /// components on the same object.
        /// </summary>
        public static EventLuaListener Get(GameObject go)
        {
            EventLuaListener listener = go.GetComponent<EventLuaListener>();
            if (listener == null) listener = go.AddComponent<EventLuaListener>();
            return listener;
        }

        /// <summary>
        /// This overload only resolves the component's GameObject, so both overloads find or create
        /// the same single listener.
        /// </summary>
        public static EventLuaListener Get(Component component)
        {
            return Get(component.gameObject);
        }

        /// <summary>
        /// None of these overrides calls the base method, so entries set up in the EventTrigger's
        /// own trigger list do not run for these events.
        /// </summary>
        public override void OnPointerDown(PointerEventData data)
        {
            if (onClickDown != null) onClickDown.Call(data);
        }

        public override void OnPointerUp(PointerEventData data)
        {
            if (onClickUp != null) onClickUp.Call(data);
        }

        public override void OnPointerClick(PointerEventData data)
        {
            if (onClick != null) onClick.Call(data);
        }

        /// <summary>
        /// The base class implements the drag interfaces, so the EventSystem sends drags to this
        /// object even when the drag fields are null. A parent such as a ScrollRect therefore does
        /// not get those drags.
        /// </summary>
        public override void OnBeginDrag(PointerEventData data)
        {
            if (onBeginDrag != null) onBeginDrag.Call(data);
        }

        public override void OnDrag(PointerEventData data)
        {
            if (onDrag != null) onDrag.Call(data);
        }

        public override void OnEndDrag(PointerEventData data)
        {
            if (onEndDrag != null) onEndDrag.Call(data);
        }

        public override void OnPointerEnter(PointerEventData data)
        {
            if (onPointerEnter != null) onPointerEnter.Call(data);
        }

        public override void OnPointerExit(PointerEventData data)
        {
            if (onPointerExit != null) onPointerExit.Call(data);
        }

        public override void OnScroll(PointerEventData data)
        {
            if (onScroll != null) onScroll.Call(data);
        }

        /// <summary>
        /// Submit, select, deselect and update-selected pass BaseEventData rather than
        /// PointerEventData, so Lua handlers for them get no pointer position or button.
        /// </summary>
        public override void OnSubmit(BaseEventData data)
        {
            if (onSubmit != null) onSubmit.Call(data);
        }

        public override void OnSelect(BaseEventData data)
        {
            if (onSelect != null) onSelect.Call(data);
        }

        public override void OnDeselect(BaseEventData data)
        {
            if (onDeselect != null) onDeselect.Call(data);
        }

        /// <summary>
        /// For a selected object, this runs every frame.
        /// </summary>
        public override void OnUpdateSelected(BaseEventData data)
        {
            if (onUpdateSelect != null) onUpdateSelect.Call(data);
        }

        /// <summary>
        /// Lua references are released when the component is destroyed, so callbacks must not be
        /// reused after this object is gone.
        /// </summary>
        private void OnDestroy()
        {
            // Each field goes through DisposeLuaFunc, which skips any that are null, so unassigned
            // callbacks need no special handling.
            DisposeLuaFunc(onClickDown);
            DisposeLuaFunc(onClickUp);
            DisposeLuaFunc(onClick);
            DisposeLuaFunc(onBeginDrag);
            DisposeLuaFunc(onDrag);
            DisposeLuaFunc(onEndDrag);
            DisposeLuaFunc(onPointerEnter);
            DisposeLuaFunc(onPointerExit);
            DisposeLuaFunc(onScroll);
            DisposeLuaFunc(onSubmit);
            DisposeLuaFunc(onSelect);
            DisposeLuaFunc(onDeselect);
            DisposeLuaFunc(onUpdateSelect);
        }

        private void DisposeLuaFunc(LuaFunction luaFunc)
        {
            if (luaFunc != null)
            {
                luaFunc.Dispose();
                // This only clears the local parameter; the field itself still holds the disposed
                // function.
                luaFunc = null;
            }
        }
    }
}
