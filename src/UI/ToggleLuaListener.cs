/*
 * Connects a UILib.Toggle to Lua callbacks: Get adds or reuses the listener and hooks the toggle's
 * value change, BindClickEvent routes clicks, and OnDestroy unhooks the toggle and disposes the
 * Lua functions.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using LuaInterface;

namespace UI
{
    /// <summary>
    /// Toggle事件监听（lua）
    /// </summary>
    [RequireComponent(typeof(UILib.Toggle))]
    [AddComponentMenu("[ExUI]/监听/ToggleLuaListener")]
    public class ToggleLuaListener : MonoBehaviour
    {
        private UILib.Toggle toggle;
        public LuaFunction onValueChanged;
        public LuaFunction onClick;

        public static ToggleLuaListener Get(GameObject go)
        {
            ToggleLuaListener listener = go.GetComponent<ToggleLuaListener>();
            if (listener == null) listener = go.AddComponent<ToggleLuaListener>();
            listener.SetToggle();
            return listener;
        }

        public static ToggleLuaListener Get(Component component)
        {
            return Get(component.gameObject);
        }

        public void SetToggle()
        {
            toggle = GetComponent<UILib.Toggle>();
            // Removing first keeps repeated Get calls from registering OnValueChanged twice.
            toggle.onValueChanged.RemoveListener(OnValueChanged);
            toggle.onValueChanged.AddListener(OnValueChanged);
        }

        public void OnValueChanged(bool state)
        {
            // A null Lua function leaves the value change unhandled.
            if (onValueChanged != null)
            {
                onValueChanged.Call(state);
            }
        }

        /// <summary>
        /// Relies on SetToggle having filled toggle, which Get does.
        /// </summary>
        public void BindClickEvent(LuaFunction callBack)
        {
            onClick = callBack;
            toggle.BindClickEvent(OnClick);
        }

        public void OnClick(bool state)
        {
            if (onClick != null)
            {
                onClick.Call(state);
            }
        }

        private void OnDestroy()
        {
            // Removes all runtime listeners on the toggle's value event, including any added by
            // other code, not just OnValueChanged.
            toggle.onValueChanged.RemoveAllListeners();
            if (onValueChanged != null)
            {
                // Disposing the Lua functions releases their references to the Lua side before the
                // fields are cleared.
                onValueChanged.Dispose();
                onValueChanged = null;
            }

            toggle.ClearLuaClick();
            if (onClick != null)
            {
                onClick.Dispose();
                onClick = null;
            }
        }
    }
}
