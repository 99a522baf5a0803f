// Replacement for ToLua's Lua references (LuaBaseRef, LuaFunction, LuaTable, LuaDictTable),
// LuaDelegate, EventObject and Debugger. References are registry refs of the one LuaState; a
// reference dropped without Dispose is released on the next Collect (finalizers only queue it).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaInterface
{
	public abstract class LuaBaseRef : IDisposable
	{
		public string name;
		protected int reference = -1;
		protected LuaState luaState;
		protected bool beDisposed;

		public int Ref { get { return reference; } }
		public bool IsAlive { get { return !beDisposed && reference > 0 && luaState != null && luaState.lua != null; } }

		protected LuaBaseRef(int reference, LuaState state)
		{
			this.reference = reference;
			luaState = state;
		}

		~LuaBaseRef()
		{
			if (!beDisposed && reference > 0 && luaState != null) luaState.unrefQueue.Enqueue(reference);
		}

		public virtual void Dispose()
		{
			if (beDisposed) return;
			beDisposed = true;
			if (reference > 0 && luaState != null && luaState.lua != null) LuaDLL.luaL_unref(luaState.L, LuaDLL.LUA_REGISTRYINDEX, reference);
			reference = -1;
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// AddRef keeps no count in this stub, so the first Dispose releases the registry reference
		/// however many AddRef calls came before it; in ToLua, AddRef raises a count that each
		/// Dispose lowers, and the reference is released only when that count falls to zero.
		/// </summary>
		public void AddRef() { }

		internal void push(IntPtr L)
		{
			if (beDisposed || reference <= 0) LuaDLL.lua_pushnil(L);
			else LuaDLL.lua_getref(L, reference);
		}

		public override bool Equals(object o)
		{
			LuaBaseRef r = o as LuaBaseRef;
			if (r == null) return false;
			if (ReferenceEquals(r, this)) return true;
			if (!IsAlive || !r.IsAlive) return false;
			IntPtr L = luaState.L;
			push(L); r.push(L);
			bool eq = LuaDLL.lua_rawequal(L, -1, -2);
			LuaDLL.lua_pop(L, 2);
			return eq;
		}

		public override int GetHashCode() { return reference; }

		public static bool operator ==(LuaBaseRef a, LuaBaseRef b)
		{
			if (ReferenceEquals(a, b)) return true;
			bool an = ReferenceEquals(a, null) || !a.IsAlive;
			bool bn = ReferenceEquals(b, null) || !b.IsAlive;
			if (an && bn) return true;
			if (an || bn) return false;
			return a.Equals(b);
		}

		public static bool operator !=(LuaBaseRef a, LuaBaseRef b) { return !(a == b); }

		public IntPtr GetLuaState() { return luaState == null ? IntPtr.Zero : luaState.L; }
	}

	public class LuaFunction : LuaBaseRef
	{
		// One frame per BeginPCall, so a function re-entered during its own call keeps both calls apart.
		class Frame { public int oldTop, errFunc, argBase, retBase, retCount, retRead; public bool started, done; }
		readonly Stack<Frame> frames = new Stack<Frame>();

		public LuaFunction(int reference, LuaState state) : base(reference, state) { }

		IntPtr L { get { return luaState.L; } }

		// ---- explicit call protocol (used by DelegateFactory's *_Event classes) ----

		public void BeginPCall()
		{
			luaState.Collect();
			Frame f = new Frame();
			f.oldTop = LuaDLL.lua_gettop(L);
			LuaDLL.lua_checkstack(L, 32);
			f.errFunc = luaState.PushTraceback();
			push(L);
			f.argBase = LuaDLL.lua_gettop(L);
			frames.Push(f);
		}

		public void PCall()
		{
			Frame f = frames.Peek();
			f.started = true;
			int nargs = LuaDLL.lua_gettop(L) - f.argBase;
			int status = LuaDLL.lua_pcall(L, nargs, LuaDLL.LUA_MULTRET, f.errFunc);
			if (status != 0)
			{
				string err = luaState.PopError();
				LuaDLL.lua_settop(L, f.oldTop);
				frames.Pop();
				throw new LuaException(err);
			}
			f.retBase = f.errFunc + 1;
			f.retCount = LuaDLL.lua_gettop(L) - f.errFunc;
			f.retRead = 0;
			f.done = true;
		}

		// Closes the innermost call unless that call is still running (a failed PCall has
		// already closed its own frame; an outer call of a re-entered function stays open).
		public void EndPCall()
		{
			if (frames.Count == 0) return;
			Frame f = frames.Peek();
			if (f.started && !f.done) return;
			frames.Pop();
			LuaDLL.lua_settop(L, f.oldTop);
		}

		int retBase { get { return frames.Peek().retBase; } }
		int retCount { get { return frames.Peek().retCount; } }

		public void Push(object o) { ToLua.Push(L, o); }
		public void Push(string s) { LuaDLL.lua_pushstring(L, s); }
		public void Push(bool b) { LuaDLL.lua_pushboolean(L, b); }
		public void Push(int n) { LuaDLL.lua_pushinteger(L, n); }
		public void Push(uint n) { LuaDLL.lua_pushinteger(L, n); }
		public void Push(long n) { LuaDLL.lua_pushinteger(L, n); }
		public void Push(ulong n) { LuaDLL.lua_pushinteger(L, unchecked((long)n)); }
		public void Push(float n) { LuaDLL.lua_pushnumber(L, n); }
		public void Push(double n) { LuaDLL.lua_pushnumber(L, n); }
		public void Push(Vector2 v) { ToLua.Push(L, v); }
		public void Push(Vector3 v) { ToLua.Push(L, v); }
		public void Push(Vector4 v) { ToLua.Push(L, v); }
		public void Push(Quaternion v) { ToLua.Push(L, v); }
		public void Push(Color v) { ToLua.Push(L, v); }
		public void Push(LuaBaseRef r) { ToLua.Push(L, r); }
		public void Push(UnityEngine.Object o) { ToLua.Push(L, o); }
		public void Push(Type t) { ToLua.Push(L, t); }
		public void Push(Delegate d) { ToLua.Push(L, d); }
		public void Push(Array a) { ToLua.Push(L, a); }
		public void Push(byte[] b) { if (b == null) LuaDLL.lua_pushnil(L); else LuaDLL.lua_pushlstring(L, b, b.Length); }
		public void PushObject(object o) { ToLua.PushObject(L, o); }
		public void PushSealed<T>(T o) { ToLua.Push(L, (object)o); }
		public void PushValue<T>(T o) where T : struct { ToLua.Push(L, (object)o); }
		public void PushGeneric<T>(T o) { ToLua.Push(L, (object)o); }
		public void PushArgs(object[] args)
		{
			if (args == null) return;
			LuaDLL.lua_checkstack(L, args.Length + 8);
			foreach (object o in args) ToLua.Push(L, o);
		}
		public void PushByteBuffer(byte[] b) { Push(b); }

		int NextRet()
		{
			Frame f = frames.Peek();
			if (f.retRead >= f.retCount) throw new LuaException("Lua function returned too few values");
			return f.retBase + f.retRead++;
		}

		public double CheckNumber()
		{
			int i = NextRet();
			if (LuaDLL.lua_type(L, i) != LuaTypes.LUA_TNUMBER) throw new LuaException(LuaDLL.ArgError(L, i, "number"));
			return LuaDLL.lua_tonumber(L, i);
		}

		public bool CheckBoolean()
		{
			int i = NextRet();
			if (LuaDLL.lua_type(L, i) != LuaTypes.LUA_TBOOLEAN) throw new LuaException(LuaDLL.ArgError(L, i, "boolean"));
			return LuaDLL.lua_toboolean(L, i);
		}

		public string CheckString() { return ToLua.CheckString(L, NextRet()); }
		public object CheckObject(Type t) { return ToLua.CheckObject(L, NextRet(), t); }
		public T CheckObject<T>() { return ToLua.CheckObject<T>(L, NextRet()); }
		public byte[] CheckByteBuffer() { return ToLua.CheckByteBuffer(L, NextRet()); }
		public LuaFunction CheckLuaFunction() { return ToLua.CheckLuaFunction(L, NextRet()); }
		public LuaTable CheckLuaTable() { return ToLua.CheckLuaTable(L, NextRet()); }
		public Vector3 CheckVector3() { return ToLua.ToVector3(L, NextRet()); }
		public object ToVarObject() { return ToLua.ToVarObject(L, NextRet()); }

		// ---- simple calls ----

		public object[] Call(params object[] args)
		{
			BeginPCall();
			try
			{
				PushArgs(args);
				PCall();
				object[] r = null;
				if (retCount > 0)
				{
					r = new object[retCount];
					for (int i = 0; i < retCount; i++) r[i] = ToLua.ToVarObject(L, retBase + i);
				}
				return r;
			}
			finally { EndPCall(); }
		}

		public void Call()
		{
			BeginPCall();
			try { PCall(); }
			finally { EndPCall(); }
		}

		public void Call<T1>(T1 a1) { BeginPCall(); try { PushGeneric(a1); PCall(); } finally { EndPCall(); } }
		public void Call<T1, T2>(T1 a1, T2 a2) { BeginPCall(); try { PushGeneric(a1); PushGeneric(a2); PCall(); } finally { EndPCall(); } }
		public void Call<T1, T2, T3>(T1 a1, T2 a2, T3 a3) { BeginPCall(); try { PushGeneric(a1); PushGeneric(a2); PushGeneric(a3); PCall(); } finally { EndPCall(); } }
		public void Call<T1, T2, T3, T4>(T1 a1, T2 a2, T3 a3, T4 a4) { BeginPCall(); try { PushGeneric(a1); PushGeneric(a2); PushGeneric(a3); PushGeneric(a4); PCall(); } finally { EndPCall(); } }
		public void Call<T1, T2, T3, T4, T5>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5) { BeginPCall(); try { PushGeneric(a1); PushGeneric(a2); PushGeneric(a3); PushGeneric(a4); PushGeneric(a5); PCall(); } finally { EndPCall(); } }
		public void Call<T1, T2, T3, T4, T5, T6>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6) { BeginPCall(); try { PushGeneric(a1); PushGeneric(a2); PushGeneric(a3); PushGeneric(a4); PushGeneric(a5); PushGeneric(a6); PCall(); } finally { EndPCall(); } }

		R Ret<R>()
		{
			if (retCount <= 0) return default(R);
			object o;
			return ToLua.TryTo(L, retBase, typeof(R), out o) && o != null ? (R)o : default(R);
		}

		public R Invoke<R>() { BeginPCall(); try { PCall(); return Ret<R>(); } finally { EndPCall(); } }
		public R Invoke<T1, R>(T1 a1) { BeginPCall(); try { PushGeneric(a1); PCall(); return Ret<R>(); } finally { EndPCall(); } }
		public R Invoke<T1, T2, R>(T1 a1, T2 a2) { BeginPCall(); try { PushGeneric(a1); PushGeneric(a2); PCall(); return Ret<R>(); } finally { EndPCall(); } }
		public R Invoke<T1, T2, T3, R>(T1 a1, T2 a2, T3 a3) { BeginPCall(); try { PushGeneric(a1); PushGeneric(a2); PushGeneric(a3); PCall(); return Ret<R>(); } finally { EndPCall(); } }
		public R Invoke<T1, T2, T3, T4, R>(T1 a1, T2 a2, T3 a3, T4 a4) { BeginPCall(); try { PushGeneric(a1); PushGeneric(a2); PushGeneric(a3); PushGeneric(a4); PCall(); return Ret<R>(); } finally { EndPCall(); } }

		public object[] LazyCall(params object[] args) { return Call(args); }
	}

	public class LuaTable : LuaBaseRef
	{
		public LuaTable(int reference, LuaState state) : base(reference, state) { }

		IntPtr L { get { return luaState.L; } }

		public object this[string key]
		{
			get
			{
				int top = LuaDLL.lua_gettop(L);
				push(L);
				luaState.PushGetField(-1, key);
				object o = ToLua.ToVarObject(L, -1);
				LuaDLL.lua_settop(L, top);
				return o;
			}
			set
			{
				int top = LuaDLL.lua_gettop(L);
				push(L);
				ToLua.Push(L, value);
				luaState.SetTableValue(-2, key);
				LuaDLL.lua_settop(L, top);
			}
		}

		public object this[int key]
		{
			get
			{
				int top = LuaDLL.lua_gettop(L);
				push(L);
				LuaDLL.lua_pushinteger(L, key);
				luaState.GetTableValue(-2, -1);
				object o = ToLua.ToVarObject(L, -1);
				LuaDLL.lua_settop(L, top);
				return o;
			}
			set
			{
				int top = LuaDLL.lua_gettop(L);
				push(L);
				ToLua.Push(L, value);
				luaState.SetTableValue(-2, key);
				LuaDLL.lua_settop(L, top);
			}
		}

		public T RawGet<K, T>(K key)
		{
			object o = key is string ? this[(string)(object)key] : this[Convert.ToInt32(key)];
			return o == null ? default(T) : (T)ToLua.ChangeType(o, typeof(T));
		}

		public int Length
		{
			get
			{
				push(L);
				int n = LuaDLL.lua_rawlen(L, -1);
				LuaDLL.lua_pop(L, 1);
				return n;
			}
		}

		public LuaFunction GetLuaFunction(string name)
		{
			return this[name] as LuaFunction;
		}

		public LuaTable GetLuaTable(string name) { return this[name] as LuaTable; }

		public object[] Call(string name, params object[] args)
		{
			LuaFunction f = GetLuaFunction(name);
			if (f == null) return null;
			try { return f.Call(args); }
			finally { f.Dispose(); }
		}

		public object[] ToArray()
		{
			int n = Length;
			object[] r = new object[n];
			for (int i = 0; i < n; i++) r[i] = this[i + 1];
			return r;
		}

		public LuaDictTable ToDictTable()
		{
			return new LuaDictTable(this);
		}

		public LuaDictTable<K, V> ToDictTable<K, V>() { return new LuaDictTable<K, V>(this); }

		internal List<KeyValuePair<object, object>> Pairs()
		{
			List<KeyValuePair<object, object>> list = new List<KeyValuePair<object, object>>();
			int top = LuaDLL.lua_gettop(L);
			push(L);
			int t = LuaDLL.lua_gettop(L);
			LuaDLL.lua_pushnil(L);
			KeraLua.Lua lua = LuaDLL.S(L);
			while (lua.Next(t))
			{
				object k = ToLua.ToVarObject(L, -2);
				object v = ToLua.ToVarObject(L, -1);
				list.Add(new KeyValuePair<object, object>(k, v));
				LuaDLL.lua_pop(L, 1);
			}
			LuaDLL.lua_settop(L, top);
			return list;
		}

		public override string ToString() { return "table:" + reference; }
	}

	/// <summary>A snapshot of a Lua table's pairs (numbers as double, tables as LuaTable...),
	/// enumerated as DictionaryEntry.</summary>
	public class LuaDictTable : IEnumerable, IDisposable
	{
		public LuaTable table;
		readonly Hashtable dict = new Hashtable();
		readonly List<KeyValuePair<object, object>> pairs;

		public LuaDictTable(LuaTable t)
		{
			table = t;
			pairs = t.Pairs();
			foreach (var kv in pairs) dict[kv.Key] = kv.Value;
		}

		public int Count { get { return pairs.Count; } }
		public object this[object key] { get { return key == null ? null : dict[key]; } }
		public ICollection Keys { get { return dict.Keys; } }
		public ICollection Values { get { return dict.Values; } }
		public bool ContainsKey(object key) { return key != null && dict.ContainsKey(key); }

		public IDictionaryEnumerator GetEnumerator() { return new Enumerator(pairs); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public void Dispose() { }

		class Enumerator : IDictionaryEnumerator
		{
			readonly List<KeyValuePair<object, object>> list;
			int i = -1;
			public Enumerator(List<KeyValuePair<object, object>> l) { list = l; }
			public DictionaryEntry Entry { get { return new DictionaryEntry(list[i].Key, list[i].Value); } }
			public object Key { get { return list[i].Key; } }
			public object Value { get { return list[i].Value; } }
			public object Current { get { return Entry; } }
			public bool MoveNext() { return ++i < list.Count; }
			public void Reset() { i = -1; }
		}
	}

	public class LuaDictTable<K, V> : IEnumerable<KeyValuePair<K, V>>, IDisposable
	{
		readonly List<KeyValuePair<K, V>> pairs = new List<KeyValuePair<K, V>>();

		public LuaDictTable(LuaTable t)
		{
			foreach (var kv in t.Pairs())
				pairs.Add(new KeyValuePair<K, V>((K)ToLua.ChangeType(kv.Key, typeof(K)), (V)ToLua.ChangeType(kv.Value, typeof(V))));
		}

		public int Count { get { return pairs.Count; } }
		public IEnumerator<KeyValuePair<K, V>> GetEnumerator() { return pairs.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return pairs.GetEnumerator(); }
		public void Dispose() { }
	}

	/// <summary>Base of the delegate targets DelegateFactory builds around a Lua function.</summary>
	public class LuaDelegate
	{
		public LuaFunction func = null;
		public LuaTable self = null;
		public System.Reflection.MethodInfo method = null;

		public LuaDelegate(LuaFunction func) { this.func = func; }

		public LuaDelegate(LuaFunction func, LuaTable self)
		{
			this.func = func;
			this.self = self;
		}

		public override bool Equals(object o)
		{
			LuaDelegate d = o as LuaDelegate;
			if (d == null) return false;
			return func == d.func && self == d.self;
		}

		public override int GetHashCode() { return func == null ? 0 : func.GetHashCode(); }
	}

	public enum EventOp
	{
		None = 0,
		Add = 1,
		Sub = 2,
	}

	/// <summary>What reading an event gives Lua; `ev + f` / `ev - f` make the object the setter applies.</summary>
	public class EventObject
	{
		public EventOp op = EventOp.None;
		public Delegate func = null;
		public Type type;

		public EventObject(Type t) { type = t; }

		static int Make(IntPtr L, EventOp op)
		{
			EventObject ev = ToLua.ToObject(L, 1) as EventObject;
			if (ev == null) return LuaDLL.luaL_throw(L, "event expected");
			Delegate d = ToLua.CheckDelegate(ev.type, L, 2);
			EventObject r = new EventObject(ev.type);
			r.op = op;
			r.func = d;
			ToLua.Push(L, r);
			return 1;
		}

		internal static int Add(IntPtr L) { return Make(L, EventOp.Add); }
		internal static int Sub(IntPtr L) { return Make(L, EventOp.Sub); }

		public override string ToString() { return "event:" + (type == null ? "" : type.Name); }
	}

	/// <summary>Log output of the Lua layer, to the engine console (Debug.Log).</summary>
	public static class Debugger
	{
		public static bool useLog = true;

		static string F(string s, object[] args)
		{
			if (args == null || args.Length == 0) return s;
			try { return string.Format(s, args); } catch (FormatException) { return s; }
		}

		public static void Log(string str) { if (useLog) UnityEngine.Debug.Log(str); }
		public static void Log(object o) { if (useLog) UnityEngine.Debug.Log(o); }
		public static void Log(string str, params object[] args) { if (useLog) UnityEngine.Debug.Log(F(str, args)); }
		public static void LogWarning(string str) { UnityEngine.Debug.LogWarning(str); }
		public static void LogWarning(string str, params object[] args) { UnityEngine.Debug.LogWarning(F(str, args)); }
		public static void LogError(string str) { UnityEngine.Debug.LogError(str); }
		public static void LogError(string str, params object[] args) { UnityEngine.Debug.LogError(F(str, args)); }
		public static void LogException(Exception e) { UnityEngine.Debug.LogError(e.ToString()); }

		/// <summary>Logs with the Lua call position (level 1 = the calling Lua code).</summary>
		public static void LuaLog(int level, string str)
		{
			string where = "";
			LuaState s = LuaState.mainState;
			if (s != null && s.lua != null)
			{
				s.lua.Where(level);
				where = LuaDLL.lua_tostring(s.L, -1) ?? "";
				s.lua.Pop(1);
			}
			UnityEngine.Debug.LogError(where + str);
		}
	}
}
