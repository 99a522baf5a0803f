/// <summary>
/// Lets Lua scripts use the UILib.TextSpaceColorGradientEffect component through ToLua. Register
/// builds the Lua class table between BeginClass and EndClass, listing the callbacks below, and
/// names UnityEngine.UI.BaseMeshEffect as the base type. Each callback reads its arguments from the
/// Lua stack: slot 1 is the component and slot 2 is the argument or the new value. It then calls
/// into the component, pushes any result and returns how many values it pushed. C# exceptions are
/// caught and raised as Lua errors. The static classType field is shared state that GetClassType
/// reads.
/// </summary>
public class UILib_TextSpaceColorGradientEffectWrap
{
    public UILib_TextSpaceColorGradientEffectWrap() {
    }
    /// <summary>
    /// Every RegFunction and RegVar call must sit between BeginClass and EndClass, so each entry
    /// lands in this class's table.
    /// </summary>
    public static void Register(LuaInterface.LuaState L) {
        L.BeginClass(typeof(UILib.TextSpaceColorGradientEffect), typeof(UnityEngine.UI.BaseMeshEffect), null);
        L.RegFunction("ModifyMesh", (LuaInterface.LuaCSFunction)ModifyMesh);
        // Binding __eq makes Lua's == on two of these objects run op_Equality instead of Lua's
        // default identity test.
        L.RegFunction("__eq", (LuaInterface.LuaCSFunction)op_Equality);
        L.RegFunction("__tostring", (LuaInterface.LuaCSFunction)LuaInterface.ToLua.op_ToString);
        // RegVar pairs a getter and a setter, so reading or assigning textSpace on the Lua side
        // runs get_textSpace or set_textSpace.
        L.RegVar("textSpace", (LuaInterface.LuaCSFunction)get_textSpace, (LuaInterface.LuaCSFunction)set_textSpace);
        L.RegVar("topColor", (LuaInterface.LuaCSFunction)get_topColor, (LuaInterface.LuaCSFunction)set_topColor);
        L.RegVar("bottomColor", (LuaInterface.LuaCSFunction)get_bottomColor, (LuaInterface.LuaCSFunction)set_bottomColor);
        L.RegFunction("GetClassType", (LuaInterface.LuaCSFunction)GetClassType);
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the static method as a native callback, which AOT runtimes need in order
    /// to call it from Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(System.IntPtr L)
    {
        // Pushes the cached System.Type, then returns 1 because one value was left on the stack.
        LuaInterface.ToLua.Push(L, classType);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ModifyMesh(System.IntPtr L)
    {
        try
        {
            // lua_gettop counts the values on the stack, so a call such as effect:ModifyMesh(vh)
            // gives 2: the component plus one argument.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // The overload is chosen from the runtime type in slot 2. Mesh is tested first and
            // VertexHelper second.
            if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Mesh>(L, 2))
            {
                // CheckObject raises an error if slot 1 is not this component type. Slot 2 uses
                // plain ToObject because CheckTypes has already checked it.
                UILib.TextSpaceColorGradientEffect obj = (UILib.TextSpaceColorGradientEffect)LuaInterface.ToLua.CheckObject<UILib.TextSpaceColorGradientEffect>(L, 1);
                UnityEngine.Mesh arg0 = (UnityEngine.Mesh)LuaInterface.ToLua.ToObject(L, 2);
                obj.ModifyMesh(arg0);
                // The wrapped method returns nothing, so zero values are returned to Lua.
                return 0;
            }
            else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.UI.VertexHelper>(L, 2))
            {
                UILib.TextSpaceColorGradientEffect obj = (UILib.TextSpaceColorGradientEffect)LuaInterface.ToLua.CheckObject<UILib.TextSpaceColorGradientEffect>(L, 1);
                UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)LuaInterface.ToLua.ToObject(L, 2);
                obj.ModifyMesh(arg0);
                return 0;
            }
            // This is reached for any other argument count or a slot-2 type that matches neither
            // overload. For example, a call with no argument gives a count of 1.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UILib.TextSpaceColorGradientEffect.ModifyMesh");
        }
        catch (System.Exception e)
        {
            // The exception is turned into a Lua error, so it does not unwind through the native
            // Lua caller.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int op_Equality(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // Both operands are cast to UnityEngine.Object, so == uses Unity's overloaded
            // equality, under which a destroyed object compares equal to null.
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_textSpace(System.IntPtr L)
    {
        // o is declared outside the try so the catch can pass it along. If it is still null, the
        // error uses the nil-index message.
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UILib.TextSpaceColorGradientEffect obj = (UILib.TextSpaceColorGradientEffect)o;
            float ret = obj.textSpace;
            // The float widens to a Lua number, and one value is returned.
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textSpace on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_topColor(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UILib.TextSpaceColorGradientEffect obj = (UILib.TextSpaceColorGradientEffect)o;
            UnityEngine.Color ret = obj.topColor;
            // The Color goes through ToLua's Color overload of Push rather than being pushed as a
            // raw number.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index topColor on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_bottomColor(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UILib.TextSpaceColorGradientEffect obj = (UILib.TextSpaceColorGradientEffect)o;
            UnityEngine.Color ret = obj.bottomColor;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bottomColor on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_textSpace(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UILib.TextSpaceColorGradientEffect obj = (UILib.TextSpaceColorGradientEffect)o;
            // luaL_checknumber raises a Lua error when slot 2 is not a number. The cast then
            // narrows the double to float, so a value such as 0.1 is stored with float precision.
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.textSpace = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textSpace on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_topColor(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UILib.TextSpaceColorGradientEffect obj = (UILib.TextSpaceColorGradientEffect)o;
            // ToColor converts the Lua value in slot 2 into a UnityEngine.Color before it is
            // assigned.
            UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
            obj.topColor = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index topColor on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_bottomColor(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UILib.TextSpaceColorGradientEffect obj = (UILib.TextSpaceColorGradientEffect)o;
            UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
            obj.bottomColor = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bottomColor on a nil value");
        }
    }

    /// <summary>
    /// This is a static initializer, so the Type is cached once and reused on every GetClassType
    /// call.
    /// </summary>
    static System.Type classType = typeof(UILib.TextSpaceColorGradientEffect);
}
