/*
 * Wraps Lua functions so they can stand in for the C# callbacks of joystick and UI event types,
 * with one private nested class per callback type, each deriving from LuaDelegate. Most classes
 * have two invoke methods. Call is used when only a function is bound. CallWithSelf first pushes
 * the bound table, so the Lua function receives that table as its first parameter, as a method
 * called with colon syntax would. Both methods drive the shared func field through the same
 * sequence: BeginPCall, push arguments in declaration order, PCall, read any result, then
 * EndPCall. Results are converted to the delegate's C# return type by an explicit cast.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine.SceneManagement;

public partial class DelegateFactory {
    private partial class EasyJoystick_JoystickTapHandler_Event : LuaInterface.LuaDelegate {
        /// <summary>
        /// Pushes the bound table first and the joystick event second, so the Lua side receives
        /// them as its first two parameters. The MovingJoystick goes through PushObject, the
        /// general object path, rather than a typed overload.
        /// </summary>
        public void CallWithSelf(MovingJoystick param0) {
            func.BeginPCall();
            // The cast to LuaBaseRef makes C# overload resolution pick the Push overload for Lua
            // references instead of a general object overload.
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PushObject((object)(param0));
            // PCall runs the pushed function with the arguments above it. This is a void callback,
            // so no result is read afterwards.
            func.PCall();
            // EndPCall closes the call that BeginPCall opened. The pair brackets every invocation
            // in this file except the parameterless void Call methods, which use func.Call.
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the double-tap joystick callback. It has the same shape as the tap
    /// and touch-up adapters: one MovingJoystick argument and no result.
    /// </summary>
    private class EasyJoystick_JoystickDoubleTapHandler_Event : LuaInterface.LuaDelegate {
        /// <summary>
        /// Binds only the Lua function. Pair this form with Call, because CallWithSelf pushes a
        /// table that this constructor does not receive.
        /// </summary>
        public EasyJoystick_JoystickDoubleTapHandler_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        /// <summary>
        /// Passes both the function and a table to the LuaDelegate base. CallWithSelf later pushes
        /// the self field ahead of the joystick argument.
        /// </summary>
        public EasyJoystick_JoystickDoubleTapHandler_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        /// <summary>
        /// Pushes the joystick as a plain object and reads nothing back, so any values the Lua
        /// function returns are ignored.
        /// </summary>
        public void Call(MovingJoystick param0) {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Same as Call with the bound table pushed first. The Lua function therefore sees (self,
        /// joystick) in that order.
        /// </summary>
        public void CallWithSelf(MovingJoystick param0) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the joystick touch-up callback, taking one MovingJoystick and
    /// returning nothing.
    /// </summary>
    private class EasyJoystick_JoystickTouchUpHandler_Event : LuaInterface.LuaDelegate {
        public EasyJoystick_JoystickTouchUpHandler_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public EasyJoystick_JoystickTouchUpHandler_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        /// <summary>
        /// The only argument goes through PushObject, matching the tap and double-tap adapters.
        /// </summary>
        public void Call(MovingJoystick param0) {
            func.BeginPCall();
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Pushes the table before the joystick. Reordering these pushes would hand the joystick to
        /// the Lua function's first parameter.
        /// </summary>
        public void CallWithSelf(MovingJoystick param0) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PushObject((object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a parameterless Lua function to the spring panel's finish notification.
    /// </summary>
    private class SpringPanel_OnFinished_Event : LuaInterface.LuaDelegate {
        public SpringPanel_OnFinished_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public SpringPanel_OnFinished_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call() {
            // With no arguments and no result, func.Call runs the function directly instead of the
            // explicit Begin/Push/PCall/End sequence.
            func.Call();
        }

        /// <summary>
        /// Needs the explicit sequence, because the bound table must be pushed as the only argument
        /// before PCall.
        /// </summary>
        public void CallWithSelf() {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the center-on-child callback, which passes one GameObject.
    /// </summary>
    private class UICenterOnChild_OnCenterCallback_Event : LuaInterface.LuaDelegate {
        public UICenterOnChild_OnCenterCallback_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICenterOnChild_OnCenterCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call(UnityEngine.GameObject param0) {
            func.BeginPCall();
            // PushSealed with GameObject as its type argument pushes the object through the
            // generic push for that sealed type.
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0) {
            func.BeginPCall();
            // The table goes first, so the Lua function's signature is (self, gameObject).
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a parameterless Lua function to the grid's reposition notification.
    /// </summary>
    private class UIGrid_OnReposition_Event : LuaInterface.LuaDelegate {
        public UIGrid_OnReposition_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIGrid_OnReposition_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call() {
            // No arguments and no result, so the direct func.Call path is enough.
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Lets a Lua function serve as a Comparison of two Transforms, as used when sorting. The Lua
    /// function must return a number.
    /// </summary>
    private class System_Comparison_UnityEngine_Transform_Event : LuaInterface.LuaDelegate {
        public System_Comparison_UnityEngine_Transform_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public System_Comparison_UnityEngine_Transform_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        /// <summary>
        /// Pushes both transforms as engine objects, runs the function and reads its first result
        /// as a number. The cast to int truncates toward zero: a Lua return of -0.5 becomes 0, so
        /// the pair compares as equal, and 1.7 becomes 1.
        /// </summary>
        public int Call(UnityEngine.Transform param0, UnityEngine.Transform param1) {
            int ret;
            func.BeginPCall();
            // Casting to UnityEngine.Object selects the Push overload for engine objects.
            func.Push((UnityEngine.Object)(param0));
            func.Push((UnityEngine.Object)(param1));
            func.PCall();
            // The result is read after PCall and before EndPCall, while the call is still open.
            ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// Same as Call with the bound table pushed first, so the Lua function receives (self, a,
        /// b). Its numeric result is truncated to int in the same way.
        /// </summary>
        public int CallWithSelf(UnityEngine.Transform param0, UnityEngine.Transform param1) {
            int ret;
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push((UnityEngine.Object)(param0));
            func.Push((UnityEngine.Object)(param1));
            func.PCall();
            ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Adapts a parameterless Lua function to the void delegate type.
    /// </summary>
    private class voidDelegate_Event : LuaInterface.LuaDelegate {
        public voidDelegate_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public voidDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        /// <summary>
        /// Pushes the bound table as the sole argument, then runs the function.
        /// </summary>
        public void CallWithSelf() {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the popup list's legacy callback, which passes one string.
    /// </summary>
    private class UIPopupList_LegacyEvent_Event : LuaInterface.LuaDelegate {
        public UIPopupList_LegacyEvent_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIPopupList_LegacyEvent_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call(string param0) {
            func.BeginPCall();
            // The string goes through the string overload of Push, selected by its static type.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            // The table is pushed before the string, so the string lands in the Lua function's
            // second parameter.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a parameterless Lua function to the progress bar's drag-finished notification.
    /// </summary>
    private class UIProgressBar_OnDragFinished_Event : LuaInterface.LuaDelegate {
        public UIProgressBar_OnDragFinished_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIProgressBar_OnDragFinished_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Lets a Lua function serve as an Action that receives the progress bar itself.
    /// </summary>
    private class System_Action_UIProgressBar_Event : LuaInterface.LuaDelegate {
        public System_Action_UIProgressBar_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public System_Action_UIProgressBar_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call(UIProgressBar param0) {
            func.BeginPCall();
            // The cast to UnityEngine.Object selects the engine-object overload of Push for the
            // progress bar.
            func.Push((UnityEngine.Object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UIProgressBar param0) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push((UnityEngine.Object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a parameterless Lua function to the scroll view's drag notification.
    /// </summary>
    private class UIScrollView_OnDragNotification_Event : LuaInterface.LuaDelegate {
        public UIScrollView_OnDragNotification_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIScrollView_OnDragNotification_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the scroll view's press callback, which passes a single bool.
    /// </summary>
    private class UIScrollView_OnPressCallback_Event : LuaInterface.LuaDelegate {
        public UIScrollView_OnPressCallback_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIScrollView_OnPressCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call(bool param0) {
            func.BeginPCall();
            // The bool is pushed through the bool overload, so Lua receives a boolean.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(bool param0) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the scroll view's drag callback, which passes a Vector2.
    /// </summary>
    private class UIScrollView_OnDragCallback_Event : LuaInterface.LuaDelegate {
        public UIScrollView_OnDragCallback_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIScrollView_OnDragCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call(UnityEngine.Vector2 param0) {
            func.BeginPCall();
            // The Push overload is chosen by the argument's static Vector2 type.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector2 param0) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to a callback whose two Vector3 parameters are passed by ref.
    /// </summary>
    private class UIScrollView_SimpleBounds_Event : LuaInterface.LuaDelegate {
        public UIScrollView_SimpleBounds_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIScrollView_SimpleBounds_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        /// <summary>
        /// Both vectors are pushed as values through PushSealed, and nothing is read from Lua after
        /// PCall. As a result, this method assigns nothing to param0 or param1.
        /// </summary>
        public void Call(ref UnityEngine.Vector3 param0, ref UnityEngine.Vector3 param1) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.Vector3>(param0);
            func.PushSealed<UnityEngine.Vector3>(param1);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Same as Call with the bound table pushed first. The two vectors follow in declaration
        /// order.
        /// </summary>
        public void CallWithSelf(ref UnityEngine.Vector3 param0, ref UnityEngine.Vector3 param1) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PushSealed<UnityEngine.Vector3>(param0);
            func.PushSealed<UnityEngine.Vector3>(param1);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a parameterless Lua function to the table's reposition notification.
    /// </summary>
    private class UITable_OnReposition_Event : LuaInterface.LuaDelegate {
        public UITable_OnReposition_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UITable_OnReposition_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the toggle's validation callback, which takes a bool and returns a
    /// bool.
    /// </summary>
    private class UIToggle_Validate_Event : LuaInterface.LuaDelegate {
        public UIToggle_Validate_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIToggle_Validate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        /// <summary>
        /// Pushes the incoming bool, runs the function and reads the function's first result as a
        /// boolean before EndPCall closes the call.
        /// </summary>
        public bool Call(bool param0) {
            bool ret;
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // CheckBoolean reads the result as a boolean, and the value is returned to the C#
            // caller unchanged.
            ret = (bool)func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// Identical to Call except that the bound table is pushed first, so the Lua function's
        /// second parameter holds the bool.
        /// </summary>
        public bool CallWithSelf(bool param0) {
            bool ret;
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push(param0);
            func.PCall();
            ret = (bool)func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Adapts a Lua function to the wrap content's item-initialisation callback, which passes a
    /// GameObject and two ints.
    /// </summary>
    private class UIWrapContent_OnInitializeItem_Event : LuaInterface.LuaDelegate {
        public UIWrapContent_OnInitializeItem_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIWrapContent_OnInitializeItem_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        /// <summary>
        /// Arguments go in declaration order, so Lua receives the object, then param1, then param2.
        /// Both ints arrive as plain numbers, so swapping the two pushes would silently swap their
        /// meaning.
        /// </summary>
        public void Call(UnityEngine.GameObject param0, int param1, int param2) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the table in front, the Lua function sees four parameters: self, the object and the
        /// two ints.
        /// </summary>
        public void CallWithSelf(UnityEngine.GameObject param0, int param1, int param2) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the widget's visibility-change callback, which passes one bool.
    /// </summary>
    private class UIWidget_OnVisibleChange_Event : LuaInterface.LuaDelegate {
        public UIWidget_OnVisibleChange_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIWidget_OnVisibleChange_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call(bool param0) {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(bool param0) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a parameterless Lua function to the widget's dimensions-changed notification.
    /// </summary>
    private class UIWidget_OnDimensionsChanged_Event : LuaInterface.LuaDelegate {
        public UIWidget_OnDimensionsChanged_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIWidget_OnDimensionsChanged_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the widget's post-fill callback, which carries the widget, an int
    /// and three BetterList buffers.
    /// </summary>
    private class UIWidget_OnPostFillCallback_Event : LuaInterface.LuaDelegate {
        public UIWidget_OnPostFillCallback_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIWidget_OnPostFillCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        /// <summary>
        /// Pushes the widget as an engine object, the int as a number and the three BetterList
        /// buffers as general objects, in exactly that order.
        /// </summary>
        public void Call(UIWidget param0, int param1, BetterList<UnityEngine.Vector3> param2, BetterList<UnityEngine.Vector2> param3, BetterList<UnityEngine.Color32> param4) {
            func.BeginPCall();
            func.Push((UnityEngine.Object)(param0));
            func.Push(param1);
            // The BetterList buffers are not engine objects, so they go through PushObject rather
            // than the UnityEngine.Object overload.
            func.PushObject((System.Object)(param2));
            func.PushObject((System.Object)(param3));
            func.PushObject((System.Object)(param4));
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Same five pushes as Call, preceded by the bound table. The Lua function therefore takes
        /// six parameters.
        /// </summary>
        public void CallWithSelf(UIWidget param0, int param1, BetterList<UnityEngine.Vector3> param2, BetterList<UnityEngine.Vector2> param3, BetterList<UnityEngine.Color32> param4) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push((UnityEngine.Object)(param0));
            func.Push(param1);
            func.PushObject((System.Object)(param2));
            func.PushObject((System.Object)(param3));
            func.PushObject((System.Object)(param4));
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the draw call's render callback, which passes the Material in use.
    /// </summary>
    private class UIDrawCall_OnRenderCallback_Event : LuaInterface.LuaDelegate {
        public UIDrawCall_OnRenderCallback_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIDrawCall_OnRenderCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call(UnityEngine.Material param0) {
            func.BeginPCall();
            // The cast to UnityEngine.Object routes the Material through the engine-object
            // overload of Push.
            func.Push((UnityEngine.Object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Material param0) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push((UnityEngine.Object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the widget's hit-check callback, which takes a Vector3 and returns
    /// a bool.
    /// </summary>
    private class UIWidget_HitCheck_Event : LuaInterface.LuaDelegate {
        public UIWidget_HitCheck_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIWidget_HitCheck_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        /// <summary>
        /// Pushes the position, runs the function, and returns its first result read as a boolean.
        /// </summary>
        public bool Call(UnityEngine.Vector3 param0) {
            bool ret;
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            ret = (bool)func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// Same as Call with the bound table in front. The boolean result is read before EndPCall.
        /// </summary>
        public bool CallWithSelf(UnityEngine.Vector3 param0) {
            bool ret;
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push(param0);
            func.PCall();
            ret = (bool)func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Adapts a Lua function to the widget's draw-call-changed callback, which passes a UIDrawCall.
    /// </summary>
    private class UIWidget_OnDrawCallChanged_Event : LuaInterface.LuaDelegate {
        public UIWidget_OnDrawCallChanged_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIWidget_OnDrawCallChanged_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call(UIDrawCall param0) {
            func.BeginPCall();
            // The cast to UnityEngine.Object selects the engine-object overload for the draw call.
            func.Push((UnityEngine.Object)(param0));
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UIDrawCall param0) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push((UnityEngine.Object)(param0));
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function that returns a map from GameObject to string for the atlas.
    /// </summary>
    private class UIAtlas_delGetSpriteAtlasMap_Event : LuaInterface.LuaDelegate {
        public UIAtlas_delGetSpriteAtlasMap_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIAtlas_delGetSpriteAtlasMap_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        /// <summary>
        /// Takes no arguments, yet it uses the explicit Begin/PCall/End sequence instead of
        /// func.Call, because the result must be read before EndPCall.
        /// </summary>
        public System.Collections.Generic.Dictionary<UnityEngine.GameObject, string> Call() {
            System.Collections.Generic.Dictionary<UnityEngine.GameObject, string> ret;
            func.BeginPCall();
            func.PCall();
            // CheckObject receives the exact Dictionary type, and its result is cast to that type
            // for the return.
            ret = (System.Collections.Generic.Dictionary<UnityEngine.GameObject, string>)func.CheckObject(typeof(System.Collections.Generic.Dictionary<UnityEngine.GameObject, string>));
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// Pushes only the bound table, then reads the dictionary result the same way Call does.
        /// </summary>
        public System.Collections.Generic.Dictionary<UnityEngine.GameObject, string> CallWithSelf() {
            System.Collections.Generic.Dictionary<UnityEngine.GameObject, string> ret;
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PCall();
            ret = (System.Collections.Generic.Dictionary<UnityEngine.GameObject, string>)func.CheckObject(typeof(System.Collections.Generic.Dictionary<UnityEngine.GameObject, string>));
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Adapts a Lua function that reports a key's state: it takes a KeyCode and returns a bool.
    /// </summary>
    private class UICamera_GetKeyStateFunc_Event : LuaInterface.LuaDelegate {
        public UICamera_GetKeyStateFunc_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_GetKeyStateFunc_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public bool Call(UnityEngine.KeyCode param0) {
            bool ret;
            func.BeginPCall();
            // The KeyCode goes through the Push overload chosen for its static enum type.
            func.Push(param0);
            func.PCall();
            ret = (bool)func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public bool CallWithSelf(UnityEngine.KeyCode param0) {
            bool ret;
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push(param0);
            func.PCall();
            ret = (bool)func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Adapts a Lua function that returns an axis value for a named axis: a string in, a number
    /// out.
    /// </summary>
    private class UICamera_GetAxisFunc_Event : LuaInterface.LuaDelegate {
        public UICamera_GetAxisFunc_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_GetAxisFunc_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public float Call(string param0) {
            float ret;
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // The Lua number read by CheckNumber is cast to float before it is returned.
            ret = (float)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public float CallWithSelf(string param0) {
            float ret;
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push(param0);
            func.PCall();
            ret = (float)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Adapts a parameterless Lua function that returns a bool for the any-key query.
    /// </summary>
    private class UICamera_GetAnyKeyFunc_Event : LuaInterface.LuaDelegate {
        public UICamera_GetAnyKeyFunc_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_GetAnyKeyFunc_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        /// <summary>
        /// Even with no arguments, the explicit sequence is needed so the boolean result can be
        /// read before EndPCall.
        /// </summary>
        public bool Call() {
            bool ret;
            func.BeginPCall();
            func.PCall();
            ret = (bool)func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public bool CallWithSelf() {
            bool ret;
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PCall();
            ret = (bool)func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Adapts a parameterless Lua function to the screen-resize notification.
    /// </summary>
    private class UICamera_OnScreenResize_Event : LuaInterface.LuaDelegate {
        public UICamera_OnScreenResize_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_OnScreenResize_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a parameterless Lua function to the custom-input hook.
    /// </summary>
    private class UICamera_OnCustomInput_Event : LuaInterface.LuaDelegate {
        public UICamera_OnCustomInput_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_OnCustomInput_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a parameterless Lua function to the control-scheme change notification.
    /// </summary>
    private class UICamera_OnSchemeChange_Event : LuaInterface.LuaDelegate {
        public UICamera_OnSchemeChange_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_OnSchemeChange_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the camera's single-GameObject event delegate.
    /// </summary>
    private class UICamera_VoidDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_VoidDelegate_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_VoidDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call(UnityEngine.GameObject param0) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the camera's delegate that passes a GameObject and a bool.
    /// </summary>
    private class UICamera_BoolDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_BoolDelegate_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_BoolDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        /// <summary>
        /// The object goes through PushSealed and the bool through its own overload, in declaration
        /// order.
        /// </summary>
        public void Call(UnityEngine.GameObject param0, bool param1) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, bool param1) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the camera's delegate that passes a GameObject and a float.
    /// </summary>
    private class UICamera_FloatDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_FloatDelegate_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_FloatDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call(UnityEngine.GameObject param0, float param1) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, float param1) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the camera's delegate that passes a GameObject and a Vector2.
    /// </summary>
    private class UICamera_VectorDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_VectorDelegate_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_VectorDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call(UnityEngine.GameObject param0, UnityEngine.Vector2 param1) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.Vector2 param1) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the camera's delegate that passes two GameObjects.
    /// </summary>
    private class UICamera_ObjectDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_ObjectDelegate_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_ObjectDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        /// <summary>
        /// Both objects are pushed with PushSealed in declaration order, so the Lua function must
        /// not assume which one comes first beyond that order.
        /// </summary>
        public void Call(UnityEngine.GameObject param0, UnityEngine.GameObject param1) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PushSealed<UnityEngine.GameObject>(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.GameObject param1) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PushSealed<UnityEngine.GameObject>(param1);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the camera's delegate that passes a GameObject and a KeyCode.
    /// </summary>
    private class UICamera_KeyCodeDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_KeyCodeDelegate_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_KeyCodeDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call(UnityEngine.GameObject param0, UnityEngine.KeyCode param1) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.KeyCode param1) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to the camera's move delegate, which passes only a Vector2.
    /// </summary>
    private class UICamera_MoveDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_MoveDelegate_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_MoveDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public void Call(UnityEngine.Vector2 param0) {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector2 param0) {
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a parameterless Lua function that returns the touch count as an int.
    /// </summary>
    private class UICamera_GetTouchCountCallback_Event : LuaInterface.LuaDelegate {
        public UICamera_GetTouchCountCallback_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_GetTouchCountCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public int Call() {
            int ret;
            func.BeginPCall();
            func.PCall();
            // The Lua number is truncated toward zero by the cast, so a return of 2.9 yields a
            // count of 2.
            ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public int CallWithSelf() {
            int ret;
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.PCall();
            ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Adapts a Lua function that takes an int index and returns a UICamera.Touch.
    /// </summary>
    private class UICamera_GetTouchCallback_Event : LuaInterface.LuaDelegate {
        public UICamera_GetTouchCallback_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UICamera_GetTouchCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        public UICamera.Touch Call(int param0) {
            UICamera.Touch ret;
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // CheckObject is asked for the UICamera.Touch type, and its result is cast to that
            // type.
            ret = (UICamera.Touch)func.CheckObject(typeof(UICamera.Touch));
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// Pushes the bound table, then the index, so the index arrives in the Lua function's
        /// second parameter.
        /// </summary>
        public UICamera.Touch CallWithSelf(int param0) {
            UICamera.Touch ret;
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push(param0);
            func.PCall();
            ret = (UICamera.Touch)func.CheckObject(typeof(UICamera.Touch));
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Adapts a Lua function to the input field's character-validation callback, which takes the
    /// text, an int and a char and returns a char.
    /// </summary>
    private class UIInput_OnValidate_Event : LuaInterface.LuaDelegate {
        public UIInput_OnValidate_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }

        public UIInput_OnValidate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
            : base(func, self) {
        }

        /// <summary>
        /// Pushes the text, the int and the char in that order. The char is widened to int before
        /// it is pushed, so Lua receives its code: for example, 'a' arrives as 97.
        /// </summary>
        public char Call(string param0, int param1, char param2) {
            char ret;
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push((int)(param2));
            func.PCall();
            // The returned Lua number is cast back to char, so a return of 65 yields 'A' and a
            // return of 0 yields the char with code zero.
            ret = (char)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// Same conversions as Call, with the bound table pushed before the three arguments.
        /// </summary>
        public char CallWithSelf(string param0, int param1, char param2) {
            char ret;
            func.BeginPCall();
            func.Push((LuaInterface.LuaBaseRef)self);
            func.Push(param0);
            func.Push(param1);
            func.Push((int)(param2));
            func.PCall();
            ret = (char)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    private partial class UIPanel_OnGeometryUpdated_Event : LuaInterface.LuaDelegate {
        /// <summary>
        /// Binds only the Lua function to the geometry-update adapter by passing it to the
        /// LuaDelegate base.
        /// </summary>
        public UIPanel_OnGeometryUpdated_Event(LuaInterface.LuaFunction func)
            : base(func) {
        }
    }
}
