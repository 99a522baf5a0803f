/// <summary>
/// Gives Lua read and write access to six members of a UISnapshotPoint component: the orthographic
/// flag, near and far clip, field of view, orthographic size and thumbnail texture. Register opens
/// the class with MonoBehaviour as its base and binds each property name to a getter and setter
/// pair, plus __eq, __tostring and GetClassType. Every getter casts Lua slot 1 to UISnapshotPoint,
/// reads one member, pushes it and returns 1. Every setter checks and converts slot 2, assigns it
/// and returns 0 because nothing is pushed. Any exception, including a failed cast of slot 1, is
/// caught and reported through toluaL_exception together with the property's name.
/// </summary>
public class UISnapshotPointWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UISnapshotPoint), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", UISnapshotPointWrap.op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The names given to RegVar are what Lua code indexes, so renaming one here changes the
		// Lua-side API even if the C# member keeps its name.
		L.RegVar("isOrthographic", new LuaInterface.LuaCSFunction(UISnapshotPointWrap.get_isOrthographic), new LuaInterface.LuaCSFunction(UISnapshotPointWrap.set_isOrthographic));
		L.RegVar("nearClip", new LuaInterface.LuaCSFunction(UISnapshotPointWrap.get_nearClip), new LuaInterface.LuaCSFunction(UISnapshotPointWrap.set_nearClip));
		L.RegVar("farClip", new LuaInterface.LuaCSFunction(UISnapshotPointWrap.get_farClip), new LuaInterface.LuaCSFunction(UISnapshotPointWrap.set_farClip));
		L.RegVar("fieldOfView", new LuaInterface.LuaCSFunction(UISnapshotPointWrap.get_fieldOfView), new LuaInterface.LuaCSFunction(UISnapshotPointWrap.set_fieldOfView));
		L.RegVar("orthoSize", new LuaInterface.LuaCSFunction(UISnapshotPointWrap.get_orthoSize), new LuaInterface.LuaCSFunction(UISnapshotPointWrap.set_orthoSize));
		L.RegVar("thumbnail", new LuaInterface.LuaCSFunction(UISnapshotPointWrap.get_thumbnail), new LuaInterface.LuaCSFunction(UISnapshotPointWrap.set_thumbnail));
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(UISnapshotPointWrap.GetClassType));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached System.Type so Lua scripts can obtain UISnapshotPoint's type.
		LuaInterface.ToLua.Push(L, UISnapshotPointWrap.classType);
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
			// Both operands are UnityEngine.Object, so Unity's overloaded == applies. Two
			// references to one live component are equal, and a destroyed component equals null.
			bool b = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (System.Exception e)
		{
			// No target object exists at this point, so null is passed as the object context for
			// the error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isOrthographic(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 holds something other than a UISnapshotPoint, this cast throws
			// InvalidCastException, which the catch block reports as a Lua error.
			UISnapshotPoint obj2 = (UISnapshotPoint)obj;
			bool ret = obj2.isOrthographic;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index isOrthographic on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_nearClip(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISnapshotPoint obj2 = (UISnapshotPoint)obj;
			float ret = obj2.nearClip;
			// The float widens to a Lua number without loss.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index nearClip on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_farClip(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISnapshotPoint obj2 = (UISnapshotPoint)obj;
			float ret = obj2.farClip;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index farClip on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fieldOfView(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISnapshotPoint obj2 = (UISnapshotPoint)obj;
			int ret = obj2.fieldOfView;
			// fieldOfView is an int, so it goes out through lua_pushinteger and Lua sees a whole
			// number.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index fieldOfView on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_orthoSize(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISnapshotPoint obj2 = (UISnapshotPoint)obj;
			float ret = obj2.orthoSize;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index orthoSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_thumbnail(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISnapshotPoint obj2 = (UISnapshotPoint)obj;
			UnityEngine.Texture2D ret = obj2.thumbnail;
			// Texture2D goes through PushSealed, the push variant for sealed types, rather than
			// the general Push used for UISprite.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index thumbnail on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isOrthographic(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISnapshotPoint obj2 = (UISnapshotPoint)obj;
			// luaL_checkboolean reads slot 2 as a boolean and fails when it cannot.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj2.isOrthographic = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index isOrthographic on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_nearClip(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISnapshotPoint obj2 = (UISnapshotPoint)obj;
			// luaL_checknumber returns a double, so the value is narrowed to float. A value such
			// as 0.1 is stored as about 0.100000001, and the getter returns that approximation.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj2.nearClip = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index nearClip on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_farClip(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISnapshotPoint obj2 = (UISnapshotPoint)obj;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj2.farClip = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index farClip on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fieldOfView(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISnapshotPoint obj2 = (UISnapshotPoint)obj;
			// The double is cast straight to int, which truncates toward zero: 59.9 becomes 59 and
			// -0.5 becomes 0, with no rounding.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj2.fieldOfView = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index fieldOfView on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_orthoSize(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISnapshotPoint obj2 = (UISnapshotPoint)obj;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj2.orthoSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index orthoSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_thumbnail(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UISnapshotPoint obj2 = (UISnapshotPoint)obj;
			// The non-generic CheckObject overload verifies slot 2 against Texture2D, and its
			// result is cast to that type before assignment.
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Texture2D));
			obj2.thumbnail = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index thumbnail on a nil value");
		}
	}

	/// <summary>
	/// Type pushed by GetClassType, set once when the class is initialized.
	/// </summary>
	static System.Type classType = typeof(UISnapshotPoint);
}
