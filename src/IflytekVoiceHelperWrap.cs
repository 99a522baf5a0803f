/// <summary>
/// Exposes IflytekVoiceHelper to Lua through ToLua. Register opens a class entry whose base type is
/// Singleton&lt;IflytekVoiceHelper&gt; and binds each Lua name to a static callback. Each callback
/// reads its arguments from the Lua stack, checks their count and types, calls the matching member,
/// pushes any result and returns how many values it pushed. Callbacks with a try block pass any
/// exception to toluaL_exception, which reports it to Lua as an error.
/// </summary>
public class IflytekVoiceHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass has to come before the RegFunction calls, and EndClass closes the entry, so
		// new bindings belong between them.
		L.BeginClass(typeof(IflytekVoiceHelper), typeof(Singleton<IflytekVoiceHelper>), null);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("VoiceSetPath", VoiceSetPath);
		L.RegFunction("VoiceStart", VoiceStart);
		L.RegFunction("VoiceStop", VoiceStop);
		L.RegFunction("VoiceCancel", VoiceCancel);
		// Lua's New runs the constructor wrapper, not GetInstance, so it yields a separate object
		// rather than the shared instance.
		L.RegFunction("New", _CreateIflytekVoiceHelper);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateIflytekVoiceHelper(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments is accepted. For example, New(1) gives a count of 1
			// and hits the throw, which names IflytekVoiceHelper.New in the error.
			if (count == 0)
			{
				IflytekVoiceHelper obj = new IflytekVoiceHelper();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: IflytekVoiceHelper.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached Type from classType. No arguments are read, so whatever Lua passes is
		// ignored.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetInstance(System.IntPtr L)
	{
		try
		{
			// GetInstance is called without a receiver, so any argument makes CheckArgsCount raise
			// an error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			IflytekVoiceHelper o = IflytekVoiceHelper.GetInstance();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int VoiceSetPath(System.IntPtr L)
	{
		try
		{
			// The one expected value is the receiver at stack index 1, so Lua calls this as
			// helper:VoiceSetPath(). It returns 0 because nothing is pushed.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			IflytekVoiceHelper obj = (IflytekVoiceHelper)LuaInterface.ToLua.CheckObject<IflytekVoiceHelper>(L, 1);
			obj.VoiceSetPath();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int VoiceStart(System.IntPtr L)
	{
		try
		{
			// Expects three values: the receiver at 1 and Lua functions at 2 and 3, passed to
			// VoiceStart in that order. A non-function in either slot fails its check before
			// VoiceStart runs, and the bool result becomes the single return value.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			IflytekVoiceHelper obj = (IflytekVoiceHelper)LuaInterface.ToLua.CheckObject<IflytekVoiceHelper>(L, 1);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			bool o = obj.VoiceStart(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int VoiceStop(System.IntPtr L)
	{
		try
		{
			// Takes only the receiver and returns VoiceStop's bool to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			IflytekVoiceHelper obj = (IflytekVoiceHelper)LuaInterface.ToLua.CheckObject<IflytekVoiceHelper>(L, 1);
			bool o = obj.VoiceStop();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int VoiceCancel(System.IntPtr L)
	{
		try
		{
			// Takes only the receiver and returns VoiceCancel's bool to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			IflytekVoiceHelper obj = (IflytekVoiceHelper)LuaInterface.ToLua.CheckObject<IflytekVoiceHelper>(L, 1);
			bool o = obj.VoiceCancel();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	private static System.Type classType = typeof(IflytekVoiceHelper);
}
