// Replacement for ToLua's LuaDLL: the lua_*/luaL_*/tolua_* calls the project makes, handed on to
// KeraLua's native Lua 5.4. Nothing here raises a Lua error by longjmp: checks throw LuaException,
// and luaL_throw/toluaL_exception leave the message on the stack and return ErrorMarker, which the
// C# function dispatcher (LuaState) turns into a Lua-side error(msg, 2).
using System;
using System.Text;
using KeraLua;

namespace LuaInterface
{
	[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
	public delegate int LuaCSFunction(IntPtr L);

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type t) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class DoNotToLuaAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.All)]
	public sealed class NoToLuaAttribute : Attribute { }

	public enum LuaGCOptions
	{
		LUA_GCSTOP = 0,
		LUA_GCRESTART = 1,
		LUA_GCCOLLECT = 2,
		LUA_GCCOUNT = 3,
		LUA_GCCOUNTB = 4,
		LUA_GCSTEP = 5,
		LUA_GCSETPAUSE = 6,
		LUA_GCSETSTEPMUL = 7,
	}

	public enum LuaTypes
	{
		LUA_TNONE = -1,
		LUA_TNIL = 0,
		LUA_TBOOLEAN = 1,
		LUA_TLIGHTUSERDATA = 2,
		LUA_TNUMBER = 3,
		LUA_TSTRING = 4,
		LUA_TTABLE = 5,
		LUA_TFUNCTION = 6,
		LUA_TUSERDATA = 7,
		LUA_TTHREAD = 8,
	}

	/// <summary>A Lua error or a bad argument, carried through C# as an exception.</summary>
	public class LuaException : Exception
	{
		public LuaException(string msg) : base(msg) { }
		public LuaException(string msg, Exception inner) : base(msg, inner) { }
	}

	public static class LuaDLL
	{
		public const int LUA_REGISTRYINDEX = -1001000;
		public const int LUA_MULTRET = -1;
		/// <summary>What luaL_throw/toluaL_exception return: "the message on top is an error".</summary>
		public const int ErrorMarker = -1;

		static Lua mainLua;
		static IntPtr mainHandle;

		internal static void SetMain(Lua l)
		{
			mainLua = l;
			mainHandle = l == null ? IntPtr.Zero : l.Handle;
			threads.Clear();
		}

		/// <summary>KeraLua's object for a state pointer (the main state, or a coroutine of it).</summary>
		internal static Lua S(IntPtr L)
		{
			if (L == mainHandle && mainLua != null) return mainLua;
			// Coroutines: KeraLua's wrapper per thread is kept here (its own cache is weak).
			Lua t;
			if (!threads.TryGetValue(L, out t))
			{
				t = Lua.FromIntPtr(L);
				threads[L] = t;
			}
			return t;
		}

		static readonly System.Collections.Generic.Dictionary<IntPtr, Lua> threads = new System.Collections.Generic.Dictionary<IntPtr, Lua>();

		public static int lua_gettop(IntPtr L) { return S(L).GetTop(); }
		public static void lua_settop(IntPtr L, int top) { S(L).SetTop(top); }
		public static void lua_pop(IntPtr L, int n) { S(L).Pop(n); }
		public static void lua_pushvalue(IntPtr L, int idx) { S(L).PushCopy(idx); }
		public static void lua_insert(IntPtr L, int idx) { S(L).Insert(idx); }
		public static void lua_remove(IntPtr L, int idx) { S(L).Remove(idx); }
		public static void lua_replace(IntPtr L, int idx) { S(L).Replace(idx); }
		public static int lua_absindex(IntPtr L, int idx) { return S(L).AbsIndex(idx); }
		public static bool lua_checkstack(IntPtr L, int n) { return S(L).CheckStack(n); }

		public static LuaTypes lua_type(IntPtr L, int idx) { return (LuaTypes)(int)S(L).Type(idx); }
		public static string lua_typename(IntPtr L, LuaTypes t) { return luaL_typename(t); }
		public static string luaL_typename(IntPtr L, int idx) { return luaL_typename(lua_type(L, idx)); }
		internal static string luaL_typename(LuaTypes t)
		{
			switch (t)
			{
				case LuaTypes.LUA_TNONE: return "no value";
				case LuaTypes.LUA_TNIL: return "nil";
				case LuaTypes.LUA_TBOOLEAN: return "boolean";
				case LuaTypes.LUA_TLIGHTUSERDATA: return "userdata";
				case LuaTypes.LUA_TNUMBER: return "number";
				case LuaTypes.LUA_TSTRING: return "string";
				case LuaTypes.LUA_TTABLE: return "table";
				case LuaTypes.LUA_TFUNCTION: return "function";
				case LuaTypes.LUA_TUSERDATA: return "userdata";
				default: return "thread";
			}
		}

		public static bool lua_isnil(IntPtr L, int idx) { return lua_type(L, idx) == LuaTypes.LUA_TNIL; }
		public static bool lua_isnoneornil(IntPtr L, int idx) { return lua_type(L, idx) <= LuaTypes.LUA_TNIL; }
		public static bool lua_istable(IntPtr L, int idx) { return lua_type(L, idx) == LuaTypes.LUA_TTABLE; }
		public static bool lua_isfunction(IntPtr L, int idx) { return lua_type(L, idx) == LuaTypes.LUA_TFUNCTION; }
		public static bool lua_isboolean(IntPtr L, int idx) { return lua_type(L, idx) == LuaTypes.LUA_TBOOLEAN; }
		public static int lua_isuserdata(IntPtr L, int idx) { return S(L).IsUserData(idx) ? 1 : 0; }
		public static int lua_isnumber(IntPtr L, int idx) { return S(L).IsNumber(idx) ? 1 : 0; }
		public static int lua_isstring(IntPtr L, int idx) { return S(L).IsString(idx) ? 1 : 0; }
		public static bool lua_isinteger(IntPtr L, int idx) { return S(L).IsInteger(idx); }

		public static void lua_pushnil(IntPtr L) { S(L).PushNil(); }
		public static void lua_pushboolean(IntPtr L, bool value) { S(L).PushBoolean(value); }
		public static void lua_pushboolean(IntPtr L, int value) { S(L).PushBoolean(value != 0); }
		public static void lua_pushinteger(IntPtr L, long n) { S(L).PushInteger(n); }
		public static void lua_pushinteger(IntPtr L, ulong n) { S(L).PushInteger(unchecked((long)n)); }
		public static void lua_pushnumber(IntPtr L, double n) { S(L).PushNumber(n); }
		public static void lua_pushlightuserdata(IntPtr L, IntPtr p) { S(L).PushLightUserData(p); }

		/// <summary>A null string pushes nil. Text goes as UTF-8.</summary>
		public static void lua_pushstring(IntPtr L, string s)
		{
			if (s == null) S(L).PushNil();
			else S(L).PushBuffer(Encoding.UTF8.GetBytes(s));
		}

		public static void lua_pushlstring(IntPtr L, byte[] buffer, int len)
		{
			if (buffer == null) { S(L).PushNil(); return; }
			if (len != buffer.Length)
			{
				byte[] b = new byte[len];
				Array.Copy(buffer, b, len);
				buffer = b;
			}
			S(L).PushBuffer(buffer);
		}

		public static double lua_tonumber(IntPtr L, int idx) { return S(L).ToNumber(idx); }
		public static long lua_tointeger(IntPtr L, int idx)
		{
			Lua l = S(L);
			if (l.IsInteger(idx)) return l.ToInteger(idx);
			return (long)l.ToNumber(idx);
		}
		public static bool lua_toboolean(IntPtr L, int idx) { return S(L).ToBoolean(idx); }
		public static IntPtr lua_touserdata(IntPtr L, int idx) { return S(L).ToUserData(idx); }

		/// <summary>String (or number) at idx as UTF-8 text; other values give null. No metamethods.</summary>
		public static string lua_tostring(IntPtr L, int idx)
		{
			Lua l = S(L);
			LuaType t = l.Type(idx);
			if (t == LuaType.Number) return NumberText(l, idx);
			if (t != LuaType.String) return null;
			byte[] b = l.ToBuffer(idx, false);
			return b == null ? null : Encoding.UTF8.GetString(b);
		}

		public static byte[] lua_tobytes(IntPtr L, int idx)
		{
			Lua l = S(L);
			LuaType t = l.Type(idx);
			if (t == LuaType.Number) return Encoding.UTF8.GetBytes(NumberText(l, idx));
			if (t != LuaType.String) return null;
			return l.ToBuffer(idx, false);
		}

		// Numbers are formatted here: lua_tolstring would turn the stack slot itself into a string.
		static string NumberText(Lua l, int idx)
		{
			if (l.IsInteger(idx)) return l.ToInteger(idx).ToString(System.Globalization.CultureInfo.InvariantCulture);
			double d = l.ToNumber(idx);
			if (double.IsPositiveInfinity(d)) return "inf";
			if (double.IsNegativeInfinity(d)) return "-inf";
			if (double.IsNaN(d)) return "nan";
			// Lua's own "%.14g" formatting writes exponents in lower case, so tostring(1e20) in
			// Lua gives "1e+20", while .NET's G14 gives "1E+20". Large or tiny floats therefore
			// read differently here than in Lua. The ".0" suffix matches Lua's rule: it is added
			// only when the text has no point or exponent, so 3.0 becomes "3.0".
			string r = d.ToString("G14", System.Globalization.CultureInfo.InvariantCulture);
			if (r.IndexOfAny(new char[] { '.', 'E', 'n', 'i' }) < 0) r += ".0";
			return r;
		}

		public static int lua_rawlen(IntPtr L, int idx) { return S(L).RawLen(idx); }
		public static int lua_objlen(IntPtr L, int idx) { return S(L).RawLen(idx); }

		public static void lua_createtable(IntPtr L, int narr, int nrec) { S(L).CreateTable(narr, nrec); }
		public static void lua_newtable(IntPtr L) { S(L).NewTable(); }
		public static void lua_rawget(IntPtr L, int idx) { S(L).RawGet(idx); }
		public static void lua_rawset(IntPtr L, int idx) { S(L).RawSet(idx); }
		public static void lua_rawgeti(IntPtr L, int idx, long n) { S(L).RawGetInteger(idx, n); }
		public static void lua_rawseti(IntPtr L, int idx, long n) { S(L).RawSetInteger(idx, n); }
		public static bool lua_rawequal(IntPtr L, int a, int b) { return S(L).RawEqual(a, b); }
		public static bool lua_getmetatable(IntPtr L, int idx) { return S(L).GetMetaTable(idx); }
		public static void lua_setmetatable(IntPtr L, int idx) { S(L).SetMetaTable(idx); }

		/// <summary>Raw get of t[key] (no metamethods, never raises).</summary>
		public static void lua_rawgetfield(IntPtr L, int idx, string key)
		{
			idx = lua_absindex(L, idx);
			lua_pushstring(L, key);
			S(L).RawGet(idx);
		}

		public static void lua_rawsetfield(IntPtr L, int idx, string key)
		{
			idx = lua_absindex(L, idx);
			lua_pushstring(L, key);
			lua_insert(L, -2);
			S(L).RawSet(idx);
		}

		public static void lua_pushglobaltable(IntPtr L) { S(L).RawGetInteger(LUA_REGISTRYINDEX, 2); }

		public static int luaL_ref(IntPtr L, int t) { return S(L).Ref((LuaRegistry)t); }
		public static void luaL_unref(IntPtr L, int t, int r) { S(L).Unref((LuaRegistry)t, r); }
		public static void lua_getref(IntPtr L, int r) { S(L).RawGetInteger(LUA_REGISTRYINDEX, r); }

		public static int lua_gc(IntPtr L, LuaGCOptions what, int data)
		{
			return S(L).GarbageCollector((LuaGC)(int)what, data);
		}

		/// <summary>Protected call; never raises. Returns the Lua status (0 = ok).</summary>
		public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc)
		{
			return (int)S(L).PCall(nArgs, nResults, errfunc);
		}

		public static int luaL_loadbuffer(IntPtr L, byte[] buff, int size, string name)
		{
			if (size != buff.Length)
			{
				byte[] b = new byte[size];
				Array.Copy(buff, b, size);
				buff = b;
			}
			return (int)S(L).LoadBuffer(buff, name);
		}

		public static int luaL_loadstring(IntPtr L, string chunk, string name = null)
		{
			return (int)S(L).LoadBuffer(Encoding.UTF8.GetBytes(chunk), name ?? chunk);
		}

		// ---- argument checks: these throw LuaException instead of raising a Lua error ----

		internal static string ArgError(IntPtr L, int narg, string expected)
		{
			return string.Format("bad argument #{0} ({1} expected, got {2})", narg, expected, luaL_typename(L, narg));
		}

		public static double luaL_checknumber(IntPtr L, int stackPos)
		{
			Lua l = S(L);
			// Only a value of number type passes here; Lua's own luaL_checknumber also accepts a
			// string that converts to a number, such as "10", which in this stub throws
			// LuaException instead.
			if (l.Type(stackPos) == LuaType.Number) return l.ToNumber(stackPos);
			throw new LuaException(ArgError(L, stackPos, "number"));
		}

		public static long luaL_checkinteger(IntPtr L, int stackPos)
		{
			Lua l = S(L);
			// A numeric string is refused here too, unlike Lua's luaL_checkinteger. A float is
			// truncated toward zero, so 3.7 gives 3, where Lua 5.4 raises "number has no integer
			// representation" for a float with no exact integer value.
			if (l.Type(stackPos) == LuaType.Number) return l.IsInteger(stackPos) ? l.ToInteger(stackPos) : (long)l.ToNumber(stackPos);
			throw new LuaException(ArgError(L, stackPos, "number"));
		}

		public static bool luaL_checkboolean(IntPtr L, int stackPos)
		{
			Lua l = S(L);
			if (l.Type(stackPos) == LuaType.Boolean) return l.ToBoolean(stackPos);
			throw new LuaException(ArgError(L, stackPos, "boolean"));
		}

		public static string luaL_checkstring(IntPtr L, int stackPos)
		{
			LuaTypes t = lua_type(L, stackPos);
			if (t == LuaTypes.LUA_TSTRING || t == LuaTypes.LUA_TNUMBER) return lua_tostring(L, stackPos);
			throw new LuaException(ArgError(L, stackPos, "string"));
		}

		public static ulong tolua_checkuint64(IntPtr L, int stackPos)
		{
			Lua l = S(L);
			LuaType t = l.Type(stackPos);
			if (t == LuaType.Number)
			{
				if (l.IsInteger(stackPos)) return unchecked((ulong)l.ToInteger(stackPos));
				return (ulong)l.ToNumber(stackPos);
			}
			if (t == LuaType.String)
			{
				ulong v;
				if (ulong.TryParse(lua_tostring(L, stackPos), out v)) return v;
			}
			throw new LuaException(ArgError(L, stackPos, "uint64"));
		}

		public static long tolua_checkint64(IntPtr L, int stackPos)
		{
			Lua l = S(L);
			LuaType t = l.Type(stackPos);
			if (t == LuaType.Number) return l.IsInteger(stackPos) ? l.ToInteger(stackPos) : (long)l.ToNumber(stackPos);
			if (t == LuaType.String)
			{
				long v;
				if (long.TryParse(lua_tostring(L, stackPos), out v)) return v;
			}
			throw new LuaException(ArgError(L, stackPos, "int64"));
		}

		// ---- raising errors (by marker, see the file comment) ----

		/// <summary>Raises a Lua error with the message in the calling script: push it, return the marker.</summary>
		public static int luaL_throw(IntPtr L, string message)
		{
			lua_pushstring(L, message ?? "error");
			return ErrorMarker;
		}

		public static int luaL_error(IntPtr L, string message) { return luaL_throw(L, message); }

		/// <summary>Raises a Lua error from a C# exception. If o is null and msg is given (a getter or
		/// setter on a nil/destroyed target), msg is the error; otherwise the exception's message.</summary>
		public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
		{
			string text;
			bool gone = o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null);
			if (msg != null && gone)
			{
				text = msg;
			}
			else if (e is LuaException)
			{
				text = e.Message;
			}
			else if (e is System.Reflection.TargetInvocationException && e.InnerException != null)
			{
				text = e.InnerException.GetType().Name + ": " + e.InnerException.Message;
			}
			else if (e != null)
			{
				text = e.GetType().Name + ": " + e.Message;
			}
			else
			{
				text = msg ?? "error";
			}
			return luaL_throw(L, text);
		}

		public static int tolua_error(IntPtr L, string message) { return luaL_throw(L, message); }
	}
}
