/// <summary>
/// Exposes UILib.Text to Lua with UnityEngine.UI.Text as its base type. Register adds no members of
/// its own: only __eq, __tostring and GetClassType sit between BeginClass and EndClass.
/// </summary>
public class UILib_TextWrap
{
    public UILib_TextWrap() {
    }
    public static void Register(LuaInterface.LuaState L) {
        L.BeginClass(typeof(UILib.Text), typeof(UnityEngine.UI.Text), null);
        L.RegFunction("__eq", (LuaInterface.LuaCSFunction)op_Equality);
        L.RegFunction("__tostring", (LuaInterface.LuaCSFunction)LuaInterface.ToLua.op_ToString);
        L.RegFunction("GetClassType", (LuaInterface.LuaCSFunction)GetClassType);
        L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, classType);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int op_Equality(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // Unity's overloaded == is used because both operands are cast to UnityEngine.Object,
            // so destroyed instances compare equal to null.
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    static System.Type classType = typeof(UILib.Text);
}
