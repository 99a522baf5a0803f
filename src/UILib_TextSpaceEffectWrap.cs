/// <summary>
/// Binds the UILib.TextSpaceEffect mesh effect to Lua in the same pattern as the gradient wrapper,
/// but with only the textSpace property. Register opens the class with BaseMeshEffect as its base
/// and adds ModifyMesh, __eq, __tostring, textSpace and GetClassType before closing it. Each
/// callback takes the instance from stack slot 1, pushes any result and returns how many values it
/// pushed, and it converts thrown exceptions into Lua errors.
/// </summary>
public class UILib_TextSpaceEffectWrap
{
    public UILib_TextSpaceEffectWrap() {
    }
    /// <summary>
    /// BeginClass must come before the registrations and EndClass after them, or the entries would
    /// not attach to this type.
    /// </summary>
    public static void Register(LuaInterface.LuaState L) {
        L.BeginClass(typeof(UILib.TextSpaceEffect), typeof(UnityEngine.UI.BaseMeshEffect), null);
        L.RegFunction("ModifyMesh", (LuaInterface.LuaCSFunction)ModifyMesh);
        L.RegFunction("__eq", (LuaInterface.LuaCSFunction)op_Equality);
        L.RegFunction("__tostring", (LuaInterface.LuaCSFunction)LuaInterface.ToLua.op_ToString);
        L.RegVar("textSpace", (LuaInterface.LuaCSFunction)get_textSpace, (LuaInterface.LuaCSFunction)set_textSpace);
        L.RegFunction("GetClassType", (LuaInterface.LuaCSFunction)GetClassType);
        L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(System.IntPtr L)
    {
        // One value, the cached Type, is pushed, which is why the method returns 1.
        LuaInterface.ToLua.Push(L, classType);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ModifyMesh(System.IntPtr L)
    {
        try
        {
            // With method-call syntax the instance counts as an argument, so a valid call leaves
            // exactly 2 values on the stack.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // A Mesh argument is tried first and then a VertexHelper. Any other argument type or
            // count ends at luaL_throw.
            if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Mesh>(L, 2))
            {
                UILib.TextSpaceEffect obj = (UILib.TextSpaceEffect)LuaInterface.ToLua.CheckObject<UILib.TextSpaceEffect>(L, 1);
                UnityEngine.Mesh arg0 = (UnityEngine.Mesh)LuaInterface.ToLua.ToObject(L, 2);
                obj.ModifyMesh(arg0);
                return 0;
            }
            else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.UI.VertexHelper>(L, 2))
            {
                UILib.TextSpaceEffect obj = (UILib.TextSpaceEffect)LuaInterface.ToLua.CheckObject<UILib.TextSpaceEffect>(L, 1);
                UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)LuaInterface.ToLua.ToObject(L, 2);
                obj.ModifyMesh(arg0);
                return 0;
            }
            // For example, passing a string or two extra arguments lands here.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UILib.TextSpaceEffect.ModifyMesh");
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int op_Equality(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // Equality goes through UnityEngine.Object's operator, so a destroyed component equals
            // nil-backed or destroyed values as Unity defines.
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
        object o = null;

        try
        {
            // o is assigned inside the try but declared outside it, so the catch can still report
            // it. A null o yields the textSpace nil-index message.
            o = LuaInterface.ToLua.ToObject(L, 1);
            UILib.TextSpaceEffect obj = (UILib.TextSpaceEffect)o;
            float ret = obj.textSpace;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textSpace on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_textSpace(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UILib.TextSpaceEffect obj = (UILib.TextSpaceEffect)o;
            // A non-number in slot 2 raises a Lua error here. Otherwise the double is narrowed to
            // float before it is stored.
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.textSpace = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textSpace on a nil value");
        }
    }

    /// <summary>
    /// This cached Type is read by GetClassType.
    /// </summary>
    static System.Type classType = typeof(UILib.TextSpaceEffect);
}
