/// <summary>
/// Exposes ImageEffectBase, registered with MonoBehaviour as its base, to Lua with an __eq
/// metamethod, a readable and writable shader property and GetClassType. Register binds the names,
/// and each callback reads the Lua stack, works on the object and returns how many values it
/// pushed.
/// </summary>
public class ImageEffectBaseWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(ImageEffectBase), typeof(UnityEngine.MonoBehaviour), null);
		// Lua uses __eq for ==.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // RegVar pairs the getter and setter, so Lua reads and assigns effect.shader like a field.
        L.RegVar("shader", get_shader, set_shader);
		L.RegFunction("GetClassType", GetClassType);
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
			// The arguments are fetched with ToObject and cast without type checks, so a bad cast
			// becomes a Lua error through the catch. The comparison uses UnityEngine.Object's ==
			// operator.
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
	private static int get_shader(System.IntPtr L)
	{
		object o = null;

		try
		{
			// o is assigned before the cast so the catch can hand it to toluaL_exception along
			// with the nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ImageEffectBase obj = (ImageEffectBase)o;
			UnityEngine.Shader ret = obj.shader;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shader on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_shader(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ImageEffectBase obj = (ImageEffectBase)o;
			// CheckObject requires a Shader at index 2. Nothing is pushed, so 0 is returned.
			UnityEngine.Shader arg0 = (UnityEngine.Shader)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
			obj.shader = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shader on a nil value");
		}
	}

	private static System.Type classType = typeof(ImageEffectBase);
}
