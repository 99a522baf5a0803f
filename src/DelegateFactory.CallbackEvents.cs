public partial class DelegateFactory
{
    partial class UIPanel_OnGeometryUpdated_Event : LuaInterface.LuaDelegate
    {
        /// <summary>
        /// Stores both the Lua function and the table that CallWithSelf later pushes as the first
        /// argument.
        /// </summary>
        public UIPanel_OnGeometryUpdated_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// Nothing has to be pushed, so the function's own Call shortcut is used instead of the
        /// Begin/Push/PCall/End sequence.
        /// </summary>
        public void Call()
        {
            func.Call();
        }

        /// <summary>
        /// Pushes self alone, so the Lua side receives the table where a colon-defined method
        /// expects its implicit self parameter.
        /// </summary>
        public void CallWithSelf()
        {
            // Every method in these classes keeps this order. BeginPCall opens the call, the
            // values pushed before PCall become its arguments in push order, and EndPCall closes
            // the call.
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a UIPanel argument to Lua. CallWithSelf adds the bound table in front, so a call
    /// with panel p reaches Lua as f(p) or as f(self, p).
    /// </summary>
    class UIPanel_OnClippingMoved_Event : LuaInterface.LuaDelegate
    {
        public UIPanel_OnClippingMoved_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// Binds only the function, for callers that invoke Call and need no table argument.
        /// </summary>
        public UIPanel_OnClippingMoved_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UIPanel param0)
        {
            func.BeginPCall();
            // The panel is the single argument. Nothing is read back after PCall because the
            // callback returns void.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UIPanel param0)
        {
            func.BeginPCall();
            // The self table must be pushed before param0, because Lua receives arguments in the
            // order they were pushed.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a GameObject and a string to Lua with no return value. A call with (go, "name")
    /// reaches Lua as f(go, "name"), or as f(self, go, "name") through CallWithSelf.
    /// </summary>
    class UITexture_ReduceResRefDelegate_Event : LuaInterface.LuaDelegate
    {
        public UITexture_ReduceResRefDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UITexture_ReduceResRefDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UnityEngine.GameObject param0, string param1)
        {
            func.BeginPCall();
            // The GameObject goes through the generic PushSealed with its concrete type as the
            // type argument, while the string uses the ordinary Push overload.
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, string param1)
        {
            func.BeginPCall();
            // Self comes first, then the GameObject, then the string. Swapping these pushes would
            // shift every argument the Lua function sees.
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Parameterless completion callback: Call runs the Lua function bare, and CallWithSelf runs it
    /// with the bound table as its only argument.
    /// </summary>
    class SpringPosition_OnFinished_Event : LuaInterface.LuaDelegate
    {
        public SpringPosition_OnFinished_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public SpringPosition_OnFinished_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call()
        {
            // Uses the shortcut because the callback carries no data.
            func.Call();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a single bool to Lua. For example, Call(true) reaches Lua as f(true), and
    /// CallWithSelf(true) reaches it as f(self, true).
    /// </summary>
    class UITweener_OnFinishedCallBack_Event : LuaInterface.LuaDelegate
    {
        public UITweener_OnFinishedCallBack_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UITweener_OnFinishedCallBack_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(bool param0)
        {
            func.BeginPCall();
            // The bool is the only argument, and nothing is read back after PCall.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(bool param0)
        {
            func.BeginPCall();
            // The table precedes the flag so the Lua function can be written as a method taking
            // one boolean.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Wraps a parameterless callback. It has the same shape as the other no-argument wrappers
    /// here.
    /// </summary>
    class EventDelegate_Callback_Event : LuaInterface.LuaDelegate
    {
        public EventDelegate_Callback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public EventDelegate_Callback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call()
        {
            // Same no-argument shortcut as the other parameterless wrappers.
            func.Call();
        }

        public void CallWithSelf()
        {
            // The call is opened before self is pushed, because the pushes only count as arguments
            // after BeginPCall.
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a UIExFrameASprite and a string to Lua, and expects nothing back.
    /// </summary>
    class UIExFrameASprite_ReduceAtlasCountDelegate_Event : LuaInterface.LuaDelegate
    {
        public UIExFrameASprite_ReduceAtlasCountDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UIExFrameASprite_ReduceAtlasCountDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UIExFrameASprite param0, string param1)
        {
            func.BeginPCall();
            // The sprite goes through the general Push overload rather than PushSealed, followed
            // by the string.
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UIExFrameASprite param0, string param1)
        {
            func.BeginPCall();
            // Argument order on the Lua side is self, sprite, string.
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Passes one string to Lua and takes the Lua function's result back as an object array.
    /// </summary>
    class UIHelper_DoLuaString_Event : LuaInterface.LuaDelegate
    {
        public UIHelper_DoLuaString_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UIHelper_DoLuaString_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        /// <summary>
        /// The result is read after PCall and before EndPCall, while the call's return value is
        /// still available.
        /// </summary>
        public object[] Call(string param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // CheckObject is asked for object[], and its result is cast to that type. The Lua
            // function is therefore expected to return something convertible to an object array.
            var ret = (object[])(func.CheckObject(typeof(object[])));
            // EndPCall runs only after the result has been extracted. Calling it first would end
            // the call before its return value had been read.
            func.EndPCall();
            return ret;
        }

        public object[] CallWithSelf(string param0)
        {
            func.BeginPCall();
            // Self is pushed ahead of the string, so the Lua function receives (self, string) and
            // returns the array in the same way as Call.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            var ret = (object[])(func.CheckObject(typeof(object[])));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Calls Lua with a leading object followed by a variable number of extra arguments, and
    /// returns the result as an object array.
    /// </summary>
    class UIHelper_CallLuaFunction_Event : LuaInterface.LuaDelegate
    {
        public UIHelper_CallLuaFunction_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UIHelper_CallLuaFunction_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        /// <summary>
        /// The param1 array is not passed as one value. It is unpacked, so Call(o, new object[]{1,
        /// 2}) reaches Lua as f(o, 1, 2). param1 must be non-null because its Length is read, and
        /// an empty array calls f(o) alone.
        /// </summary>
        public object[] Call(object param0, object[] param1)
        {
            func.BeginPCall();
            func.Push(param0);
            // Each element gets its own Push, in index order, so Lua sees them as consecutive
            // positional arguments after param0.
            for (var i = 0; i < param1.Length; i++)
            {
                func.Push(param1[i]);
            }
            func.PCall();
            // The return value is converted the same way as in the string variant, through
            // CheckObject with object[] as the expected type.
            var ret = (object[])(func.CheckObject(typeof(object[])));
            func.EndPCall();
            return ret;
        }

        public object[] CallWithSelf(object param0, object[] param1)
        {
            func.BeginPCall();
            // With self, the Lua argument list becomes (self, param0, param1[0], …, param1[n-1]).
            func.Push(self);
            func.Push(param0);
            for (var i = 0; i < param1.Length; i++)
            {
                func.Push(param1[i]);
            }
            func.PCall();
            var ret = (object[])(func.CheckObject(typeof(object[])));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Forwards a string followed by a spread list of extra values to Lua, with no return value.
    /// </summary>
    class UIHelper_QLog_Event : LuaInterface.LuaDelegate
    {
        public UIHelper_QLog_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UIHelper_QLog_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        /// <summary>
        /// The string goes first, then each element of param1 as a separate argument. For example,
        /// ("a={0}", [5]) reaches Lua as f("a={0}", 5). param1 must not be null, because its Length
        /// is read.
        /// </summary>
        public void Call(string param0, object[] param1)
        {
            func.BeginPCall();
            func.Push(param0);
            for (var i = 0; i < param1.Length; i++)
            {
                func.Push(param1[i]);
            }
            // No result is read back; PCall is followed directly by EndPCall.
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0, object[] param1)
        {
            func.BeginPCall();
            // Self precedes the string and the spread values.
            func.Push(self);
            func.Push(param0);
            for (var i = 0; i < param1.Length; i++)
            {
                func.Push(param1[i]);
            }
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Has the same argument layout as the preceding wrapper: a string, then the array spread into
    /// positional arguments, with nothing returned.
    /// </summary>
    class UIHelper_QIfLog_Event : LuaInterface.LuaDelegate
    {
        public UIHelper_QIfLog_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UIHelper_QIfLog_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        /// <summary>
        /// For example, ("msg", []) calls the Lua function with just "msg", because the loop body
        /// never runs for an empty array.
        /// </summary>
        public void Call(string param0, object[] param1)
        {
            func.BeginPCall();
            func.Push(param0);
            for (var i = 0; i < param1.Length; i++)
            {
                func.Push(param1[i]);
            }
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0, object[] param1)
        {
            func.BeginPCall();
            // The bound table is inserted before the string, and the other arguments keep their
            // order.
            func.Push(self);
            func.Push(param0);
            for (var i = 0; i < param1.Length; i++)
            {
                func.Push(param1[i]);
            }
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Asks Lua for a yes/no decision on a bool input, and returns the boolean that the Lua
    /// function produces.
    /// </summary>
    class ExUIToggle_Validate_Event : LuaInterface.LuaDelegate
    {
        public ExUIToggle_Validate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public ExUIToggle_Validate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        /// <summary>
        /// For example, Call(true) runs f(true) and returns whatever boolean f returns.
        /// </summary>
        public bool Call(bool param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // CheckBoolean reads the call's result as a bool, and this happens before EndPCall
            // ends the call.
            var ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public bool CallWithSelf(bool param0)
        {
            func.BeginPCall();
            // Self is pushed first, so the Lua function receives (self, value) and still has to
            // return a boolean.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            var ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Passes a string to Lua and expects a byte array back.
    /// </summary>
    class Localization_LoadFunction_Event : LuaInterface.LuaDelegate
    {
        public Localization_LoadFunction_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public Localization_LoadFunction_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public byte[] Call(string param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // CheckByteBuffer converts the Lua return value into a byte[], and the conversion
            // happens before the call is closed.
            var ret = func.CheckByteBuffer();
            func.EndPCall();
            return ret;
        }

        public byte[] CallWithSelf(string param0)
        {
            func.BeginPCall();
            // Self precedes the string, and the result is read in the same way as in Call.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            var ret = func.CheckByteBuffer();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Parameterless notification callback. It forwards nothing except, optionally, the bound
    /// table.
    /// </summary>
    class Localization_OnLocalizeNotification_Event : LuaInterface.LuaDelegate
    {
        public Localization_OnLocalizeNotification_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public Localization_OnLocalizeNotification_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call()
        {
            // No arguments and no result, so the shortcut call is enough.
            func.Call();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards one int to Lua. For example, Call(3000) reaches Lua as f(3000).
    /// </summary>
    class UIDrawCall_OnRenderQueueChanged_Event : LuaInterface.LuaDelegate
    {
        public UIDrawCall_OnRenderQueueChanged_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UIDrawCall_OnRenderQueueChanged_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(int param0)
        {
            func.BeginPCall();
            // The int is the only pushed argument, and the callback returns nothing.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            // Self is placed before the number.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a single GameObject to Lua, and CallWithSelf adds the bound table in front of it.
    /// </summary>
    class UIEventListener_VoidDelegate_Event : LuaInterface.LuaDelegate
    {
        public UIEventListener_VoidDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UIEventListener_VoidDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UnityEngine.GameObject param0)
        {
            func.BeginPCall();
            // The GameObject is pushed through PushSealed typed as GameObject, the same as
            // everywhere a GameObject appears in this class.
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0)
        {
            func.BeginPCall();
            // The Lua function receives (self, gameObject).
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a GameObject and a bool. For example, Call(go, false) reaches Lua as f(go, false).
    /// </summary>
    class UIEventListener_BoolDelegate_Event : LuaInterface.LuaDelegate
    {
        public UIEventListener_BoolDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UIEventListener_BoolDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UnityEngine.GameObject param0, bool param1)
        {
            func.BeginPCall();
            // The object comes first, then the flag, matching the parameter order of the C#
            // method.
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, bool param1)
        {
            func.BeginPCall();
            // With self, the Lua function receives three arguments: self, go and the flag.
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a GameObject and a float. For example, Call(go, 0.5f) reaches Lua as f(go, 0.5).
    /// </summary>
    class UIEventListener_FloatDelegate_Event : LuaInterface.LuaDelegate
    {
        public UIEventListener_FloatDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UIEventListener_FloatDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UnityEngine.GameObject param0, float param1)
        {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            // The float goes through the numeric Push overload after the GameObject.
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, float param1)
        {
            func.BeginPCall();
            // The table precedes the object and the number.
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a GameObject and a Vector2 to Lua.
    /// </summary>
    class UIEventListener_VectorDelegate_Event : LuaInterface.LuaDelegate
    {
        public UIEventListener_VectorDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UIEventListener_VectorDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UnityEngine.GameObject param0, UnityEngine.Vector2 param1)
        {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            // The Vector2 is pushed through its own Push overload, so the Lua side gets the value
            // converted by that overload rather than a raw object.
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.Vector2 param1)
        {
            func.BeginPCall();
            // Lua receives (self, go, vector).
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards two GameObjects to Lua, both through the typed PushSealed.
    /// </summary>
    class UIEventListener_ObjectDelegate_Event : LuaInterface.LuaDelegate
    {
        public UIEventListener_ObjectDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UIEventListener_ObjectDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UnityEngine.GameObject param0, UnityEngine.GameObject param1)
        {
            func.BeginPCall();
            // param0 is pushed before param1, so the Lua function's first and second parameters
            // match the C# order.
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PushSealed<UnityEngine.GameObject>(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.GameObject param1)
        {
            func.BeginPCall();
            // Self comes first, then the two objects in order.
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PushSealed<UnityEngine.GameObject>(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a GameObject and a KeyCode to Lua.
    /// </summary>
    class UIEventListener_KeyCodeDelegate_Event : LuaInterface.LuaDelegate
    {
        public UIEventListener_KeyCodeDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UIEventListener_KeyCodeDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UnityEngine.GameObject param0, UnityEngine.KeyCode param1)
        {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            // The KeyCode enum is pushed through the Push overload that C# resolves for that
            // argument type.
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.KeyCode param1)
        {
            func.BeginPCall();
            // Lua receives (self, go, key).
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards one Camera to Lua, pushed as a sealed Camera.
    /// </summary>
    class UnityEngine_Camera_CameraCallback_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_Camera_CameraCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UnityEngine_Camera_CameraCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UnityEngine.Camera param0)
        {
            func.BeginPCall();
            // PushSealed is instantiated for Camera here, in the same way GameObject is handled
            // elsewhere.
            func.PushSealed<UnityEngine.Camera>(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Camera param0)
        {
            func.BeginPCall();
            // The table precedes the camera.
            func.Push(self);
            func.PushSealed<UnityEngine.Camera>(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Parameterless callback for a font texture rebuild. It has only the shortcut Call and the
    /// self-only CallWithSelf.
    /// </summary>
    class UnityEngine_Font_FontTextureRebuildCallback_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_Font_FontTextureRebuildCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UnityEngine_Font_FontTextureRebuildCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call()
        {
            // Nothing is passed, so the shortcut form is used.
            func.Call();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a Font to Lua, matching the shape of a System.Action taking one Font.
    /// </summary>
    class System_Action_UnityEngine_Font_Event : LuaInterface.LuaDelegate
    {
        public System_Action_UnityEngine_Font_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public System_Action_UnityEngine_Font_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UnityEngine.Font param0)
        {
            func.BeginPCall();
            // The font is pushed with PushSealed typed as Font.
            func.PushSealed<UnityEngine.Font>(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Font param0)
        {
            func.BeginPCall();
            // Lua receives (self, font).
            func.Push(self);
            func.PushSealed<UnityEngine.Font>(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a single GameObject to Lua. Its argument handling is the same as the
    /// single-GameObject listener wrapper.
    /// </summary>
    class MonoHelper_gameObjectDelegate_Event : LuaInterface.LuaDelegate
    {
        public MonoHelper_gameObjectDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public MonoHelper_gameObjectDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UnityEngine.GameObject param0)
        {
            func.BeginPCall();
            // The same typed GameObject push is used as in the other GameObject callbacks.
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0)
        {
            func.BeginPCall();
            // Self is pushed ahead of the object.
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards an AttachedFX instance to Lua through PushObject, and expects nothing back.
    /// </summary>
    class AttachedFX_mSuccessCallBack_Event : LuaInterface.LuaDelegate
    {
        public AttachedFX_mSuccessCallBack_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public AttachedFX_mSuccessCallBack_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(AttachedFX param0)
        {
            func.BeginPCall();
            // PushObject is used for this type instead of Push or PushSealed.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(AttachedFX param0)
        {
            func.BeginPCall();
            // The Lua function receives (self, fx).
            func.Push(self);
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a SceneFx instance to Lua through PushObject, in the same way as the AttachedFX
    /// wrapper.
    /// </summary>
    class SceneFx_mSuccessCallBack_Event : LuaInterface.LuaDelegate
    {
        public SceneFx_mSuccessCallBack_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public SceneFx_mSuccessCallBack_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(SceneFx param0)
        {
            func.BeginPCall();
            // The instance is the only argument.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(SceneFx param0)
        {
            func.BeginPCall();
            // Self is inserted before the instance.
            func.Push(self);
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards an array of UnityEngine.Object to Lua as a single argument.
    /// </summary>
    class ShaderManager_AllShaderFindComplete_Event : LuaInterface.LuaDelegate
    {
        public ShaderManager_AllShaderFindComplete_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public ShaderManager_AllShaderFindComplete_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UnityEngine.Object[] param0)
        {
            func.BeginPCall();
            // Unlike the object[] wrappers above, the array here is pushed whole with one Push,
            // not unpacked element by element. Lua therefore receives one value rather than one
            // argument per element.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Object[] param0)
        {
            func.BeginPCall();
            // Lua receives (self, array).
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Parameterless completion callback.
    /// </summary>
    class ShaderManager_ShaderFindComplete_Event : LuaInterface.LuaDelegate
    {
        public ShaderManager_ShaderFindComplete_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public ShaderManager_ShaderFindComplete_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call()
        {
            // There is no payload to push.
            func.Call();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards an AoiType value and an int to Lua.
    /// </summary>
    class Aoi_aoiDelegate_Event : LuaInterface.LuaDelegate
    {
        public Aoi_aoiDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public Aoi_aoiDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(AoiType param0, int param1)
        {
            func.BeginPCall();
            // The AoiType is pushed first through whichever Push overload C# picks for that type,
            // and then the int.
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(AoiType param0, int param1)
        {
            func.BeginPCall();
            // Argument order is self, type, number.
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Lets a Lua function supply a char from a string, an int and a char. The char crosses into
    /// Lua as a number and comes back as a number.
    /// </summary>
    class UnityEngine_UI_InputField_OnValidateInput_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public char Call(string param0, int param1, char param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            // The char is widened to int before pushing, so Lua sees its code value. For example,
            // 'A' is pushed as 65.
            func.Push((int)param2);
            func.PCall();
            // The numeric result is cast back to char before EndPCall. A Lua return of 66 gives
            // 'B', and a fractional return such as 65.9 is truncated to 65, giving 'A'.
            var ret = (char)(func.CheckNumber());
            func.EndPCall();
            return ret;
        }

        public char CallWithSelf(string param0, int param1, char param2)
        {
            func.BeginPCall();
            // Self shifts the other three arguments one position, so Lua receives (self, text,
            // index, code).
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.Push((int)param2);
            func.PCall();
            // The result is converted in the same way as in Call, from a number cast to char.
            var ret = (char)(func.CheckNumber());
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Forwards a RectTransform to Lua, pushed as a sealed RectTransform.
    /// </summary>
    class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(UnityEngine.RectTransform param0)
        {
            func.BeginPCall();
            // The only argument is pushed through PushSealed typed as RectTransform.
            func.PushSealed<UnityEngine.RectTransform>(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.RectTransform param0)
        {
            func.BeginPCall();
            // The table precedes the transform.
            func.Push(self);
            func.PushSealed<UnityEngine.RectTransform>(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Parameterless callback with no result.
    /// </summary>
    class UnityEngine_Canvas_WillRenderCanvases_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call()
        {
            // The no-argument shortcut is used.
            func.Call();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards one bool to Lua, with no return value.
    /// </summary>
    class UI_UIVirtualList_OnBoolDelegate_Event : LuaInterface.LuaDelegate
    {
        public UI_UIVirtualList_OnBoolDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UI_UIVirtualList_OnBoolDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(bool param0)
        {
            func.BeginPCall();
            // The bool is the only argument.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(bool param0)
        {
            func.BeginPCall();
            // Lua receives (self, flag).
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Parameterless callback; the Lua function gets either nothing or just the bound table.
    /// </summary>
    class UI_UIVirtualList_OnViodDelegate_Event : LuaInterface.LuaDelegate
    {
        public UI_UIVirtualList_OnViodDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UI_UIVirtualList_OnViodDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call()
        {
            // The shortcut is used because there is nothing to push.
            func.Call();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Calls Lua with a LogType and an arbitrary object, and returns the boolean the Lua function
    /// produces.
    /// </summary>
    class System_Func_UnityEngine_LogType_object_bool_Event : LuaInterface.LuaDelegate
    {
        public System_Func_UnityEngine_LogType_object_bool_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public System_Func_UnityEngine_LogType_object_bool_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public bool Call(UnityEngine.LogType param0, object param1)
        {
            func.BeginPCall();
            // The LogType is pushed before the object, matching the Func parameter order.
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            // The Lua function is expected to return a boolean. CheckBoolean reads that result
            // before EndPCall.
            var ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public bool CallWithSelf(UnityEngine.LogType param0, object param1)
        {
            func.BeginPCall();
            // With self, Lua receives (self, logType, value) and must still return a boolean.
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            var ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Getter that asks Lua for a number and returns it as float.
    /// </summary>
    class DG_Tweening_Core_DOGetter_float_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_float_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public DG_Tweening_Core_DOGetter_float_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public float Call()
        {
            func.BeginPCall();
            // PCall runs with no pushed arguments, so the Lua function is called with none.
            func.PCall();
            // CheckNumber yields a double, and the cast narrows it to float. For example, 0.1
            // becomes the nearest float value, about 0.100000001.
            var ret = (float)(func.CheckNumber());
            func.EndPCall();
            return ret;
        }

        public float CallWithSelf()
        {
            func.BeginPCall();
            // Self is the only argument in this variant.
            func.Push(self);
            func.PCall();
            var ret = (float)(func.CheckNumber());
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Setter that pushes one float into Lua and expects nothing back.
    /// </summary>
    class DG_Tweening_Core_DOSetter_float_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_float_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public DG_Tweening_Core_DOSetter_float_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(float param0)
        {
            func.BeginPCall();
            // The float is the sole argument.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(float param0)
        {
            func.BeginPCall();
            // Lua receives (self, value).
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Getter that returns the Lua number without narrowing, since CheckNumber already produces a
    /// double.
    /// </summary>
    class DG_Tweening_Core_DOGetter_double_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_double_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public DG_Tweening_Core_DOGetter_double_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public double Call()
        {
            func.BeginPCall();
            func.PCall();
            // No cast is needed here, unlike the float and int getters.
            var ret = (func.CheckNumber());
            func.EndPCall();
            return ret;
        }

        public double CallWithSelf()
        {
            func.BeginPCall();
            // Only the table is passed.
            func.Push(self);
            func.PCall();
            var ret = (func.CheckNumber());
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Setter that pushes one double into Lua.
    /// </summary>
    class DG_Tweening_Core_DOSetter_double_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_double_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public DG_Tweening_Core_DOSetter_double_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public void Call(double param0)
        {
            func.BeginPCall();
            // The value is the only pushed argument.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(double param0)
        {
            func.BeginPCall();
            // Self comes before the value.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Getter that asks Lua for a number and returns it as int.
    /// </summary>
    class DG_Tweening_Core_DOGetter_int_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public DG_Tweening_Core_DOGetter_int_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public int Call()
        {
            func.BeginPCall();
            func.PCall();
            // The cast truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
            var ret = (int)(func.CheckNumber());
            func.EndPCall();
            return ret;
        }

        public int CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // The result is narrowed in the same way as in Call, after the table has been passed
            // as the only argument.
            var ret = (int)(func.CheckNumber());
            func.EndPCall();
            return ret;
        }
    }
}
