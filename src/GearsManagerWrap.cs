/// <summary>
/// Exposes GearsManager, a Singleton subclass, to Lua through ToLua. Register binds a no-argument
/// constructor as New, the static GetInstance accessor and the CreateTreadAboveGear method. Each
/// callback checks its stack arguments, calls the C# member and pushes at most one result.
/// Exceptions are turned into Lua errors.
/// </summary>
public class GearsManagerWrap {
	public GearsManagerWrap ()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// The base is Singleton<GearsManager>, so the binding links to that generic type's
		// binding.
		L.BeginClass(typeof(GearsManager), typeof(Singleton<GearsManager>), null);
		L.RegFunction("GetInstance", new LuaInterface.LuaCSFunction(GetInstance));
		L.RegFunction("CreateTreadAboveGear", new LuaInterface.LuaCSFunction(CreateTreadAboveGear));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateGearsManager));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(GetClassType));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateGearsManager(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count, so GearsManager.New() with no arguments is the
			// only accepted form.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GearsManager obj = new GearsManager();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument count other than zero raises a Lua error here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GearsManager.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInstance(System.IntPtr L)
	{
		try
		{
			// Requires that no arguments are passed, which means it must be called with a dot, not
			// a colon.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			GearsManager o = GearsManager.GetInstance();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateTreadAboveGear(System.IntPtr L)
	{
		try
		{
			// Five arguments are the receiver, a GameObject, a flag and two Lua functions.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			var obj = (GearsManager)LuaInterface.ToLua.CheckObject<GearsManager>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction(L, 5);
			obj.CreateTreadAboveGear(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	static System.Type classType = typeof(GearsManager);
}
