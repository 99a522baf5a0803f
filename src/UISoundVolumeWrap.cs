/// <summary>
/// Registers UISoundVolume with Lua as a MonoBehaviour subclass that exposes no properties or
/// methods of its own, only equality, string conversion and GetClassType. op_Equality compares its
/// two arguments with Unity's object == and pushes the boolean, while GetClassType pushes the
/// cached type.
/// </summary>
public class UISoundVolumeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UISoundVolume), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", UISoundVolumeWrap.op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(UISoundVolumeWrap.GetClassType));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UISoundVolumeWrap.classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's == treats a destroyed component as equal to null, so Lua equality follows
			// that rule.
			bool b = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	static System.Type classType = typeof(UISoundVolume);
}
