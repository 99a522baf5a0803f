/*
 * Relays each value change of a UILib.InputField to one Lua function, passing the new text. Get
 * ensures the component exists and always calls SetInputField. That call caches the field and
 * registers OnValueChanged. OnDestroy detaches listeners from the cached field and disposes the
 * Lua function.
 */
using UnityEngine;
using UnityEngine.Events;
using LuaInterface;

namespace UI
{
    /// <summary>
    /// Lua调用专属组件
    /// </summary>
    [RequireComponent(typeof(UILib.InputField))]
    [AddComponentMenu("[ExUI]/监听/InputFieldLuaListener")]
    public class InputFieldLuaListener : MonoBehaviour
    {
        private UILib.InputField inputField;

        /// <summary>
        /// 不支持匿名函数
        /// </summary>
        public LuaFunction onValueChanged;

        public static InputFieldLuaListener Get(GameObject go)
        {
            InputFieldLuaListener listener = go.GetComponent<InputFieldLuaListener>();
            if (listener == null) listener = go.AddComponent<InputFieldLuaListener>();
            // SetInputField removes OnValueChanged before adding it, so calling Get twice still
            // runs the callback once per edit.
            listener.SetInputField();
            return listener;
        }

        public static InputFieldLuaListener Get(Component component)
        {
            return Get(component.gameObject);
        }

        /// <summary>
        /// Stores the input field for OnDestroy, so OnDestroy needs this to have been called at
        /// least once.
        /// </summary>
        public void SetInputField()
        {
            inputField = GetComponent<UILib.InputField>();
            inputField.onValueChanged.RemoveListener(OnValueChanged);
            inputField.onValueChanged.AddListener(OnValueChanged);
        }

        /// <summary>
        /// A change arrives while onValueChanged is unset is ignored.
        /// </summary>
        public void OnValueChanged(string value)
        {
            if (onValueChanged != null) onValueChanged.Call(value);
        }

        private void OnDestroy()
        {
            // This removes all script-added listeners on the field's event, including any
            // registered by other code.
            inputField.onValueChanged.RemoveAllListeners();
            if (onValueChanged != null)
            {
                onValueChanged.Dispose();
                onValueChanged = null;
            }
        }
    }
}
