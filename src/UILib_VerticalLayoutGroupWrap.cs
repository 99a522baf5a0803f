/// <summary>
/// Exposes UILib.VerticalLayoutGroup to Lua, with UnityEngine.UI.VerticalLayoutGroup as its base in
/// the class table. Register must run on a LuaState first to add SetPadding, equality, string
/// conversion and GetClassType. Each callback reads its arguments from the Lua stack at L and
/// returns how many values it pushed. Exceptions become Lua errors through toluaL_exception.
/// </summary>
public class UILib_VerticalLayoutGroupWrap
{
	private static LuaInterface.LuaCSFunction cachedFunction1;
	private static LuaInterface.LuaCSFunction cachedFunction2;
	private static LuaInterface.LuaCSFunction cachedFunction3;
	private static LuaInterface.LuaCSFunction cachedFunction4;

	public UILib_VerticalLayoutGroupWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UILib.VerticalLayoutGroup), typeof(UnityEngine.UI.VerticalLayoutGroup), null);
		L.RegFunction("SetPadding", SetPadding);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetPadding(System.IntPtr L)
	{
		try
		{
			// Exactly five arguments are required: the component, then left, right, top and
			// bottom, in the order SetPadding takes them.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			// CheckObject validates the type of argument 1, unlike the plain ToObject cast used in
			// op_Equality.
			UILib.VerticalLayoutGroup verticalLayoutGroup = (UILib.VerticalLayoutGroup)LuaInterface.ToLua.CheckObject<UILib.VerticalLayoutGroup>(L, 1);
			// The cast to int truncates toward zero, so 2.7 becomes 2 and -1.5 becomes -1.
			int left = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int right = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int top = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int bottom = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			verticalLayoutGroup.SetPadding(left, right, top, bottom);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a destroyed layout group compares equal
			// to nil.
			bool b = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	private static System.Type classType = typeof(UILib.VerticalLayoutGroup);
}
