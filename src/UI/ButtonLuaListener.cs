/*
 * Sends Unity UI pointer events on this object to Lua functions held in public fields, and calls
 * each one only when its field is set. A long press is timed across three methods. OnPointerDown
 * records the press time, Update checks it every frame and fires onLongPress once, and OnPointerUp
 * or OnPointerExit stops the timer. The isLongPressTriggered flag stays set after release, so
 * OnPointerUp can send onLongPressUp and OnPointerClick can drop the normal click. OnDestroy
 * disposes every stored Lua function.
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
    [AddComponentMenu("[ExUI]/监听/ButtonLuaListener")]
    public class ButtonLuaListener : MonoBehaviour,
        IPointerEnterHandler,
        IPointerDownHandler,
        IPointerUpHandler,
        IPointerClickHandler,
        IPointerExitHandler
    {
        /// <summary>
        /// 不支持匿名函数
        /// </summary>
        public LuaFunction
            onPointerEnter,
            onPointerExit,
            onClickDown,
            onClickUp,
            onClick,
            onDblClick,
            onLongPress,
            onLongPressUp;

        /// <summary>
        /// Seconds, compared against Time.time, that the pointer must stay down before onLongPress
        /// fires. It is hidden in the Inspector but stays public for code to set.
        /// </summary>
        [HideInInspector]
        public float longPressDuration = 1.0f; // 长按的持续时间，可以根据需要调整
        private bool isPointerDown; // 指针是否按下
        private bool isLongPressTriggered; // 长按事件是否已触发
        private float pointerDownTime; // 指针按下的时间

        /// <summary>
        /// Reuses the listener already on the object or adds one, so repeated calls share one
        /// component and its callbacks.
        /// </summary>
        public static ButtonLuaListener Get(GameObject go)
        {
            ButtonLuaListener listener = go.GetComponent<ButtonLuaListener>();
            if (listener == null) listener = go.AddComponent<ButtonLuaListener>();
            return listener;
        }

        public static ButtonLuaListener Get(Component component)
        {
            return Get(component.gameObject);
        }

        private void Update()
        {
            // Example: a press at Time.time 5.0 with the default 1.0 fires onLongPress on the
            // first frame at or after 6.0. The flag then blocks further firing until the next
            // press.
            if (isPointerDown && !isLongPressTriggered && Time.time - pointerDownTime >= longPressDuration)
            {
                // 长按事件触发
                isLongPressTriggered = true;
                // Unlike the other callbacks, this one receives the GameObject, not the event
                // data.
                if (onLongPress != null) onLongPress.Call(gameObject);
            }
        }

        private void InvokeOnClick(PointerEventData data)
        {
            if (onClick != null)
            {
                onClick.Call(data);
            }
        }

        #region UGUI监听

        public void OnPointerClick(PointerEventData data)
        {
            // A clickCount of 2 fires onDblClick, and onClick still runs below for the same event.
            // A third quick click (count 3) runs only onClick.
            if (onDblClick != null && data.clickCount == 2)
            {
                onDblClick.Call(data);
            }

            // When a long-press handler is set, a click that follows a fired long press is
            // dropped, because OnPointerUp leaves isLongPressTriggered true.
            if (onLongPress != null)
            {
                if (!isLongPressTriggered)
                {
                    InvokeOnClick(data);
                }
            }
            else
            {
                InvokeOnClick(data);
            }
        }

        public void OnPointerDown(PointerEventData data)
        {
            if (onClickDown != null) onClickDown.Call(data);
            // 开始监听长按
            isPointerDown = true;
            isLongPressTriggered = false; // 重置长按触发标记
            pointerDownTime = Time.time; // 记录指针按下的时间
        }

        public void OnPointerUp(PointerEventData data)
        {
            if (onClickUp != null) onClickUp.Call(data);
            // 停止监听长按
            isPointerDown = false;

            if (isLongPressTriggered && onLongPressUp != null)
            {
                onLongPressUp.Call(data);
            }
        }

        public void OnPointerEnter(PointerEventData data)
        {
            if (onPointerEnter != null) onPointerEnter.Call(data);
        }

        public void OnPointerExit(PointerEventData data)
        {
            if (onPointerExit != null) onPointerExit.Call(data);
            isPointerDown = false;
        }

        #endregion

        private void OnDestroy()
        {
            DisposeLuaFunc(onPointerEnter);
            DisposeLuaFunc(onPointerExit);
            DisposeLuaFunc(onClickDown);
            DisposeLuaFunc(onClickUp);
            DisposeLuaFunc(onClick);
            DisposeLuaFunc(onDblClick);
            DisposeLuaFunc(onLongPress);
            DisposeLuaFunc(onLongPressUp);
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
