/*
 * Binds the generic Singleton<MapInstance> type into a ToLua state as the Lua class
 * Singleton_MapInstance. Register attaches the callbacks to the state. Later Lua calls enter
 * through those static methods, which take their arguments off the Lua stack, forward them to the
 * static members of Singleton<MapInstance>, push the results and return the result count.
 */
using System;
using LuaInterface;

public class Singleton_MapInstanceWrap
{
    public Singleton_MapInstanceWrap()
    {
    }

    public static void Register(LuaState L)
    {
        // BeginClass opens the class table that every following registration fills, and EndClass
        // closes it, so new registrations belong between the two.
        L.BeginClass(typeof(Singleton<MapInstance>), typeof(object), "Singleton_MapInstance");
        L.RegFunction("GetInstance", new LuaCSFunction(Singleton_MapInstanceWrap.GetInstance));
        L.RegFunction("CreateInstance", new LuaCSFunction(Singleton_MapInstanceWrap.CreateInstance));
        L.RegFunction("DestroyInstance", new LuaCSFunction(Singleton_MapInstanceWrap.DestroyInstance));
        L.RegFunction("New", new LuaCSFunction(Singleton_MapInstanceWrap._CreateSingleton_MapInstance));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // No setter is passed, so Lua scripts can read Instance but this wrapper offers no way to
        // assign it.
        L.RegVar("Instance", new LuaCSFunction(Singleton_MapInstanceWrap.get_Instance), null);
		L.RegFunction ("GetClassType", Singleton_MapInstanceWrap.GetClassType);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateSingleton_MapInstance(IntPtr L)
    {
        try
        {
            // lua_gettop counts the arguments Lua supplied, and the constructor path accepts
            // exactly zero and pushes one value.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Singleton<MapInstance> obj = new Singleton<MapInstance>();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Singleton<MapInstance>.New");
            }            
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    
    /// <summary>
    /// Type handed to Lua by GetClassType; it is evaluated once, when this class is initialized.
    /// </summary>
    static Type classType = typeof(Singleton<MapInstance>);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetInstance(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                MapInstance result = Singleton<MapInstance>.GetInstance();
                ToLua.PushObject(L, result);
                return 1;
            }
            else if (count == 1)
            {
                // A non-numeric first argument makes luaL_checknumber raise a Lua error, and
                // numbers are truncated toward zero by the cast, so -1.5 becomes -1.
                Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 1);
                MapInstance result = Singleton<MapInstance>.GetInstance(arg0);
                ToLua.PushObject(L, result);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Singleton<MapInstance>.GetInstance");
            }
        }        
        catch(Exception e)
        {
            // Exceptions thrown inside the try block are converted into a Lua error by
            // toluaL_exception, whose return value becomes this callback's result.
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateInstance(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            Singleton<MapInstance>.CreateInstance();            
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DestroyInstance(IntPtr L)
    {
        try 
        {
            ToLua.CheckArgsCount(L, 0);
            Singleton<MapInstance>.DestroyInstance();            
            return 0;
        }
        catch(Exception e)
        {            
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Instance(IntPtr L)
    {
        try
        {
            // The static Instance property is read afresh on every Lua access, so Lua gets
            // whatever it returns at that moment.
            ToLua.PushObject(L, Singleton<MapInstance>.Instance);            
            return 1;
        }
        catch(Exception e)
        {            
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
