/*
 * Registers the generic Singleton<PlatformSDK> type with a ToLua state so that Lua code can call
 * its static members as Singleton_PlatformSDK. Register binds the names. The static callbacks then
 * translate between the Lua stack and C#: they check the argument count, call
 * Singleton<PlatformSDK>, push the results and return the number of values pushed, with C#
 * exceptions in try blocks reported as Lua errors.
 */
using System;
using LuaInterface;

public class Singleton_PlatformSDKWrap
{
    public Singleton_PlatformSDKWrap()
    {
    }

    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(Singleton<PlatformSDK>), typeof(object), "Singleton_PlatformSDK");
        L.RegFunction("GetInstance", new LuaCSFunction(Singleton_PlatformSDKWrap.GetInstance));
        L.RegFunction("CreateInstance", new LuaCSFunction(Singleton_PlatformSDKWrap.CreateInstance));
        L.RegFunction("DestroyInstance", new LuaCSFunction(Singleton_PlatformSDKWrap.DestroyInstance));
        L.RegFunction("New", new LuaCSFunction(Singleton_PlatformSDKWrap._CreateSingleton_PlatformSDK));
        // Routes Lua's tostring for these objects to ToLua's shared op_ToString.
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // Getter only: the null setter means this wrapper provides no assignment path for
        // Instance.
        L.RegVar("Instance", new LuaCSFunction(Singleton_PlatformSDKWrap.get_Instance), null);
		L.RegFunction ("GetClassType", Singleton_PlatformSDKWrap.GetClassType);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateSingleton_PlatformSDK(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Singleton<PlatformSDK> obj = new Singleton<PlatformSDK>();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                // Any argument makes the constructor call fail with this message; New() with none
                // succeeds.
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Singleton<PlatformSDK>.New");
            }            
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    
    static Type classType = typeof(Singleton<PlatformSDK>);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type without inspecting arguments, so it returns one value however it
		// is called.
		ToLua.Push(L, classType);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetInstance(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Overload selection by count: 0 calls GetInstance(), 1 calls GetInstance(Int32), and
            // other counts fall to luaL_throw.
            if (count == 0)
            {
                PlatformSDK result = Singleton<PlatformSDK>.GetInstance();
                ToLua.PushObject(L, result);
                return 1;
            }
            else if (count == 1)
            {
                // luaL_checknumber rejects a non-number argument, and the cast then drops the
                // fraction, so 1.25 becomes 1.
                Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 1);
                PlatformSDK result = Singleton<PlatformSDK>.GetInstance(arg0);
                ToLua.PushObject(L, result);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Singleton<PlatformSDK>.GetInstance");
            }
        }        
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateInstance(IntPtr L)
    {
        try
        {
            // Zero arguments are required, and the check runs before CreateInstance, so a call
            // with arguments does not reach it.
            ToLua.CheckArgsCount(L, 0);
            Singleton<PlatformSDK>.CreateInstance();            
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
            Singleton<PlatformSDK>.DestroyInstance();            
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
            // The Instance property is evaluated on every Lua read, and its value is pushed as one
            // result.
            ToLua.PushObject(L, Singleton<PlatformSDK>.Instance);            
            return 1;
        }
        catch(Exception e)
        {            
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
