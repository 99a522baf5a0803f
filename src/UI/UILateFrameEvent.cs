/*
 * One-shot component: on its first LateUpdate it calls the Lua late-frame hook on the assigned
 * view, then disables and removes itself.
 */
using UnityEngine;

namespace UI
{
    public class UILateFrameEvent : MonoBehaviour
    {
        private UIView uiView;
        public void SetUIView(UIView uiView)
        {
            this.uiView = uiView;
        }

        void CallUILateFrameEvent()
        {
            uiView.CallLuaFunc_OnLateFrameEvent();

            uiView = null;
            enabled = false;
            Destroy(this);
        }
        void LateUpdate()
        {
            CallUILateFrameEvent();
        }
    }
}
