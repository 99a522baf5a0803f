/// <summary>
/// Exposes UISliderColors components to Lua. Register declares the class with MonoBehaviour as its
/// base, binds equality and string conversion, and pairs a getter with a setter for the sprite and
/// colors members. Each static callback reads its target from Lua stack slot 1 and any new value
/// from slot 2. It returns how many results it pushed, so getters return 1 and setters return 0.
/// Exceptions are caught inside each callback and handed to toluaL_exception so they do not escape
/// into native Lua code.
/// </summary>
public class UISliderColorsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every registration below sits between BeginClass and EndClass so that it belongs to the
		// UISliderColors class being declared.
		L.BeginClass(typeof(UISliderColors), typeof(UnityEngine.MonoBehaviour), null);
		// Lua's __eq metamethod is routed to op_Equality, so == in Lua uses Unity's object
		// comparison rather than Lua identity.
		L.RegFunction("__eq", UISliderColorsWrap.op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("sprite", new LuaInterface.LuaCSFunction(UISliderColorsWrap.get_sprite), new LuaInterface.LuaCSFunction(UISliderColorsWrap.set_sprite));
		L.RegVar("colors", new LuaInterface.LuaCSFunction(UISliderColorsWrap.get_colors), new LuaInterface.LuaCSFunction(UISliderColorsWrap.set_colors));
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(UISliderColorsWrap.GetClassType));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UISliderColorsWrap.classType);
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
			// Both operands are typed as UnityEngine.Object, so this uses Unity's overloaded ==,
			// under which a destroyed object compares equal to null instead of only references
			// being compared.
			bool b = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sprite(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISliderColors obj2 = (UISliderColors)obj;
			UISprite ret = obj2.sprite;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The target read so far and a message naming the property go to toluaL_exception,
			// which turns the caught exception into a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index sprite on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_colors(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISliderColors obj2 = (UISliderColors)obj;
			UnityEngine.Color[] ret = obj2.colors;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index colors on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sprite(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISliderColors obj2 = (UISliderColors)obj;
			// CheckObject<UISprite> validates that argument 2 is a UISprite before anything is
			// assigned.
			UISprite arg0 = (UISprite)LuaInterface.ToLua.CheckObject<UISprite>(L, 2);
			obj2.sprite = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index sprite on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_colors(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISliderColors obj2 = (UISliderColors)obj;
			// CheckStructArray converts the Lua value in slot 2 into a Color array, which replaces
			// the component's colors reference as a whole.
			UnityEngine.Color[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Color>(L, 2);
			obj2.colors = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index colors on a nil value");
		}
	}

	/// <summary>
	/// Cached type that GetClassType pushes to Lua.
	/// </summary>
	static System.Type classType = typeof(UISliderColors);
}
