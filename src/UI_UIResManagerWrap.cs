/*
 * Exposes UI.UIResManager to Lua through the ToLua binding layer. Register opens a class entry
 * with MonoBehaviour as its base type, binds each Lua-visible name to a static callback, adds a
 * read-only Instance property, and then closes the entry. Instance-method callbacks read their
 * arguments from the Lua stack by position, with slot 1 holding the manager itself. They call the
 * matching C# method, push any results and return how many values they pushed. Methods with an
 * optional trailing GameObject are chosen by counting stack slots. Every callback except
 * GetClassType turns a thrown exception into a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class UI_UIResManagerWrap
{
	/// <summary>
	/// Cached Type of the wrapped class; GetClassType pushes this same object on every call.
	/// </summary>
	private static Type classType = typeof(UI.UIResManager);

	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, because they
	/// attach names to the class entry that is currently open.
	/// </summary>
	public static void Register(LuaState L)
	{
		// MonoBehaviour is declared as the base type, so Lua lookups that this class does not bind
		// can go on to the base class's bindings.
		L.BeginClass(typeof(UI.UIResManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Init", Init);
		L.RegFunction("PreLoad", PreLoad);
		L.RegFunction("LoadUIViewPrefab", LoadUIViewPrefab);
		L.RegFunction("LoadUIPrefab", LoadUIPrefab);
		L.RegFunction("SetImageSprite", SetImageSprite);
		L.RegFunction("SetRawImageTexture", SetRawImageTexture);
		L.RegFunction("SetTextStaticFont", SetTextStaticFont);
		L.RegFunction("SetTextDynamicsFont", SetTextDynamicsFont);
		L.RegFunction("LoadAllDynamicsFonts", LoadAllDynamicsFonts);
		L.RegFunction("SyncLoadAB", SyncLoadAB);
		L.RegFunction("LoadPrefab", LoadPrefab);
		L.RegFunction("LoadUIAtlasHolder", LoadUIAtlasHolder);
		L.RegFunction("LoadTexture", LoadTexture);
		L.RegFunction("LoadStaticFont", LoadStaticFont);
		L.RegFunction("UnloadUIViewAsset", UnloadUIViewAsset);
		L.RegFunction("RemoveAssetReference", RemoveAssetReference);
		L.RegFunction("GetDynamicsFont", GetDynamicsFont);
		L.RegFunction("GetSprite", GetSprite);
		L.RegFunction("GetOrLoadSprite", GetOrLoadSprite);
		L.RegFunction("UIViewAddStaticCacheAsset", UIViewAddStaticCacheAsset);
		L.RegFunction("AddStaticCacheAsset", AddStaticCacheAsset);
		// Maps Lua's == on two of these objects to op_Equality, which compares them as
		// UnityEngine.Object.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The setter is null, so Lua gets a getter for Instance and no way to assign it through
		// this binding.
		L.RegVar("Instance", get_Instance, null);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native-callable Lua C function, which AOT platforms
	/// need. The int it returns is the number of values left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// The count includes the manager in slot 1, so a Lua call obj:Init() with no extra
			// arguments gives exactly 1.
			ToLua.CheckArgsCount(L, 1);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			obj.Init();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreLoad(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			obj.PreLoad();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUIViewPrefab(IntPtr L)
	{
		try
		{
			// Three slots: the manager, the UIView and the string; any other count throws before
			// the manager is called.
			ToLua.CheckArgsCount(L, 3);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			UI.UIView arg0 = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.LoadUIViewPrefab(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUIPrefab(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			UI.UIView arg0 = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			// Slot 4 must be a Lua function; the manager receives it as a LuaFunction reference.
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
			obj.LoadUIPrefab(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImageSprite(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments including self. For example,
			// obj:SetImageSprite(view, img, a, b, cb) gives 6, and adding a GameObject after cb
			// gives 7.
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
				UI.UIView arg0 = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 2);
				UILib.Image arg1 = (UILib.Image)ToLua.CheckObject<UILib.Image>(L, 3);
				System.String arg2 = ToLua.CheckString(L, 4);
				System.String arg3 = ToLua.CheckString(L, 5);
				LuaFunction arg4 = ToLua.CheckLuaFunction(L, 6);
				// With six slots there is no GameObject argument, so null is passed in its place.
				obj.SetImageSprite(arg0, arg1, arg2, arg3, arg4, null);
				return 0;
			}
			else if (count == 7)
			{
				UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
				UI.UIView arg0 = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 2);
				UILib.Image arg1 = (UILib.Image)ToLua.CheckObject<UILib.Image>(L, 3);
				System.String arg2 = ToLua.CheckString(L, 4);
				System.String arg3 = ToLua.CheckString(L, 5);
				LuaFunction arg4 = ToLua.CheckLuaFunction(L, 6);
				// The GameObject is checked with the non-generic CheckObject, passing the type
				// explicitly.
				UnityEngine.GameObject arg5 = (UnityEngine.GameObject)ToLua.CheckObject(L, 7, typeof(UnityEngine.GameObject));
				obj.SetImageSprite(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}

			// Any count other than 6 or 7 reaches this line and raises a Lua error naming the
			// method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UI.UIResManager.SetImageSprite");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRawImageTexture(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Same overload rule as SetImageSprite: 6 slots pass a null GameObject, and 7 slots
			// read the GameObject from slot 7.
			if (count == 6)
			{
				UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
				UI.UIView arg0 = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 2);
				UILib.RawImage arg1 = (UILib.RawImage)ToLua.CheckObject<UILib.RawImage>(L, 3);
				System.String arg2 = ToLua.CheckString(L, 4);
				System.String arg3 = ToLua.CheckString(L, 5);
				LuaFunction arg4 = ToLua.CheckLuaFunction(L, 6);
				obj.SetRawImageTexture(arg0, arg1, arg2, arg3, arg4, null);
				return 0;
			}
			else if (count == 7)
			{
				UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
				UI.UIView arg0 = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 2);
				UILib.RawImage arg1 = (UILib.RawImage)ToLua.CheckObject<UILib.RawImage>(L, 3);
				System.String arg2 = ToLua.CheckString(L, 4);
				System.String arg3 = ToLua.CheckString(L, 5);
				LuaFunction arg4 = ToLua.CheckLuaFunction(L, 6);
				UnityEngine.GameObject arg5 = (UnityEngine.GameObject)ToLua.CheckObject(L, 7, typeof(UnityEngine.GameObject));
				obj.SetRawImageTexture(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}

			// Counts other than 6 or 7 end here with a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UI.UIResManager.SetRawImageTexture");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTextStaticFont(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The text variants take one argument fewer than the image ones: 5 slots means no
			// GameObject, and 6 means the GameObject sits in slot 6.
			if (count == 5)
			{
				UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
				UI.UIView arg0 = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 2);
				UILib.Text arg1 = (UILib.Text)ToLua.CheckObject<UILib.Text>(L, 3);
				System.String arg2 = ToLua.CheckString(L, 4);
				LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
				obj.SetTextStaticFont(arg0, arg1, arg2, arg3, null);
				return 0;
			}
			else if (count == 6)
			{
				UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
				UI.UIView arg0 = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 2);
				UILib.Text arg1 = (UILib.Text)ToLua.CheckObject<UILib.Text>(L, 3);
				System.String arg2 = ToLua.CheckString(L, 4);
				LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
				UnityEngine.GameObject arg4 = (UnityEngine.GameObject)ToLua.CheckObject(L, 6, typeof(UnityEngine.GameObject));
				obj.SetTextStaticFont(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: UI.UIResManager.SetTextStaticFont");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTextDynamicsFont(IntPtr L)
	{
		try
		{
			// Unlike SetTextStaticFont, there is no UIView argument and no optional GameObject, so
			// exactly four slots are required.
			ToLua.CheckArgsCount(L, 4);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			UILib.Text arg0 = (UILib.Text)ToLua.CheckObject<UILib.Text>(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
			obj.SetTextDynamicsFont(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAllDynamicsFonts(IntPtr L)
	{
		try
		{
			// There is no fixed argument count here; every slot after the manager is treated as
			// one font name.
			int count = LuaDLL.lua_gettop(L);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			// Reads count - 1 strings starting at slot 2. For example,
			// obj:LoadAllDynamicsFonts("a", "b") gives count 3, so slots 2 and 3 become a
			// two-element array. With only the manager passed, count - 1 is 0 and no names are
			// read.
			System.String[] arg0 = ToLua.CheckParamsString(L, 2, count - 1);
			obj.LoadAllDynamicsFonts(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SyncLoadAB(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			UnityEngine.AssetBundle o = obj.SyncLoadAB(arg0);
			// The returned AssetBundle is pushed as one userdata, so the method returns 1.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadPrefab(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = obj.LoadPrefab(arg0);
			// PushSealed is the ToLua push used for types that cannot be subclassed, as GameObject
			// is here.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUIAtlasHolder(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// Returns the holder loaded for the given name as a single result.
			UILib.UIAtlasHolder o = obj.LoadUIAtlasHolder(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadTexture(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			// Both strings are passed through in order; the returned Texture is the single result.
			UnityEngine.Texture o = obj.LoadTexture(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadStaticFont(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			UnityEngine.Font o = obj.LoadStaticFont(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadUIViewAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			// Slot 2 must hold a C# List<string> object, which the non-generic CheckObject checks
			// against the given type.
			System.Collections.Generic.List<System.String> arg0 = (System.Collections.Generic.List<System.String>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.String>));
			obj.UnloadUIViewAsset(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAssetReference(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// Takes one name and returns nothing to Lua.
			obj.RemoveAssetReference(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDynamicsFont(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// Pushed with PushSealed because Font is sealed.
			UnityEngine.Font o = obj.GetDynamicsFont(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSprite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			UnityEngine.Sprite o = obj.GetSprite(arg0, arg1);
			// The two strings are passed straight through, and the Sprite is the only result.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOrLoadSprite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			// The out parameter has no Lua input slot, yet the fourth slot is still required by
			// CheckArgsCount(L, 4).
			System.String arg2;
			UnityEngine.Sprite o = obj.GetOrLoadSprite(arg0, arg1, out arg2);
			ToLua.PushSealed(L, o);
			// The out string is pushed after the sprite, so Lua receives two values: local sprite,
			// s = obj:GetOrLoadSprite(a, b, x).
			LuaDLL.lua_pushstring(L, arg2);
			// Two values were pushed, the sprite and the out string, so 2 is returned.
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIViewAddStaticCacheAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			// Slot 2 must be a UIViewLoadInfo object; it is handed over as is.
			UI.UIViewLoadInfo arg0 = (UI.UIViewLoadInfo)ToLua.CheckObject<UI.UIViewLoadInfo>(L, 2);
			obj.UIViewAddStaticCacheAsset(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddStaticCacheAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIResManager obj = (UI.UIResManager)ToLua.CheckObject<UI.UIResManager>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// Takes one name and returns nothing to Lua.
			obj.AddStaticCacheAsset(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes the
			// cast throw, and the catch below reports that as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's == operator is used here rather than reference equality, so a
			// destroyed object compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Reads the static Instance, so no self argument is taken from the stack.
			ToLua.Push(L, UI.UIResManager.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
