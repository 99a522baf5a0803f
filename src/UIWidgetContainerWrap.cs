using System;
using LuaInterface;

public class UIWidgetContainerWrap
{
    public static void Register(LuaState L)
    {
        // Binds UIWidgetContainer to Lua with MonoBehaviour as its base, so Lua lookups fall
        // through to the base class's bindings; functions registered before EndClass attach to
        // this class.
        L.BeginClass(typeof(UIWidgetContainer), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegFunction("GetClassType", GetClassType);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        ToLua.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            // Throws unless exactly two arguments are given.
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object o1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object o2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Unity's overloaded == treats a destroyed object as equal to null.
            bool o = o1 == o2;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            // Turns any C# exception into a Lua error.
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }


    static Type classType = typeof(UIWidgetContainer);
}
