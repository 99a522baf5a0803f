/// <summary>
/// Exposes GameUIManager, a MonoBehaviour, to Lua through ToLua. Register must be called on a
/// LuaState to bind the ShowWindow method, the equality and string metamethods, and the field
/// accessors below. Each of these is a static LuaCSFunction callback. Instance callbacks take the
/// receiving object from stack index 1, cast it, read or write one member, and return the number of
/// values they pushed (one for getters, none for setters). The static ShowWindowSameTimeLimit and
/// instance accessors skip the receiver. All callbacks except GetClassType wrap their body in a try
/// and turn a caught exception into a Lua error through toluaL_exception.
/// </summary>
public class GameUIManagerWrap {
	public GameUIManagerWrap ()
	{
	}

	/// <summary>
	/// Binds the class into the given LuaState. The BeginClass and EndClass calls must bracket
	/// every RegFunction and RegVar call so that each name lands on the GameUIManager table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming MonoBehaviour as the base type ties this binding to the base type's binding. A
		// null third argument registers the class without a separate metatable type.
		L.BeginClass(typeof(GameUIManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("ShowWindow", new LuaInterface.LuaCSFunction(ShowWindow));
		// Registering op_Equality as __eq makes Lua's == operator use Unity's object comparison
		// instead of raw userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter and a setter under one Lua field name. The names here, such as
		// asserUrl and PreloadCachTime, must match the C# members exactly as spelled.
		L.RegVar("asserUrl", new LuaInterface.LuaCSFunction(get_asserUrl), new LuaInterface.LuaCSFunction(set_asserUrl));
		L.RegVar("uiRoot", new LuaInterface.LuaCSFunction(get_uiRoot), new LuaInterface.LuaCSFunction(set_uiRoot));
		L.RegVar("uiRoot3D", new LuaInterface.LuaCSFunction(get_uiRoot3D), new LuaInterface.LuaCSFunction(set_uiRoot3D));
		L.RegVar("uiCamera", new LuaInterface.LuaCSFunction(get_uiCamera), new LuaInterface.LuaCSFunction(set_uiCamera));
		L.RegVar("uiTemplate", new LuaInterface.LuaCSFunction(get_uiTemplate), new LuaInterface.LuaCSFunction(set_uiTemplate));
		L.RegVar("uiCamera3D", new LuaInterface.LuaCSFunction(get_uiCamera3D), new LuaInterface.LuaCSFunction(set_uiCamera3D));
		L.RegVar("camera", new LuaInterface.LuaCSFunction(get_camera), new LuaInterface.LuaCSFunction(set_camera));
		L.RegVar("camera3D", new LuaInterface.LuaCSFunction(get_camera3D), new LuaInterface.LuaCSFunction(set_camera3D));
		L.RegVar("UIPoolSize", new LuaInterface.LuaCSFunction(get_UIPoolSize), new LuaInterface.LuaCSFunction(set_UIPoolSize));
		L.RegVar("PreloadCachTime", new LuaInterface.LuaCSFunction(get_PreloadCachTime), new LuaInterface.LuaCSFunction(set_PreloadCachTime));
		L.RegVar("ShowWindowSameTimeLimit", new LuaInterface.LuaCSFunction(get_ShowWindowSameTimeLimit), new LuaInterface.LuaCSFunction(set_ShowWindowSameTimeLimit));
		L.RegVar("autoGC", new LuaInterface.LuaCSFunction(get_autoGC), new LuaInterface.LuaCSFunction(set_autoGC));
		// No setter is registered for instance or activeHeight, so Lua can only read them.
		L.RegVar("instance", new LuaInterface.LuaCSFunction(get_instance), null);
		L.RegVar("activeHeight", new LuaInterface.LuaCSFunction(get_activeHeight), null);
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(GetClassType));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached System.Type so Lua code can pass the class type to C# APIs. This
		// callback has no try because pushing a stored Type does not depend on stack arguments.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowWindow(System.IntPtr L)
	{
		try
		{
			// Three arguments means the receiver from a colon call, plus the window table and the
			// flag.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// CheckObject raises a Lua error when slot 1 is not a GameUIManager, so obj is not
			// null past this line.
			var obj = (GameUIManager)LuaInterface.ToLua.CheckObject<GameUIManager>(L, 1);
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.ShowWindow(arg0,arg1);
			// ShowWindow returns nothing to Lua, so no values are pushed.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Both operands of __eq are on the stack, with no receiver slot.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used without a type check, so an argument that is not a
			// UnityEngine.Object throws InvalidCastException, which the catch turns into a Lua
			// error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This comparison uses UnityEngine.Object's overloaded ==, so a destroyed object
			// compares equal to null.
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
	static int get_asserUrl(System.IntPtr L)
	{
		// o is declared outside the try so the catch can hand the receiver, possibly null, to
		// toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			// ToObject does not check the type. If Lua passed nil, o is null and the cast below
			// gives null.
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			// With a null obj, this member access throws NullReferenceException, which ends up in
			// the catch with o still null.
			System.String ret = obj.asserUrl;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The message names the field so the Lua error points at the failed index.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index asserUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uiRoot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			UnityEngine.GameObject ret = obj.uiRoot;
			// PushSealed suits GameObject, which is a sealed type, so no runtime subtype lookup is
			// needed.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiRoot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uiRoot3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			UnityEngine.GameObject ret = obj.uiRoot3D;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiRoot3D on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uiCamera(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			UnityEngine.GameObject ret = obj.uiCamera;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiCamera on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uiTemplate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			UnityEngine.Transform ret = obj.uiTemplate;
			// Uses Push rather than PushSealed because Transform has subclasses, so the value's
			// runtime type matters.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiTemplate on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uiCamera3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			UnityEngine.GameObject ret = obj.uiCamera3D;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiCamera3D on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_camera(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			UnityEngine.Camera ret = obj.camera;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index camera on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_camera3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			UnityEngine.Camera ret = obj.camera3D;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index camera3D on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UIPoolSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			System.Int32 ret = obj.UIPoolSize;
			// UIPoolSize is an Int32, so it is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UIPoolSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PreloadCachTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			System.Int32 ret = obj.PreloadCachTime;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PreloadCachTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ShowWindowSameTimeLimit(System.IntPtr L)
	{
		try
		{
			// ShowWindowSameTimeLimit is static. The getter ignores stack index 1 and passes no
			// receiver to the error handler.
			LuaInterface.LuaDLL.lua_pushnumber(L, GameUIManager.ShowWindowSameTimeLimit);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_autoGC(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			System.Boolean ret = obj.autoGC;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index autoGC on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_instance(System.IntPtr L)
	{
		try
		{
			// Pushes the shared static GameUIManager.instance, which may be null if none is set.
			// The catch therefore passes no receiver.
			LuaInterface.ToLua.Push(L, GameUIManager.instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_activeHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			System.Single ret = obj.activeHeight;
			// activeHeight is a Single, widened to a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index activeHeight on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_asserUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			// CheckString raises a Lua error when slot 2 is not a string.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.asserUrl = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index asserUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uiRoot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			// The value to assign is at slot 2, because slot 1 holds the receiver. CheckObject
			// rejects a value that is not a GameObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.uiRoot = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiRoot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uiRoot3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.uiRoot3D = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiRoot3D on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uiCamera(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.uiCamera = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiCamera on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uiTemplate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			// Uses the generic CheckObject overload for Transform. A non-Transform argument raises
			// a Lua error before any assignment happens.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.uiTemplate = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiTemplate on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uiCamera3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.uiCamera3D = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiCamera3D on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_camera(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			obj.camera = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index camera on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_camera3D(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			obj.camera3D = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index camera3D on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UIPoolSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			// The Lua number is cast to int, which truncates toward zero: 3.7 becomes 3, and -2.5
			// becomes -2.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.UIPoolSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UIPoolSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PreloadCachTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			// Same conversion as UIPoolSize: a fractional Lua value loses its fraction when
			// stored.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.PreloadCachTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PreloadCachTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ShowWindowSameTimeLimit(System.IntPtr L)
	{
		try
		{
			// Reads the value from slot 2 and ignores slot 1, because the target is the static
			// field rather than an instance.
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			GameUIManager.ShowWindowSameTimeLimit = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_autoGC(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameUIManager obj = (GameUIManager)o;
			// luaL_checkboolean rejects arguments that are not booleans instead of applying Lua
			// truthiness.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.autoGC = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index autoGC on a nil value");
		}
	}

	/// <summary>
	/// Cached once and returned by GetClassType on every call.
	/// </summary>
	static System.Type classType = typeof(GameUIManager);
}
