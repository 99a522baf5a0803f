/// <summary>
/// Exposes UILib.UISequenceFrame to Lua through the LuaInterface binding. Register must run on a
/// LuaState to build the class table, with MonoBehaviour as its base; Lua code then reaches the
/// private static callbacks through that table. Each callback reads its arguments from the Lua
/// stack at L, with the component at index 1, and returns how many values it pushed. Lua reads and
/// writes of sprites and interval go to the matching getter and setter pairs. Any C# exception is
/// turned into a Lua error by toluaL_exception.
/// </summary>
public class UILib_UISequenceFrameWrap
{
	private static LuaInterface.LuaCSFunction cachedFunction1;
	private static LuaInterface.LuaCSFunction cachedFunction2;
	private static LuaInterface.LuaCSFunction cachedFunction3;
	private static LuaInterface.LuaCSFunction cachedFunction4;
	private static LuaInterface.LuaCSFunction cachedFunction5;
	private static LuaInterface.LuaCSFunction cachedFunction6;
	private static LuaInterface.LuaCSFunction cachedFunction7;

	public UILib_UISequenceFrameWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UILib.UISequenceFrame), typeof(UnityEngine.MonoBehaviour), null);
		// Both operands are cast to UnityEngine.Object, so comparing this component with a value
		// of an unrelated type throws inside the callback and surfaces as a Lua error.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("sprites", get_sprites, set_sprites);
		L.RegVar("interval", get_interval, set_interval);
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
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a destroyed component compares equal to
			// nil, and two Lua references to one component give true.
			bool b = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_sprites(System.IntPtr L)
	{
		object o = null;
		try
		{
			// o is assigned before the cast so the catch block can hand the value at index 1, or
			// null, to toluaL_exception along with the nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILib.UISequenceFrame uISequenceFrame = (UILib.UISequenceFrame)o;
			UnityEngine.Sprite[] sprites = uISequenceFrame.sprites;
			// The cast to System.Array selects the Push overload that takes an Array, so Lua
			// receives the Sprite array as a single value.
			LuaInterface.ToLua.Push(L, (System.Array)sprites);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sprites on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_interval(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILib.UISequenceFrame uISequenceFrame = (UILib.UISequenceFrame)o;
			float interval = uISequenceFrame.interval;
			LuaInterface.LuaDLL.lua_pushnumber(L, interval);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_sprites(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILib.UISequenceFrame uISequenceFrame = (UILib.UISequenceFrame)o;
			// The converted array replaces the component's field as a whole; elements are not
			// merged with the old array.
			UnityEngine.Sprite[] sprites = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Sprite>(L, 2);
			uISequenceFrame.sprites = sprites;
			// Setters push nothing, so they report zero results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sprites on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_interval(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILib.UISequenceFrame uISequenceFrame = (UILib.UISequenceFrame)o;
			// Lua numbers arrive as double and are narrowed to float; for example 0.1 is stored as
			// the nearest float, about 0.100000001.
			float interval = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uISequenceFrame.interval = interval;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}

	/// <summary>
	/// Set by the static initializer when the class is initialised, before Register or any callback
	/// can run.
	/// </summary>
	private static System.Type classType = typeof(UILib.UISequenceFrame);
}
