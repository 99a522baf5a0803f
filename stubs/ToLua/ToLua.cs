// Replacement for ToLua's ToLua/TypeChecker/TypeTraits/StackTraits/DelegateTraits: moving values
// between C# and the Lua stack. Vector2/3/4 and Quaternion go as tables {x,y,z,w}, Color as
// {r,g,b,a}, Bounds as {center=,extents=}; other structs, objects, arrays and delegates as userdata.
// Bad arguments throw LuaException ("bad argument #n (T expected, got X)"), which the wraps' catch
// turns into a Lua error.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace LuaInterface
{
	public static class ToLua
	{
		static ObjectTranslator Tr(IntPtr L) { return ObjectTranslator.Get(L); }

		// ---------------- push ----------------

		public static void Push(IntPtr L, string s) { LuaDLL.lua_pushstring(L, s); }
		public static void Push(IntPtr L, bool b) { LuaDLL.lua_pushboolean(L, b); }
		public static void Push(IntPtr L, int n) { LuaDLL.lua_pushinteger(L, n); }
		public static void Push(IntPtr L, uint n) { LuaDLL.lua_pushinteger(L, n); }
		public static void Push(IntPtr L, long n) { LuaDLL.lua_pushinteger(L, n); }
		/// <summary>
		/// Values above long.MaxValue come out negative in Lua, because the value is cast to a
		/// signed integer, unlike ToLua, which pushes a uint64 value. For example, ulong.MaxValue
		/// reads as -1.
		/// </summary>
		public static void Push(IntPtr L, ulong n) { LuaDLL.lua_pushinteger(L, unchecked((long)n)); }
		public static void Push(IntPtr L, float n) { LuaDLL.lua_pushnumber(L, n); }
		public static void Push(IntPtr L, double n) { LuaDLL.lua_pushnumber(L, n); }
		public static void Push(IntPtr L, byte[] b) { PushObject(L, b); }

		/// <summary>
		/// A plain table with no metatable: Lua code gets the x and y fields but no methods, unlike
		/// ToLua, which gives the table its Lua Vector2 class. The Vector4, Quaternion, Color and
		/// Bounds pushes below also set no metatable.
		/// </summary>
		public static void Push(IntPtr L, Vector2 v)
		{
			LuaDLL.lua_createtable(L, 0, 2);
			SetNum(L, "x", v.x); SetNum(L, "y", v.y);
		}

		public static void Push(IntPtr L, Vector3 v)
		{
			LuaDLL.lua_createtable(L, 0, 3);
			SetNum(L, "x", v.x); SetNum(L, "y", v.y); SetNum(L, "z", v.z);
			// The Lua class Vector3 is its metatable, so the table reads back as a Vector3.
			if (PushVector3Class(L)) LuaDLL.lua_setmetatable(L, -2);
		}

		static bool PushVector3Class(IntPtr L)
		{
			KeraLua.Lua l = LuaDLL.S(L);
			if (l.GetGlobal("Vector3") == KeraLua.LuaType.Table) return true;
			l.Pop(1);
			return false;
		}

		static bool IsVector3(IntPtr L, int stackPos)
		{
			int top = LuaDLL.lua_gettop(L);
			bool same = LuaDLL.lua_getmetatable(L, stackPos) && PushVector3Class(L) && LuaDLL.lua_rawequal(L, -1, -2);
			LuaDLL.lua_settop(L, top);
			return same;
		}

		public static void Push(IntPtr L, Vector4 v)
		{
			LuaDLL.lua_createtable(L, 0, 4);
			SetNum(L, "x", v.x); SetNum(L, "y", v.y); SetNum(L, "z", v.z); SetNum(L, "w", v.w);
		}

		public static void Push(IntPtr L, Quaternion q)
		{
			LuaDLL.lua_createtable(L, 0, 4);
			SetNum(L, "x", q.x); SetNum(L, "y", q.y); SetNum(L, "z", q.z); SetNum(L, "w", q.w);
		}

		public static void Push(IntPtr L, Color c)
		{
			LuaDLL.lua_createtable(L, 0, 4);
			SetNum(L, "r", c.r); SetNum(L, "g", c.g); SetNum(L, "b", c.b); SetNum(L, "a", c.a);
		}

		/// <summary>
		/// Only the outer table lacks a metatable. The center and extents fields go through
		/// Push(Vector3), so each of them still gets the Vector3 class when that global is a table.
		/// </summary>
		public static void Push(IntPtr L, Bounds b)
		{
			LuaDLL.lua_createtable(L, 0, 2);
			Push(L, b.center); LuaDLL.lua_rawsetfield(L, -2, "center");
			Push(L, b.extents); LuaDLL.lua_rawsetfield(L, -2, "extents");
		}

		public static void Push(IntPtr L, LayerMask m) { LuaDLL.lua_pushinteger(L, m.value); }

		static void SetNum(IntPtr L, string k, double v)
		{
			LuaDLL.lua_pushnumber(L, v);
			LuaDLL.lua_rawsetfield(L, -2, k);
		}

		public static void Push(IntPtr L, LuaBaseRef r)
		{
			if (r == null) LuaDLL.lua_pushnil(L);
			else r.push(L);
		}

		public static void Push(IntPtr L, UnityEngine.Object o)
		{
			if (o == null) LuaDLL.lua_pushnil(L);
			else Tr(L).PushObject(L, o);
		}

		public static void Push(IntPtr L, Type t)
		{
			if (t == null) LuaDLL.lua_pushnil(L);
			else Tr(L).PushObject(L, t);
		}

		public static void Push(IntPtr L, Delegate d)
		{
			if (d == null) LuaDLL.lua_pushnil(L);
			else Tr(L).PushObject(L, d);
		}

		public static void Push(IntPtr L, EventObject e)
		{
			if (e == null) LuaDLL.lua_pushnil(L);
			else Tr(L).PushObject(L, e);
		}

		public static void Push(IntPtr L, Array a)
		{
			if (a == null) LuaDLL.lua_pushnil(L);
			else Tr(L).PushObject(L, a);
		}

		public static void Push(IntPtr L, System.Collections.IEnumerator e)
		{
			if (e == null) LuaDLL.lua_pushnil(L);
			else Tr(L).PushObject(L, e);
		}

		/// <summary>Any value, by its run-time type.</summary>
		public static void Push(IntPtr L, object o)
		{
			if (o == null) { LuaDLL.lua_pushnil(L); return; }
			if (o is UnityEngine.Object && (UnityEngine.Object)o == null) { LuaDLL.lua_pushnil(L); return; }
			switch (o)
			{
				case string s: LuaDLL.lua_pushstring(L, s); return;
				case bool b: LuaDLL.lua_pushboolean(L, b); return;
				case int i: LuaDLL.lua_pushinteger(L, i); return;
				case long l: LuaDLL.lua_pushinteger(L, l); return;
				case uint u: LuaDLL.lua_pushinteger(L, u); return;
				// As in Push(ulong), the value is cast to a signed Lua integer, so values above
				// long.MaxValue turn negative, unlike ToLua's uint64 value.
				case ulong ul: LuaDLL.lua_pushinteger(L, unchecked((long)ul)); return;
				case short sh: LuaDLL.lua_pushinteger(L, sh); return;
				case ushort us: LuaDLL.lua_pushinteger(L, us); return;
				case byte by: LuaDLL.lua_pushinteger(L, by); return;
				case sbyte sb: LuaDLL.lua_pushinteger(L, sb); return;
				case char c: LuaDLL.lua_pushinteger(L, c); return;
				case float f: LuaDLL.lua_pushnumber(L, f); return;
				case double d: LuaDLL.lua_pushnumber(L, d); return;
				case decimal m: LuaDLL.lua_pushnumber(L, (double)m); return;
				case Enum e: LuaDLL.lua_pushinteger(L, Convert.ToInt64(e)); return;
				case Vector2 v2: Push(L, v2); return;
				case Vector3 v3: Push(L, v3); return;
				case Vector4 v4: Push(L, v4); return;
				case Quaternion q: Push(L, q); return;
				case Color col: Push(L, col); return;
				case Bounds bo: Push(L, bo); return;
				case LayerMask lm: Push(L, lm); return;
				case LuaBaseRef r: r.push(L); return;
				case LuaStringBuffer sbuf: LuaDLL.lua_pushlstring(L, sbuf.buffer, sbuf.buffer.Length); return;
			}
			Tr(L).PushObject(L, o);
		}

		public static void PushObject(IntPtr L, object o)
		{
			if (o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null)) LuaDLL.lua_pushnil(L);
			else Tr(L).PushObject(L, o);
		}

		public static void PushSealed<T>(IntPtr L, T o) { Push(L, (object)o); }
		public static void PushValue<T>(IntPtr L, T o) where T : struct { Push(L, (object)o); }
		public static void PushStruct<T>(IntPtr L, T o) where T : struct { Push(L, (object)o); }
		public static void PushGeneric<T>(IntPtr L, T o) { Push(L, (object)o); }

		// ---------------- read ----------------

		/// <summary>The object behind a userdata made by the translator; other values read as ToVarObject.</summary>
		public static object ToObject(IntPtr L, int stackPos)
		{
			if (LuaDLL.lua_type(L, stackPos) == LuaTypes.LUA_TUSERDATA) return Tr(L).ToObject(L, stackPos);
			return ToVarObject(L, stackPos);
		}

		/// <summary>Any Lua value as a C# value: number -> double, string, bool, table -> LuaTable,
		/// function -> LuaFunction, userdata -> object.</summary>
		public static object ToVarObject(IntPtr L, int stackPos)
		{
			switch (LuaDLL.lua_type(L, stackPos))
			{
				case LuaTypes.LUA_TNUMBER:
					if (LuaDLL.lua_isinteger(L, stackPos))
					{
						long l = LuaDLL.lua_tointeger(L, stackPos);
						return (double)l;
					}
					return LuaDLL.lua_tonumber(L, stackPos);
				case LuaTypes.LUA_TSTRING: return LuaDLL.lua_tostring(L, stackPos);
				case LuaTypes.LUA_TBOOLEAN: return LuaDLL.lua_toboolean(L, stackPos);
				// Only tables whose metatable is the global Vector3 table are converted to a
				// struct. Vector2, Vector4, Quaternion, Color and Bounds tables come back as
				// LuaTable, unlike ToLua, which turns each of its Lua value types back into the
				// matching Unity struct.
				case LuaTypes.LUA_TTABLE: return IsVector3(L, stackPos) ? (object)ToVector3(L, stackPos) : ToLuaTable(L, stackPos);
				case LuaTypes.LUA_TFUNCTION: return ToLuaFunction(L, stackPos);
				case LuaTypes.LUA_TUSERDATA: return Tr(L).ToObject(L, stackPos);
				case LuaTypes.LUA_TLIGHTUSERDATA: return LuaDLL.lua_touserdata(L, stackPos);
				default: return null;
			}
		}

		/// <summary>A Lua value converted to type t (numbers, enums, strings, vectors, tables...); throws if it can't.</summary>
		public static object ToVarObject(IntPtr L, int stackPos, Type t)
		{
			object o;
			if (!TryTo(L, stackPos, t, out o))
				throw new LuaException(LuaDLL.ArgError(L, stackPos, TypeName(t)));
			return o;
		}

		public static string TypeName(Type t)
		{
			if (t == null) return "nil";
			if (t == typeof(string)) return "string";
			if (t == typeof(bool)) return "boolean";
			if (IsNumberType(t)) return "number";
			if (t == typeof(LuaFunction)) return "function";
			if (t == typeof(LuaTable)) return "table";
			return FriendlyName(t);
		}

		static string FriendlyName(Type t)
		{
			string n = t.IsNested ? FriendlyName(t.DeclaringType) + "." + t.Name : (t.Namespace == null ? t.Name : t.Namespace + "." + t.Name);
			if (!t.IsGenericType) return n;
			int i = n.IndexOf('`');
			if (i > 0) n = n.Substring(0, i);
			Type[] args = t.GetGenericArguments();
			string[] an = new string[args.Length];
			for (int k = 0; k < args.Length; k++) an[k] = FriendlyName(args[k]);
			return n + "<" + string.Join(",", an) + ">";
		}

		static bool IsNumberType(Type t)
		{
			return t == typeof(int) || t == typeof(float) || t == typeof(double) || t == typeof(long) || t == typeof(uint)
				|| t == typeof(ulong) || t == typeof(short) || t == typeof(ushort) || t == typeof(byte) || t == typeof(sbyte)
				|| t == typeof(char) || t == typeof(decimal);
		}

		internal static bool TryTo(IntPtr L, int pos, Type t, out object result)
		{
			result = null;
			LuaTypes lt = LuaDLL.lua_type(L, pos);
			Type nt = Nullable.GetUnderlyingType(t);
			if (nt != null)
			{
				if (lt <= LuaTypes.LUA_TNIL) return true;
				t = nt;
			}
			if (lt <= LuaTypes.LUA_TNIL)
			{
				return !t.IsValueType;
			}
			if (t == typeof(object))
			{
				result = ToVarObject(L, pos);
				return true;
			}
			if (lt == LuaTypes.LUA_TNUMBER)
			{
				if (t.IsEnum) { result = Enum.ToObject(t, LuaDLL.lua_tointeger(L, pos)); return true; }
				if (IsNumberType(t))
				{
					if (LuaDLL.lua_isinteger(L, pos) && (t == typeof(long) || t == typeof(ulong)))
					{
						long l = LuaDLL.lua_tointeger(L, pos);
						result = t == typeof(long) ? (object)l : unchecked((ulong)l);
						return true;
					}
					double d = LuaDLL.lua_tonumber(L, pos);
					result = NumberTo(d, t);
					return true;
				}
				if (t == typeof(string)) { result = LuaDLL.lua_tostring(L, pos); return true; }
				if (t == typeof(LayerMask)) { result = (LayerMask)(int)LuaDLL.lua_tointeger(L, pos); return true; }
				return false;
			}
			if (lt == LuaTypes.LUA_TSTRING)
			{
				if (t == typeof(string)) { result = LuaDLL.lua_tostring(L, pos); return true; }
				if (t == typeof(byte[])) { result = LuaDLL.lua_tobytes(L, pos); return true; }
				if (t == typeof(LuaStringBuffer)) { result = new LuaStringBuffer(LuaDLL.lua_tobytes(L, pos)); return true; }
				if (t == typeof(char[])) { result = LuaDLL.lua_tostring(L, pos).ToCharArray(); return true; }
				return false;
			}
			if (lt == LuaTypes.LUA_TBOOLEAN)
			{
				if (t == typeof(bool)) { result = LuaDLL.lua_toboolean(L, pos); return true; }
				return false;
			}
			if (lt == LuaTypes.LUA_TFUNCTION)
			{
				if (t == typeof(LuaFunction)) { result = ToLuaFunction(L, pos); return true; }
				if (typeof(Delegate).IsAssignableFrom(t))
				{
					result = DelegateTraitsHelper.Create(t, ToLuaFunction(L, pos), null);
					return result != null;
				}
				return false;
			}
			if (lt == LuaTypes.LUA_TTABLE)
			{
				if (t == typeof(LuaTable)) { result = ToLuaTable(L, pos); return true; }
				if (t == typeof(Vector3)) { result = ToVector3(L, pos); return true; }
				if (t == typeof(Vector2)) { result = ToVector2(L, pos); return true; }
				if (t == typeof(Vector4)) { result = ToVector4(L, pos); return true; }
				if (t == typeof(Quaternion)) { result = ToQuaternion(L, pos); return true; }
				if (t == typeof(Color)) { result = ToColor(L, pos); return true; }
				if (t == typeof(Bounds)) { result = ToBounds(L, pos); return true; }
				if (t.IsArray)
				{
					result = TableToArray(L, pos, t.GetElementType());
					return result != null;
				}
				return false;
			}
			if (lt == LuaTypes.LUA_TUSERDATA)
			{
				object o = Tr(L).ToObject(L, pos);
				if (o == null) return !t.IsValueType;
				if (t.IsInstanceOfType(o)) { result = o; return true; }
				return false;
			}
			return false;
		}

		static object NumberTo(double d, Type t)
		{
			if (t == typeof(double)) return d;
			if (t == typeof(float)) return (float)d;
			if (t == typeof(int)) return (int)d;
			if (t == typeof(long)) return (long)d;
			if (t == typeof(uint)) return (uint)(long)d;
			if (t == typeof(ulong)) return (ulong)d;
			if (t == typeof(short)) return (short)d;
			if (t == typeof(ushort)) return (ushort)d;
			if (t == typeof(byte)) return (byte)d;
			if (t == typeof(sbyte)) return (sbyte)d;
			if (t == typeof(char)) return (char)d;
			if (t == typeof(decimal)) return (decimal)d;
			return d;
		}

		/// <summary>Converts a C# value read from Lua (double, LuaTable...) to type t.</summary>
		public static object ChangeType(object o, Type t)
		{
			if (o == null || t.IsInstanceOfType(o)) return o;
			if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(o));
			return Convert.ChangeType(o, t);
		}

		static Array TableToArray(IntPtr L, int pos, Type et)
		{
			pos = LuaDLL.lua_absindex(L, pos);
			int n = LuaDLL.lua_rawlen(L, pos);
			Array a = Array.CreateInstance(et, n);
			for (int i = 1; i <= n; i++)
			{
				LuaDLL.lua_rawgeti(L, pos, i);
				object v;
				bool ok = TryTo(L, -1, et, out v);
				LuaDLL.lua_pop(L, 1);
				if (!ok) return null;
				a.SetValue(v, i - 1);
			}
			return a;
		}

		public static LuaFunction ToLuaFunction(IntPtr L, int stackPos)
		{
			if (LuaDLL.lua_type(L, stackPos) != LuaTypes.LUA_TFUNCTION) return null;
			LuaDLL.lua_pushvalue(L, stackPos);
			return new LuaFunction(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), LuaState.Get(L));
		}

		public static LuaTable ToLuaTable(IntPtr L, int stackPos)
		{
			if (LuaDLL.lua_type(L, stackPos) != LuaTypes.LUA_TTABLE) return null;
			LuaDLL.lua_pushvalue(L, stackPos);
			return new LuaTable(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), LuaState.Get(L));
		}

		static float Field(IntPtr L, int pos, string k, float def)
		{
			LuaDLL.lua_rawgetfield(L, pos, k);
			float v = LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TNUMBER ? (float)LuaDLL.lua_tonumber(L, -1) : def;
			LuaDLL.lua_pop(L, 1);
			return v;
		}

		public static Vector3 ToVector3(IntPtr L, int stackPos)
		{
			LuaTypes t = LuaDLL.lua_type(L, stackPos);
			if (t == LuaTypes.LUA_TTABLE) return new Vector3(Field(L, stackPos, "x", 0), Field(L, stackPos, "y", 0), Field(L, stackPos, "z", 0));
			if (t == LuaTypes.LUA_TUSERDATA)
			{
				object o = Tr(L).ToObject(L, stackPos);
				if (o is Vector3) return (Vector3)o;
				if (o is Vector2) return (Vector2)o;
			}
			if (t <= LuaTypes.LUA_TNIL) return Vector3.zero;
			throw new LuaException(LuaDLL.ArgError(L, stackPos, "Vector3"));
		}

		public static Vector2 ToVector2(IntPtr L, int stackPos)
		{
			LuaTypes t = LuaDLL.lua_type(L, stackPos);
			if (t == LuaTypes.LUA_TTABLE) return new Vector2(Field(L, stackPos, "x", 0), Field(L, stackPos, "y", 0));
			if (t == LuaTypes.LUA_TUSERDATA)
			{
				object o = Tr(L).ToObject(L, stackPos);
				if (o is Vector2) return (Vector2)o;
				if (o is Vector3) return (Vector3)o;
			}
			if (t <= LuaTypes.LUA_TNIL) return Vector2.zero;
			throw new LuaException(LuaDLL.ArgError(L, stackPos, "Vector2"));
		}

		public static Vector4 ToVector4(IntPtr L, int stackPos)
		{
			LuaTypes t = LuaDLL.lua_type(L, stackPos);
			if (t == LuaTypes.LUA_TTABLE) return new Vector4(Field(L, stackPos, "x", 0), Field(L, stackPos, "y", 0), Field(L, stackPos, "z", 0), Field(L, stackPos, "w", 0));
			if (t == LuaTypes.LUA_TUSERDATA)
			{
				object o = Tr(L).ToObject(L, stackPos);
				if (o is Vector4) return (Vector4)o;
			}
			if (t <= LuaTypes.LUA_TNIL) return Vector4.zero;
			throw new LuaException(LuaDLL.ArgError(L, stackPos, "Vector4"));
		}

		public static Quaternion ToQuaternion(IntPtr L, int stackPos)
		{
			LuaTypes t = LuaDLL.lua_type(L, stackPos);
			if (t == LuaTypes.LUA_TTABLE) return new Quaternion(Field(L, stackPos, "x", 0), Field(L, stackPos, "y", 0), Field(L, stackPos, "z", 0), Field(L, stackPos, "w", 1));
			if (t == LuaTypes.LUA_TUSERDATA)
			{
				object o = Tr(L).ToObject(L, stackPos);
				if (o is Quaternion) return (Quaternion)o;
			}
			if (t <= LuaTypes.LUA_TNIL) return Quaternion.identity;
			throw new LuaException(LuaDLL.ArgError(L, stackPos, "Quaternion"));
		}

		public static Color ToColor(IntPtr L, int stackPos)
		{
			LuaTypes t = LuaDLL.lua_type(L, stackPos);
			if (t == LuaTypes.LUA_TTABLE) return new Color(Field(L, stackPos, "r", 0), Field(L, stackPos, "g", 0), Field(L, stackPos, "b", 0), Field(L, stackPos, "a", 1));
			if (t == LuaTypes.LUA_TUSERDATA)
			{
				object o = Tr(L).ToObject(L, stackPos);
				if (o is Color) return (Color)o;
			}
			if (t <= LuaTypes.LUA_TNIL) return new Color(0, 0, 0, 0);
			throw new LuaException(LuaDLL.ArgError(L, stackPos, "Color"));
		}

		public static Bounds ToBounds(IntPtr L, int stackPos)
		{
			LuaTypes t = LuaDLL.lua_type(L, stackPos);
			if (t == LuaTypes.LUA_TTABLE)
			{
				int pos = LuaDLL.lua_absindex(L, stackPos);
				LuaDLL.lua_rawgetfield(L, pos, "center");
				Vector3 c = ToVector3(L, -1);
				LuaDLL.lua_pop(L, 1);
				LuaDLL.lua_rawgetfield(L, pos, "extents");
				Vector3 e = ToVector3(L, -1);
				LuaDLL.lua_pop(L, 1);
				return new Bounds(c, e * 2f);
			}
			if (t == LuaTypes.LUA_TUSERDATA)
			{
				object o = Tr(L).ToObject(L, stackPos);
				if (o is Bounds) return (Bounds)o;
			}
			if (t <= LuaTypes.LUA_TNIL) return new Bounds();
			throw new LuaException(LuaDLL.ArgError(L, stackPos, "Bounds"));
		}

		// ---------------- checks ----------------

		public static void CheckArgsCount(IntPtr L, int count)
		{
			int n = LuaDLL.lua_gettop(L);
			if (n != count)
				throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
		}

		public static string CheckString(IntPtr L, int stackPos)
		{
			LuaTypes t = LuaDLL.lua_type(L, stackPos);
			if (t == LuaTypes.LUA_TSTRING || t == LuaTypes.LUA_TNUMBER) return LuaDLL.lua_tostring(L, stackPos);
			if (t == LuaTypes.LUA_TNIL) return null;
			if (t == LuaTypes.LUA_TUSERDATA)
			{
				object o = Tr(L).ToObject(L, stackPos);
				if (o is string) return (string)o;
			}
			throw new LuaException(LuaDLL.ArgError(L, stackPos, "string"));
		}

		public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
		{
			LuaTypes t = LuaDLL.lua_type(L, stackPos);
			if (t == LuaTypes.LUA_TFUNCTION) return ToLuaFunction(L, stackPos);
			if (t == LuaTypes.LUA_TNIL) return null;
			throw new LuaException(LuaDLL.ArgError(L, stackPos, "function"));
		}

		public static LuaTable CheckLuaTable(IntPtr L, int stackPos)
		{
			LuaTypes t = LuaDLL.lua_type(L, stackPos);
			if (t == LuaTypes.LUA_TTABLE) return ToLuaTable(L, stackPos);
			if (t == LuaTypes.LUA_TNIL) return null;
			throw new LuaException(LuaDLL.ArgError(L, stackPos, "table"));
		}

		public static object CheckObject(IntPtr L, int stackPos, Type type)
		{
			return ToVarObject(L, stackPos, type);
		}

		public static T CheckObject<T>(IntPtr L, int stackPos)
		{
			object o = ToVarObject(L, stackPos, typeof(T));
			return o == null ? default(T) : (T)o;
		}

		public static T CheckDelegate<T>(IntPtr L, int stackPos) where T : class
		{
			LuaTypes t = LuaDLL.lua_type(L, stackPos);
			if (t == LuaTypes.LUA_TNIL || t == LuaTypes.LUA_TNONE) return null;
			if (t == LuaTypes.LUA_TFUNCTION) return DelegateTraits<T>.Create(ToLuaFunction(L, stackPos)) as T;
			if (t == LuaTypes.LUA_TUSERDATA)
			{
				T d = Tr(L).ToObject(L, stackPos) as T;
				if (d != null) return d;
			}
			throw new LuaException(LuaDLL.ArgError(L, stackPos, TypeName(typeof(T))));
		}

		public static Delegate CheckDelegate(Type t, IntPtr L, int stackPos)
		{
			LuaTypes lt = LuaDLL.lua_type(L, stackPos);
			if (lt == LuaTypes.LUA_TNIL || lt == LuaTypes.LUA_TNONE) return null;
			if (lt == LuaTypes.LUA_TFUNCTION) return DelegateTraitsHelper.Create(t, ToLuaFunction(L, stackPos), null);
			Delegate d = Tr(L).ToObject(L, stackPos) as Delegate;
			if (d != null && t.IsInstanceOfType(d)) return d;
			throw new LuaException(LuaDLL.ArgError(L, stackPos, TypeName(t)));
		}

		public static byte[] CheckByteBuffer(IntPtr L, int stackPos)
		{
			LuaTypes t = LuaDLL.lua_type(L, stackPos);
			if (t == LuaTypes.LUA_TSTRING) return LuaDLL.lua_tobytes(L, stackPos);
			if (t == LuaTypes.LUA_TNIL) return null;
			if (t == LuaTypes.LUA_TUSERDATA)
			{
				object o = Tr(L).ToObject(L, stackPos);
				if (o is byte[]) return (byte[])o;
				if (o is LuaStringBuffer) return ((LuaStringBuffer)o).buffer;
			}
			throw new LuaException(LuaDLL.ArgError(L, stackPos, "byte[]"));
		}

		static T[] CheckArray<T>(IntPtr L, int stackPos)
		{
			LuaTypes t = LuaDLL.lua_type(L, stackPos);
			if (t == LuaTypes.LUA_TNIL) return null;
			return (T[])ToVarObject(L, stackPos, typeof(T[]));
		}

		public static string[] CheckStringArray(IntPtr L, int stackPos) { return CheckArray<string>(L, stackPos); }
		public static T[] CheckObjectArray<T>(IntPtr L, int stackPos) { return CheckArray<T>(L, stackPos); }
		public static T[] CheckStructArray<T>(IntPtr L, int stackPos) where T : struct { return CheckArray<T>(L, stackPos); }
		public static T[] CheckNumberArray<T>(IntPtr L, int stackPos) where T : struct { return CheckArray<T>(L, stackPos); }
		public static bool[] CheckBoolArray(IntPtr L, int stackPos) { return CheckArray<bool>(L, stackPos); }
		public static char[] CheckCharBuffer(IntPtr L, int stackPos) { return (char[])ToVarObject(L, stackPos, typeof(char[])); }

		public static string[] CheckParamsString(IntPtr L, int stackPos, int count)
		{
			if (count <= 0) return new string[0];
			string[] r = new string[count];
			for (int i = 0; i < count; i++) r[i] = CheckString(L, stackPos + i);
			return r;
		}

		public static T[] CheckParamsObject<T>(IntPtr L, int stackPos, int count)
		{
			if (count <= 0) return new T[0];
			T[] r = new T[count];
			for (int i = 0; i < count; i++) r[i] = CheckObject<T>(L, stackPos + i);
			return r;
		}

		public static object[] ToParamsObject(IntPtr L, int stackPos, int count)
		{
			if (count <= 0) return new object[0];
			object[] r = new object[count];
			for (int i = 0; i < count; i++) r[i] = ToVarObject(L, stackPos + i);
			return r;
		}

		public static T[] ToParamsObject<T>(IntPtr L, int stackPos, int count) { return CheckParamsObject<T>(L, stackPos, count); }

		// ---------------- misc ----------------

		/// <summary>__tostring for wrapped objects.</summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		public static int op_ToString(IntPtr L)
		{
			object o = ToObject(L, 1);
			if (o != null) LuaDLL.lua_pushstring(L, o.ToString());
			else LuaDLL.lua_pushstring(L, "null");
			return 1;
		}

		/// <summary>Text of a Lua value for print/logs (no metamethods except for wrapped objects).</summary>
		internal static string LuaValueText(IntPtr L, int i)
		{
			switch (LuaDLL.lua_type(L, i))
			{
				case LuaTypes.LUA_TNIL: return "nil";
				case LuaTypes.LUA_TNONE: return "nil";
				case LuaTypes.LUA_TBOOLEAN: return LuaDLL.lua_toboolean(L, i) ? "true" : "false";
				case LuaTypes.LUA_TNUMBER:
				case LuaTypes.LUA_TSTRING: return LuaDLL.lua_tostring(L, i);
				case LuaTypes.LUA_TUSERDATA:
					{
						object o = Tr(L).ToObject(L, i);
						if (o != null) return o.ToString();
						break;
					}
			}
			return LuaDLL.luaL_typename(L, i) + ": 0x" + LuaDLL.S(L).ToPointer(i).ToString("x");
		}

		public static Type CheckMonoType(IntPtr L, int stackPos) { return (Type)CheckObject(L, stackPos, typeof(Type)); }
	}

	/// <summary>Overload checks the wraps make before choosing a call.</summary>
	public static class TypeChecker
	{
		public static bool CheckType(IntPtr L, Type t, int pos)
		{
			LuaTypes lt = LuaDLL.lua_type(L, pos);
			if (lt <= LuaTypes.LUA_TNIL) return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
			if (t == typeof(object)) return true;
			if (lt == LuaTypes.LUA_TNUMBER) return t.IsEnum || t == typeof(int) || t == typeof(float) || t == typeof(double) || t == typeof(long)
				|| t == typeof(uint) || t == typeof(ulong) || t == typeof(short) || t == typeof(ushort) || t == typeof(byte) || t == typeof(sbyte) || t == typeof(char) || t == typeof(LayerMask);
			if (lt == LuaTypes.LUA_TSTRING) return t == typeof(string) || t == typeof(byte[]) || t == typeof(LuaStringBuffer);
			if (lt == LuaTypes.LUA_TBOOLEAN) return t == typeof(bool);
			if (lt == LuaTypes.LUA_TFUNCTION) return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
			if (lt == LuaTypes.LUA_TTABLE)
				return t == typeof(LuaTable) || t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4)
					|| t == typeof(Quaternion) || t == typeof(Color) || t == typeof(Bounds) || t.IsArray;
			if (lt == LuaTypes.LUA_TUSERDATA)
			{
				object o = ObjectTranslator.Get(L).ToObject(L, pos);
				return o == null ? !t.IsValueType : t.IsInstanceOfType(o);
			}
			return false;
		}

		public static bool CheckTypes<T1>(IntPtr L, int pos) { return CheckType(L, typeof(T1), pos); }
		public static bool CheckTypes<T1, T2>(IntPtr L, int pos) { return CheckType(L, typeof(T1), pos) && CheckType(L, typeof(T2), pos + 1); }
		public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos) { return CheckTypes<T1, T2>(L, pos) && CheckType(L, typeof(T3), pos + 2); }
		public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int pos) { return CheckTypes<T1, T2, T3>(L, pos) && CheckType(L, typeof(T4), pos + 3); }
		public static bool CheckTypes<T1, T2, T3, T4, T5>(IntPtr L, int pos) { return CheckTypes<T1, T2, T3, T4>(L, pos) && CheckType(L, typeof(T5), pos + 4); }
		public static bool CheckTypes<T1, T2, T3, T4, T5, T6>(IntPtr L, int pos) { return CheckTypes<T1, T2, T3, T4, T5>(L, pos) && CheckType(L, typeof(T6), pos + 5); }
		public static bool CheckTypes<T1, T2, T3, T4, T5, T6, T7>(IntPtr L, int pos) { return CheckTypes<T1, T2, T3, T4, T5, T6>(L, pos) && CheckType(L, typeof(T7), pos + 6); }

		public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
		{
			for (int i = 0; i < types.Length; i++)
				if (!CheckType(L, types[i], begin + i)) return false;
			return true;
		}

		public static bool CheckDelegateType(Type type, IntPtr L, int pos)
		{
			LuaTypes lt = LuaDLL.lua_type(L, pos);
			if (lt == LuaTypes.LUA_TNIL || lt == LuaTypes.LUA_TFUNCTION) return true;
			if (lt == LuaTypes.LUA_TUSERDATA) return type.IsInstanceOfType(ObjectTranslator.Get(L).ToObject(L, pos));
			return false;
		}
	}

	public static class TypeTraits<T>
	{
		static Func<IntPtr, int, bool> check;
		public static void Init(Func<IntPtr, int, bool> checkFunc) { if (checkFunc != null) check = checkFunc; }
		public static bool Check(IntPtr L, int pos) { return check != null ? check(L, pos) : TypeChecker.CheckType(L, typeof(T), pos); }
		public static string GetTypeName() { return typeof(T).FullName; }
	}

	public static class StackTraits<T>
	{
		public static Action<IntPtr, T> Push = DefaultPush;
		public static Func<IntPtr, int, T> Check = DefaultCheck;
		public static Func<IntPtr, int, T> To = DefaultTo;

		public static void Init(Action<IntPtr, T> p, Func<IntPtr, int, T> c, Func<IntPtr, int, T> t)
		{
			if (p != null) Push = p;
			if (c != null) Check = c;
			if (t != null) To = t;
		}

		static void DefaultPush(IntPtr L, T o) { ToLua.Push(L, (object)o); }
		static T DefaultCheck(IntPtr L, int pos) { return ToLua.CheckObject<T>(L, pos); }

		static T DefaultTo(IntPtr L, int pos)
		{
			object o;
			return ToLua.TryTo(L, pos, typeof(T), out o) && o != null ? (T)o : default(T);
		}
	}

	/// <summary>Lua function -> delegate of type T, through the project's DelegateFactory.</summary>
	public static class DelegateTraits<T>
	{
		static Func<LuaFunction, LuaTable, bool, Delegate> create;

		public static void Init(global::DelegateFactory.DelegateCreate func) { create = func == null ? null : new Func<LuaFunction, LuaTable, bool, Delegate>(func); }

		public static Delegate Create(LuaFunction func) { return Create(func, null); }

		public static Delegate Create(LuaFunction func, LuaTable self)
		{
			if (create != null) return create(func, self, self != null);
			return DelegateTraitsHelper.Create(typeof(T), func, self);
		}
	}

	/// <summary>The project's DelegateFactory as DelegateFactory.Register.cs names it
	/// (LuaInterface.DelegateFactory.DelegateCreate).</summary>
	public class DelegateFactory : global::DelegateFactory
	{
	}

	internal static class DelegateTraitsHelper
	{
		/// <summary>Builds a delegate of type t for a Lua function through the project's
		/// DelegateFactory.dict; a type without an entry there is an error, as in ToLua.</summary>
		public static Delegate Create(Type t, LuaFunction func, LuaTable self)
		{
			if (func == null) return null;
			if (global::DelegateFactory.dict != null && global::DelegateFactory.dict.TryGetValue(t, out var create))
				return create(func, self, self != null);
			throw new LuaException(string.Format("Delegate {0} not register", ToLua.TypeName(t)));
		}
	}
}
