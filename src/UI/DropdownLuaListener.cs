/*
 * Connects a UILib.Dropdown's value-changed event to one Lua function that receives the selected
 * index. Get adds the listener if needed and always calls SetDropdown, which caches the dropdown
 * and subscribes OnValueChanged. OnDestroy unsubscribes and disposes the Lua function.
 */
using UnityEngine;
using UnityEngine.Events;
using LuaInterface;

namespace UI
{
    /// <summary>
    /// Lua调用专属组件
    /// </summary>
    [RequireComponent(typeof(UILib.Dropdown))]
    [AddComponentMenu("[ExUI]/监听/DropdownLuaListener")]
    public class DropdownLuaListener : MonoBehaviour
    {
        private UILib.Dropdown dropdown;

        /// <summary>
        /// 不支持匿名函数
        /// </summary>
        public LuaFunction onValueChanged;

        public static DropdownLuaListener Get(GameObject go)
        {
            DropdownLuaListener listener = go.GetComponent<DropdownLuaListener>();
            if (listener == null) listener = go.AddComponent<DropdownLuaListener>();
            // Each call re-registers OnValueChanged on the dropdown, so the callback still runs
            // once per change.
            listener.SetDropdown();
            return listener;
        }

        public static DropdownLuaListener Get(Component component)
        {
            return Get(component.gameObject);
        }

        /// <summary>
        /// Also caches the dropdown that OnDestroy uses later, so OnDestroy relies on this having
        /// run at least once.
        /// </summary>
        public void SetDropdown()
        {
            dropdown = GetComponent<UILib.Dropdown>();
            dropdown.onValueChanged.RemoveListener(OnValueChanged);
            dropdown.onValueChanged.AddListener(OnValueChanged);
        }

        public void OnValueChanged(int index)
        {
            if (onValueChanged != null) onValueChanged.Call(index);
        }

        private void OnDestroy()
        {
            // RemoveAllListeners clears every script-added listener on this dropdown's event, not
            // only the one added by this component.
            dropdown.onValueChanged.RemoveAllListeners();
            if (onValueChanged != null)
            {
                onValueChanged.Dispose();
                onValueChanged = null;
            }
        }
    }
}
