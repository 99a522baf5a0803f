/*
 * Makes Singleton<ModelDataManager> callable from Lua as Singleton_ModelDataManager via ToLua.
 * Register wires the Lua-visible names to static callbacks here: the constructor, the three static
 * instance methods, the Instance field, tostring and GetClassType. Each callback works on the Lua
 * stack behind its IntPtr: it checks the argument count, forwards to Singleton<ModelDataManager>,
 * pushes any result and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class Singleton_ModelDataManagerWrap
{
    public Singleton_ModelDataManagerWrap()
    {
    }

    public static void Register(LuaState L)
    {
        // typeof(object) is given as the base type of the registered class, and every registration
        // up to EndClass lands in this class table.
        L.BeginClass(typeof(Singleton<ModelDataManager>), typeof(object), "Singleton_ModelDataManager");
        L.RegFunction("GetInstance", new LuaCSFunction(Singleton_ModelDataManagerWrap.GetInstance));
        L.RegFunction("CreateInstance", new LuaCSFunction(Singleton_ModelDataManagerWrap.CreateInstance));
        L.RegFunction("DestroyInstance", new LuaCSFunction(Singleton_ModelDataManagerWrap.DestroyInstance));
        L.RegFunction("New", new LuaCSFunction(Singleton_ModelDataManagerWrap._CreateSingleton_ModelDataManager));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // Instance is read-only from this wrapper's side because the setter slot is null.
        L.RegVar("Instance", new LuaCSFunction(Singleton_ModelDataManagerWrap.get_Instance), null);
		L.RegFunction ("GetClassType", Singleton_ModelDataManagerWrap.GetClassType);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateSingleton_ModelDataManager(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                // Uses the parameterless constructor of Singleton<ModelDataManager>; the pushed
                // object is the single result returned to Lua.
                Singleton<ModelDataManager> obj = new Singleton<ModelDataManager>();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Singleton<ModelDataManager>.New");
            }            
        }
        catch(Exception e)
        {
            // toluaL_exception turns the caught C# exception into a Lua error, and its return
            // value is passed straight back as the result count.
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    
    static Type classType = typeof(Singleton<ModelDataManager>);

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
                ModelDataManager result = Singleton<ModelDataManager>.GetInstance();
                ToLua.PushObject(L, result);
                return 1;
            }
            else if (count == 1)
            {
                // Argument 1 must be numeric or luaL_checknumber raises an error, and the cast
                // then truncates, so 4.5 becomes 4 before GetInstance is called.
                Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 1);
                ModelDataManager result = Singleton<ModelDataManager>.GetInstance(arg0);
                ToLua.PushObject(L, result);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Singleton<ModelDataManager>.GetInstance");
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
            // Exactly zero Lua arguments are allowed; otherwise the error is raised before
            // CreateInstance runs.
            ToLua.CheckArgsCount(L, 0);
            Singleton<ModelDataManager>.CreateInstance();            
            // Returning 0 tells Lua that this call yields no values.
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
            Singleton<ModelDataManager>.DestroyInstance();            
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
            ToLua.PushObject(L, Singleton<ModelDataManager>.Instance);            
            return 1;
        }
        catch(Exception e)
        {            
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
