/*
 * Exposes UILoader.LResourceData to Lua through ToLua. Register builds the Lua class table and
 * maps each Lua name to one of the static callbacks below. Each callback reads its arguments from
 * the Lua stack at L, calls into the C# object and returns the number of values it pushed. All
 * callbacks except GetClassType catch .NET exceptions and pass them to toluaL_exception, so they
 * surface as Lua errors.
 */
using System;
using LuaInterface;

public class UILoader_LResourceDataWrap
{
	public static void Register(LuaState L)
	{
		// Registrations must sit between BeginClass and EndClass, and the second argument makes
		// System.Object the base type that Lua sees.
		L.BeginClass(typeof(UILoader.LResourceData), typeof(System.Object));
		L.RegFunction("Create", Create);
		L.RegFunction("New", _CreateUILoader_LResourceData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter with a setter, so a Lua read or write of mPath, mSize or mType
		// runs the matching get_ or set_ callback.
		L.RegVar("mPath", get_mPath, set_mPath);
		L.RegVar("mSize", get_mSize, set_mSize);
		L.RegVar("mType", get_mType, set_mType);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUILoader_LResourceData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New only accepts zero arguments. A call such as New(1) raises a Lua error instead of
			// picking an overload.
			if (count == 0)
			{
				UILoader.LResourceData obj = new UILoader.LResourceData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UILoader.LResourceData.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	static Type classType = typeof(UILoader.LResourceData);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			// Lua numbers arrive as doubles, so this cast truncates toward zero: a size of 3.7
			// becomes 3.
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			UILoader.LResourceData o = UILoader.LResourceData.Create(arg0,arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mPath(IntPtr L)
	{
		// o is declared outside the try so the catch can pass the receiver, which may be null, to
		// toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoader.LResourceData obj = (UILoader.LResourceData)o;
			System.String ret = obj.mPath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoader.LResourceData obj = (UILoader.LResourceData)o;
			System.Int32 ret = obj.mSize;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoader.LResourceData obj = (UILoader.LResourceData)o;
			UILoader.LResourceType ret = obj.mType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoader.LResourceData obj = (UILoader.LResourceData)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.mPath = arg0;
			// Setters push nothing, so they report zero results.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoader.LResourceData obj = (UILoader.LResourceData)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.mSize = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoader.LResourceData obj = (UILoader.LResourceData)o;
			// Lua passes the enum as its number, and the number is cast straight to LResourceType;
			// get_mType pushes it back through ToLua.Push.
			UILoader.LResourceType arg0 = (UILoader.LResourceType)LuaDLL.luaL_checknumber(L, 2);
			obj.mType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mType on a nil value");
		}
	}
}
