// Replacement for ToLua's LuaState and ObjectTranslator on KeraLua (Lua 5.4): state set-up, the C#
// function dispatcher, module/class registration (BeginModule/BeginClass/RegFunction/RegVar...),
// the userdata <-> object map and the module loader.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
	public class LuaState : IDisposable
	{
		public static LuaState mainState;
		public IntPtr L;
		public ObjectTranslator translator;
		internal Lua lua;

		// The dispatcher: every C# function reaches Lua as a C closure of Dispatch (upvalue = index
		// in functions) wrapped by a Lua closure that turns the error marker into error(msg, 2).
		static readonly List<LuaCSFunction> functions = new List<LuaCSFunction>();
		static readonly KeraLua.LuaFunction dispatch = Dispatch;
		internal static readonly IntPtr Sentinel = new IntPtr(0x70A1CE);

		int makeRef, setupRef, uboxRef, objMetaRef, eventMetaRef, getRef, setRef;
		readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();   // type -> class table ref
		readonly Dictionary<Type, int> metaCache = new Dictionary<Type, int>();   // pushed type -> metatable ref
		readonly Dictionary<Type, Type> classBase = new Dictionary<Type, Type>();
		readonly List<Type> classTypes = new List<Type>();
		readonly List<string> moduleNames = new List<string>();
		readonly Stack<int> openTables = new Stack<int>();   // absolute stack indices of open modules/classes
		readonly Stack<bool> openIsGlobal = new Stack<bool>();
		internal readonly System.Collections.Concurrent.ConcurrentQueue<int> unrefQueue = new System.Collections.Concurrent.ConcurrentQueue<int>();

		/// <summary>Finds files by module name ("a.b" -> "a/b.lua"); set by LuaScriptMgr.</summary>
		public Func<string, byte[]> FileLoader;

		const string Boot = @"
local SENT, getbase = ...
local rawget, rawset, error, tostring, setmetatable = rawget, rawset, error, tostring, setmetatable
local function chk(a, ...)
	if a == SENT then error((...), 2) end
	return a, ...
end
local function make(raw)
	return function(...) return chk(raw(...)) end
end
getbase = make(getbase)
local function base(c)
	local b = rawget(c, '.base')
	if b == nil then b = getbase(c) end
	return b
end
local function find(cls, k)
	local c = cls
	while c do
		local v = rawget(c, k)
		if v ~= nil then return v, false end
		local g = rawget(c, '.get')
		if g then
			local f = rawget(g, k)
			if f then return f, true end
		end
		c = base(c)
	end
end
local function findset(cls, k)
	local c = cls
	while c do
		local s = rawget(c, '.set')
		if s then
			local f = rawget(s, k)
			if f then return f end
		end
		c = base(c)
	end
end
local function setup(cls, meta, isclass, items)
	if isclass then
		rawset(cls, '__index', function(o, k)
			local v, isget = find(cls, k)
			if isget then return v(o) end
			if v ~= nil then return v end
			local ok, item = items(o, k)
			if ok then return item end
			error('field or property ' .. tostring(k) .. ' does not exist', 2)
		end)
		rawset(cls, '__newindex', function(o, k, v)
			local f = findset(cls, k)
			if f then return f(o, v, v) end
			error('field or property ' .. tostring(k) .. ' does not exist', 2)
		end)
	end
	rawset(meta, '__index', function(t, k)
		local v, isget = find(cls, k)
		if isget then return v(t) end
		if v == nil and isclass then error('field or property ' .. tostring(k) .. ' does not exist', 2) end
		return v
	end)
	rawset(meta, '__newindex', function(t, k, v)
		local f = findset(cls, k)
		if f then return f(t, v, v) end
		if isclass then error('field or property ' .. tostring(k) .. ' does not exist', 2) end
		rawset(t, k, v)
	end)
	setmetatable(cls, meta)
end
local function get(t, k) return t[k] end
local function set(t, k, v) t[k] = v end
return make, setup, get, set
";

		public LuaState()
		{
			lua = new Lua(true);
			lua.Encoding = Encoding.UTF8;
			L = lua.Handle;
			if (mainState == null)
			{
				LuaDLL.SetMain(lua);
				mainState = this;
			}
			states[L] = this;
			translator = new ObjectTranslator(this);

			// Bootstrap helpers.
			LuaDLL.luaL_loadstring(L, Boot, "=tolua_boot");
			lua.PushLightUserData(Sentinel);
			PushRawCSFunction(GetBase);
			if (lua.PCall(2, 4, 0) != LuaStatus.OK) throw new LuaException(PopError());
			setRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
			getRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
			setupRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
			makeRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);

			// Weak-valued id -> userdata cache, so one object keeps one userdata while Lua holds it.
			lua.NewTable();
			lua.NewTable();
			LuaDLL.lua_pushstring(L, "v");
			LuaDLL.lua_rawsetfield(L, -2, "__mode");
			lua.SetMetaTable(-2);
			uboxRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);

			objMetaRef = MakeObjectMeta();
			eventMetaRef = MakeEventMeta();

			// print -> Debugger.Log; require through the project's loader.
			PushCSFunction(Print);
			lua.SetGlobal("print");
			// Lua 5.1 names the ToLua-era (LuaJIT) scripts use.
			DoString("unpack = unpack or table.unpack; loadstring = loadstring or load; " +
				"table.getn = table.getn or function(t) return #t end; math.pow = math.pow or function(a, b) return a ^ b end; " +
				"Vector3 = Vector3 or {}; Vector3.__index = Vector3; " +
				"Vector3.New = function(x, y, z) return setmetatable({x = x or 0, y = y or 0, z = z or 0}, Vector3) end", "=tolua_compat");
			// ToLua's base types, opened before LuaBinder runs: UnityEngine.Object for every engine object.
			BeginModule(null);
			BeginModule("UnityEngine");
			UnityEngine_ObjectWrap.Register(this);
			EndModule();
			EndModule();
			lua.GetGlobal("package");
			lua.GetField(-1, "searchers");
			PushCSFunction(Searcher);
			LuaDLL.lua_rawseti(L, -2, 2);
			lua.Pop(2);
		}

		static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

		/// <summary>The state a Lua thread pointer belongs to (the main state in practice).</summary>
		public static LuaState Get(IntPtr L)
		{
			if (mainState != null && L == mainState.L) return mainState;
			LuaState s;
			if (states.TryGetValue(L, out s)) return s;
			Lua t = LuaDLL.S(L);
			if (t != null && t.MainThread != null && states.TryGetValue(t.MainThread.Handle, out s)) return s;
			return mainState;
		}

		/// <summary>
		/// Start is empty in this stub, unlike ToLua's Start, which opens ToLua's base Lua
		/// libraries; here the compat globals, UnityEngine.Object and the module searcher are all
		/// set up in the constructor instead.
		/// </summary>
		public void Start() { }
		/// <summary>
		/// OpenLibs ignores the function it is given in this stub, while ToLua's OpenLibs calls it
		/// on the state to open that library, so nothing such a function would register is opened.
		/// </summary>
		public void OpenLibs(LuaCSFunction open) { }
		public void LuaSetTop(int top) { lua.SetTop(top); }
		public int LuaGetTop() { return lua.GetTop(); }

		public void Dispose()
		{
			if (lua != null)
			{
				states.Remove(L);
				if (mainState == this)
				{
					LuaDLL.SetMain(null);
					mainState = null;
				}
				lua.Close();
				lua = null;
			}
		}

		public void Collect()
		{
			int r;
			while (unrefQueue.TryDequeue(out r))
			{
				if (lua != null) LuaDLL.luaL_unref(L, LuaDLL.LUA_REGISTRYINDEX, r);
			}
		}

		public void Check() { Collect(); }

		public int LuaGC(LuaGCOptions what, int data = 0) { return LuaDLL.lua_gc(L, what, data); }

		// ---------------- running code ----------------

		internal string PopError()
		{
			string msg = LuaDLL.lua_tostring(L, -1);
			if (msg == null)
			{
				object o = ToLua.ToVarObject(L, -1);
				msg = o == null ? "(error object is not a string)" : o.ToString();
			}
			lua.Pop(1);
			return msg;
		}

		// Pushes a traceback handler and returns its absolute index.
		internal int PushTraceback()
		{
			lua.GetGlobal("debug");
			lua.GetField(-1, "traceback");
			lua.Remove(-2);
			return lua.GetTop();
		}

		/// <summary>Runs a chunk; returns its results. A Lua error is thrown as LuaException.</summary>
		public object[] DoBuffer(byte[] chunk, string chunkName)
		{
			Collect();
			int oldTop = lua.GetTop();
			int errFunc = PushTraceback();
			if (chunk.Length >= 3 && chunk[0] == 0xEF && chunk[1] == 0xBB && chunk[2] == 0xBF)
			{
				byte[] b = new byte[chunk.Length - 3];
				Array.Copy(chunk, 3, b, 0, b.Length);
				chunk = b;
			}
			if (lua.LoadBuffer(chunk, chunkName) != LuaStatus.OK)
			{
				string err = PopError();
				lua.SetTop(oldTop);
				throw new LuaException(err);
			}
			if (lua.PCall(0, LuaDLL.LUA_MULTRET, errFunc) != LuaStatus.OK)
			{
				string err = PopError();
				lua.SetTop(oldTop);
				throw new LuaException(err);
			}
			int n = lua.GetTop() - errFunc;
			object[] ret = n > 0 ? new object[n] : null;
			for (int i = 0; i < n; i++) ret[i] = ToLua.ToVarObject(L, errFunc + 1 + i);
			lua.SetTop(oldTop);
			return ret;
		}

		public object[] DoString(string chunk, string chunkName = "LuaState.DoString")
		{
			return DoBuffer(Encoding.UTF8.GetBytes(chunk ?? ""), chunkName);
		}

		public T DoString<T>(string chunk, string chunkName = "LuaState.DoString")
		{
			object[] r = DoString(chunk, chunkName);
			return r == null || r.Length == 0 ? default(T) : (T)ToLua.ChangeType(r[0], typeof(T));
		}

		public object[] DoFile(string fileName)
		{
			byte[] buf = LoadFileBuffer(fileName);
			if (buf == null) throw new LuaException("cannot open " + fileName);
			return DoBuffer(buf, "@" + fileName);
		}

		public object[] Require(string fileName)
		{
			Collect();
			int oldTop = lua.GetTop();
			int errFunc = PushTraceback();
			lua.GetGlobal("require");
			LuaDLL.lua_pushstring(L, fileName);
			if (lua.PCall(1, 1, errFunc) != LuaStatus.OK)
			{
				string err = PopError();
				lua.SetTop(oldTop);
				throw new LuaException(err);
			}
			object r = ToLua.ToVarObject(L, -1);
			lua.SetTop(oldTop);
			return new object[] { r };
		}

		internal byte[] LoadFileBuffer(string name)
		{
			if (FileLoader != null)
			{
				byte[] b = FileLoader(name);
				if (b != null) return b;
			}
			if (System.IO.File.Exists(name)) return System.IO.File.ReadAllBytes(name);
			return null;
		}

		// package.searchers[2]: finds a module through FileLoader.
		int Searcher(IntPtr L)
		{
			string name = LuaDLL.lua_tostring(L, 1);
			byte[] buf = LoadFileBuffer(name);
			if (buf == null)
			{
				LuaDLL.lua_pushstring(L, "\n\tno file '" + name + "' in the Lua path");
				return 1;
			}
			if (buf.Length >= 3 && buf[0] == 0xEF && buf[1] == 0xBB && buf[2] == 0xBF)
			{
				byte[] b = new byte[buf.Length - 3];
				Array.Copy(buf, 3, b, 0, b.Length);
				buf = b;
			}
			Lua lua = LuaDLL.S(L);
			if (lua.LoadBuffer(buf, "@" + name) != LuaStatus.OK)
			{
				string err = LuaDLL.lua_tostring(L, -1);
				lua.Pop(1);
				return LuaDLL.luaL_throw(L, "error loading module '" + name + "': " + err);
			}
			LuaDLL.lua_pushstring(L, name);
			return 2;
		}

		static int Print(IntPtr L)
		{
			int n = LuaDLL.lua_gettop(L);
			StringBuilder sb = new StringBuilder();
			for (int i = 1; i <= n; i++)
			{
				if (i > 1) sb.Append('\t');
				sb.Append(ToLua.LuaValueText(L, i));
			}
			Debugger.Log(sb.ToString());
			return 0;
		}

		// ---------------- globals and references ----------------

		/// <summary>Pushes the value at a dotted path ("a.b.c") from the globals, raw reads; nil if absent.</summary>
		internal void PushPath(string path)
		{
			LuaDLL.lua_pushglobaltable(L);
			string[] parts = path.Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				if (lua.Type(-1) != LuaType.Table && lua.Type(-1) != LuaType.UserData)
				{
					lua.Pop(1);
					lua.PushNil();
					return;
				}
				PushGetField(-1, parts[i]);
				lua.Remove(-2);
			}
		}

		// t[k] with metamethods, through a protected helper; pops nothing, pushes the value.
		internal void PushGetField(int tIndex, string key)
		{
			tIndex = lua.AbsIndex(tIndex);
			if (lua.Type(tIndex) == LuaType.Table && !lua.GetMetaTable(tIndex))
			{
				LuaDLL.lua_rawgetfield(L, tIndex, key);
				return;
			}
			if (lua.Type(tIndex) == LuaType.Table) lua.Pop(1);
			LuaDLL.lua_getref(L, getRef);
			lua.PushCopy(tIndex);
			LuaDLL.lua_pushstring(L, key);
			if (lua.PCall(2, 1, 0) != LuaStatus.OK) throw new LuaException(PopError());
		}

		internal void GetTableValue(int tIndex, int keyIndex)
		{
			tIndex = lua.AbsIndex(tIndex); keyIndex = lua.AbsIndex(keyIndex);
			LuaDLL.lua_getref(L, getRef);
			lua.PushCopy(tIndex);
			lua.PushCopy(keyIndex);
			if (lua.PCall(2, 1, 0) != LuaStatus.OK) throw new LuaException(PopError());
		}

		// t[key] = value on top (popped), with metamethods, protected.
		internal void SetTableValue(int tIndex, object key)
		{
			tIndex = lua.AbsIndex(tIndex);
			int v = lua.GetTop();
			LuaDLL.lua_getref(L, setRef);
			lua.PushCopy(tIndex);
			ToLua.Push(L, key);
			lua.PushCopy(v);
			if (lua.PCall(3, 0, 0) != LuaStatus.OK) throw new LuaException(PopError());
			lua.Pop(1);
		}

		public object this[string fullPath]
		{
			get
			{
				int top = lua.GetTop();
				PushPath(fullPath);
				object o = ToLua.ToVarObject(L, -1);
				lua.SetTop(top);
				return o;
			}
			set
			{
				int top = lua.GetTop();
				int dot = fullPath.LastIndexOf('.');
				if (dot < 0) LuaDLL.lua_pushglobaltable(L);
				else PushPath(fullPath.Substring(0, dot));
				if (lua.Type(-1) == LuaType.Table || lua.Type(-1) == LuaType.UserData)
				{
					ToLua.Push(L, value);
					SetTableValue(-2, fullPath.Substring(dot + 1));
				}
				lua.SetTop(top);
			}
		}

		public LuaFunction GetFunction(string name, bool beLogMiss = true)
		{
			int top = lua.GetTop();
			PushPath(name);
			LuaFunction f = null;
			if (lua.Type(-1) == LuaType.Function) f = new LuaFunction(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), this);
			else if (beLogMiss) Debugger.Log("Lua function {0} not exists", name);
			lua.SetTop(top);
			return f;
		}

		public LuaTable GetTable(string name, bool beLogMiss = true)
		{
			int top = lua.GetTop();
			PushPath(name);
			LuaTable t = null;
			if (lua.Type(-1) == LuaType.Table) t = new LuaTable(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), this);
			else if (beLogMiss) Debugger.Log("Lua table {0} not exists", name);
			lua.SetTop(top);
			return t;
		}

		public LuaTable NewTable()
		{
			lua.NewTable();
			return new LuaTable(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), this);
		}

		public object[] Call(string funcName, params object[] args)
		{
			LuaFunction f = GetFunction(funcName, false);
			if (f == null) return null;
			try { return f.Call(args); }
			finally { f.Dispose(); }
		}

		// ---------------- C# functions ----------------

		static int Dispatch(IntPtr L)
		{
			int n;
			try
			{
				int id = (int)LuaDLL.lua_tointeger(L, Lua.UpValueIndex(1));
				LuaDLL.lua_checkstack(L, 64);
				n = functions[id](L);
			}
			catch (Exception e)
			{
				n = LuaDLL.toluaL_exception(L, e);
			}
			if (n < 0)
			{
				// The message is on top: return (SENT, msg) and the Lua wrapper raises it.
				LuaDLL.lua_pushlightuserdata(L, Sentinel);
				LuaDLL.lua_insert(L, -2);
				return 2;
			}
			return n;
		}

		void PushRawCSFunction(LuaCSFunction fn)
		{
			// No de-duplication: delegates of static methods all share one hash code.
			int id = functions.Count;
			functions.Add(fn);
			lua.PushInteger(id);
			lua.PushCClosure(dispatch, 1);
		}

		/// <summary>Pushes a C# function as a Lua function; its errors surface as Lua errors.</summary>
		public void PushCSFunction(LuaCSFunction fn)
		{
			LuaDLL.lua_getref(L, makeRef);
			PushRawCSFunction(fn);
			if (lua.PCall(1, 1, 0) != LuaStatus.OK) throw new LuaException(PopError());
		}

		// ---------------- registration ----------------

		int Current { get { return openTables.Peek(); } }

		// Gets or creates t[name] (raw) as a table with the class/module set-up, leaves it on the stack.
		void OpenSubTable(string name, Type type, bool isClass)
		{
			int parent = Current;
			LuaDLL.lua_rawgetfield(L, parent, name);
			bool fresh = false;
			if (lua.Type(-1) != LuaType.Table)
			{
				lua.Pop(1);
				lua.NewTable();
				lua.PushCopy(-1);
				LuaDLL.lua_rawsetfield(L, parent, name);
				fresh = true;
			}
			int t = lua.GetTop();
			bool hasSetup = false;
			LuaDLL.lua_rawgetfield(L, t, ".get");
			hasSetup = lua.Type(-1) == LuaType.Table;
			lua.Pop(1);
			bool wasClass = false;
			LuaDLL.lua_rawgetfield(L, t, ".name");
			LuaDLL.lua_rawgetfield(L, t, "__gc");
			wasClass = lua.Type(-1) != LuaType.Nil;
			lua.Pop(1);
			if (lua.Type(-1) == LuaType.Nil)
			{
				lua.Pop(1);
				string full = moduleNames.Count == 0 ? name : string.Join(".", moduleNames) + "." + name;
				LuaDLL.lua_pushstring(L, full);
				LuaDLL.lua_rawsetfield(L, t, ".name");
			}
			else lua.Pop(1);
			if (!hasSetup)
			{
				lua.NewTable(); LuaDLL.lua_rawsetfield(L, t, ".get");
				lua.NewTable(); LuaDLL.lua_rawsetfield(L, t, ".set");
			}
			if (isClass && !wasClass)
			{
				SetupTable(t, true);
				PushCSFunction(ObjectTranslator.Gc); LuaDLL.lua_rawsetfield(L, t, "__gc");
				PushCSFunction(ToLua.op_ToString); LuaDLL.lua_rawsetfield(L, t, "__tostring");
				PushCSFunction(DefaultEq); LuaDLL.lua_rawsetfield(L, t, "__eq");
			}
			else if (!hasSetup)
			{
				SetupTable(t, false);
			}
			if (type != null)
			{
				int tid = classTypes.IndexOf(type);
				if (tid < 0) { tid = classTypes.Count; classTypes.Add(type); }
				lua.PushInteger(tid);
				LuaDLL.lua_rawsetfield(L, t, ".tid");
				lua.PushCopy(t);
				classRefs[type] = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
				metaCache.Clear();
			}
		}

		void SetupTable(int t, bool isClass)
		{
			LuaDLL.lua_getref(L, setupRef);
			lua.PushCopy(t);
			lua.NewTable();
			lua.PushBoolean(isClass);
			if (isClass) PushCSFunction(ObjectTranslator.ItemIndex); else lua.PushNil();
			if (lua.PCall(4, 0, 0) != LuaStatus.OK) throw new LuaException(PopError());
		}

		static int DefaultEq(IntPtr L)
		{
			object a = ToLua.ToObject(L, 1);
			object b = ToLua.ToObject(L, 2);
			LuaDLL.lua_pushboolean(L, a == b || (a != null && a.Equals(b)));
			return 1;
		}

		public void BeginModule(string name)
		{
			if (name == null)
			{
				LuaDLL.lua_pushglobaltable(L);
				openTables.Push(lua.GetTop());
				openIsGlobal.Push(true);
				return;
			}
			OpenSubTable(name, null, false);
			openTables.Push(lua.GetTop());
			openIsGlobal.Push(false);
			moduleNames.Add(name);
		}

		public void EndModule()
		{
			bool g = openIsGlobal.Pop();
			openTables.Pop();
			lua.Pop(1);
			if (!g && moduleNames.Count > 0) moduleNames.RemoveAt(moduleNames.Count - 1);
		}

		public void BeginClass(Type t, Type baseType, string name = null)
		{
			if (name == null) name = ClassName(t);
			OpenSubTable(name, t, true);
			classBase[t] = baseType;
			openTables.Push(lua.GetTop());
			openIsGlobal.Push(false);
			moduleNames.Add(name);
		}

		public void EndClass() { EndModule(); }

		public void BeginStaticLibs(string name)
		{
			OpenSubTable(name, null, false);
			openTables.Push(lua.GetTop());
			openIsGlobal.Push(false);
			moduleNames.Add(name);
		}

		public void EndStaticLibs() { EndModule(); }

		public void BeginEnum(Type t) { BeginClass(t, typeof(object), null); }
		public void EndEnum() { EndModule(); }

		static string ClassName(Type t)
		{
			string n = t.Name;
			int i = n.IndexOf('`');
			return i > 0 ? n.Substring(0, i) : n;
		}

		public void RegFunction(string name, LuaCSFunction func)
		{
			PushCSFunction(func);
			LuaDLL.lua_rawsetfield(L, Current, name);
		}

		public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
		{
			int t = Current;
			if (get != null)
			{
				LuaDLL.lua_rawgetfield(L, t, ".get");
				if (lua.Type(-1) == LuaType.Table)
				{
					PushCSFunction(get);
					LuaDLL.lua_rawsetfield(L, -2, name);
				}
				lua.Pop(1);
			}
			if (set != null)
			{
				LuaDLL.lua_rawgetfield(L, t, ".set");
				if (lua.Type(-1) == LuaType.Table)
				{
					PushCSFunction(set);
					LuaDLL.lua_rawsetfield(L, -2, name);
				}
				lua.Pop(1);
			}
		}

		public void RegConstant(string name, double d)
		{
			lua.PushNumber(d);
			LuaDLL.lua_rawsetfield(L, Current, name);
		}

		public void RegConstant(string name, bool flag)
		{
			lua.PushBoolean(flag);
			LuaDLL.lua_rawsetfield(L, Current, name);
		}

		// getbase(cls): the class table of the nearest registered ancestor (cached as cls['.base']), or false.
		int GetBase(IntPtr L)
		{
			Lua lua = LuaDLL.S(L);
			LuaDLL.lua_rawgetfield(L, 1, ".tid");
			Type t = null;
			if (lua.Type(-1) == LuaType.Number) t = classTypes[(int)lua.ToInteger(-1)];
			lua.Pop(1);
			bool found = false;
			if (t != null)
			{
				Type b;
				classBase.TryGetValue(t, out b);
				if (b == null) b = t.BaseType;
				while (b != null)
				{
					int r;
					if (b != t && classRefs.TryGetValue(b, out r))
					{
						LuaDLL.lua_getref(L, r);
						found = true;
						break;
					}
					b = b.BaseType;
				}
			}
			if (!found) lua.PushBoolean(false);
			lua.PushCopy(-1);
			LuaDLL.lua_rawsetfield(L, 1, ".base");
			return 1;
		}

		// ---------------- metatables for pushed objects ----------------

		/// <summary>Pushes the metatable for objects of type t: the nearest registered class, else System.Object's
		/// (with the items, Length/Count and ToTable of ToLua's own Array and List wraps).</summary>
		internal void PushMetaFor(IntPtr L, Type t)
		{
			int r;
			if (!metaCache.TryGetValue(t, out r))
			{
				r = objMetaRef;
				if (t == typeof(EventObject)) r = eventMetaRef;
				else
				{
					for (Type b = t; b != null; b = b.BaseType)
					{
						int cr;
						if (classRefs.TryGetValue(b, out cr)) { r = cr; break; }
					}
				}
				metaCache[t] = r;
			}
			LuaDLL.lua_getref(L, r);
		}

		/// <summary>True if a class table is registered for t (or pushed objects of t find one).</summary>
		public bool IsRegistered(Type t) { return classRefs.ContainsKey(t); }

		/// <summary>The C# type a registered class table stands for (null if idx is no class table).</summary>
		internal Type ClassTypeOf(int idx)
		{
			LuaDLL.lua_rawgetfield(L, idx, ".tid");
			Type t = null;
			if (lua.Type(-1) == LuaType.Number) t = classTypes[(int)lua.ToInteger(-1)];
			lua.Pop(1);
			return t;
		}

		int MakeObjectMeta()
		{
			lua.NewTable();
			int t = lua.GetTop();
			LuaDLL.lua_pushstring(L, "System.Object");
			LuaDLL.lua_rawsetfield(L, t, ".name");
			lua.NewTable(); LuaDLL.lua_rawsetfield(L, t, ".get");
			lua.NewTable(); LuaDLL.lua_rawsetfield(L, t, ".set");
			lua.PushBoolean(false); LuaDLL.lua_rawsetfield(L, t, ".base");
			SetupTable(t, true);
			PushCSFunction(ObjectTranslator.Gc); LuaDLL.lua_rawsetfield(L, t, "__gc");
			PushCSFunction(ToLua.op_ToString); LuaDLL.lua_rawsetfield(L, t, "__tostring");
			PushCSFunction(DefaultEq); LuaDLL.lua_rawsetfield(L, t, "__eq");
			PushCSFunction(ObjectTranslator.ItemNewIndex); LuaDLL.lua_rawsetfield(L, t, "__newindex");
			PushCSFunction(ObjectTranslator.ToTable); LuaDLL.lua_rawsetfield(L, t, "ToTable");
			return LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
		}

		int MakeEventMeta()
		{
			lua.NewTable();
			int t = lua.GetTop();
			PushCSFunction(ObjectTranslator.Gc); LuaDLL.lua_rawsetfield(L, t, "__gc");
			PushCSFunction(EventObject.Add); LuaDLL.lua_rawsetfield(L, t, "__add");
			PushCSFunction(EventObject.Sub); LuaDLL.lua_rawsetfield(L, t, "__sub");
			PushCSFunction(ToLua.op_ToString); LuaDLL.lua_rawsetfield(L, t, "__tostring");
			return LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
		}

		internal int UboxRef { get { return uboxRef; } }
	}

	/// <summary>Objects handed to Lua, by id (the id sits in the userdata).</summary>
	public class LuaObjectPool
	{
		readonly List<object> list = new List<object>();
		readonly Stack<int> free = new Stack<int>();

		public int Count { get { return list.Count; } }

		public object this[int i]
		{
			get { return i >= 0 && i < list.Count ? list[i] : null; }
		}

		public int Add(object o)
		{
			if (free.Count > 0)
			{
				int id = free.Pop();
				list[id] = o;
				return id;
			}
			list.Add(o);
			return list.Count - 1;
		}

		public object Remove(int id)
		{
			if (id < 0 || id >= list.Count) return null;
			object o = list[id];
			list[id] = null;
			free.Push(id);
			return o;
		}

		public bool TryGetValue(int id, out object o)
		{
			o = this[id];
			return o != null;
		}
	}

	public class ObjectTranslator
	{
		const int Magic = 0x70A1;
		public LuaObjectPool objects = new LuaObjectPool();
		readonly Dictionary<object, int> objectsBackMap = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		readonly LuaState state;
		public static bool LogGC = false;

		public ObjectTranslator(LuaState s) { state = s; }

		public static ObjectTranslator Get(IntPtr L)
		{
			LuaState s = LuaState.Get(L);
			return s == null ? null : s.translator;
		}

		public static void OpenLuaObjectStatistic() { }

		public int GetNullObjCnt()
		{
			int n = 0;
			for (int i = 0; i < objects.Count; i++)
			{
				UnityEngine.Object u = objects[i] as UnityEngine.Object;
				if (!ReferenceEquals(u, null) && u == null) n++;
			}
			return n;
		}

		public object GetObject(int id) { return objects[id]; }

		public int AddObject(object obj) { return objects.Add(obj); }

		public void RemoveObject(int id)
		{
			object o = objects.Remove(id);
			int cur;
			if (o != null && objectsBackMap.TryGetValue(o, out cur) && cur == id) objectsBackMap.Remove(o);
		}

		/// <summary>Pushes obj as userdata (one userdata per live reference object).</summary>
		internal void PushObject(IntPtr L, object obj)
		{
			Lua lua = LuaDLL.S(L);
			bool isRef = !obj.GetType().IsValueType;
			int id;
			if (isRef && objectsBackMap.TryGetValue(obj, out id))
			{
				LuaDLL.lua_getref(L, state.UboxRef);
				lua.RawGetInteger(-1, id);
				if (lua.Type(-1) == LuaType.UserData)
				{
					lua.Remove(-2);
					return;
				}
				lua.Pop(2);
				objectsBackMap.Remove(obj);   // its userdata is dying; the old id goes with its __gc
			}
			id = objects.Add(obj);
			if (isRef) objectsBackMap[obj] = id;
			IntPtr p = lua.NewUserData(8);
			Marshal.WriteInt32(p, id);
			Marshal.WriteInt32(p, 4, Magic);
			state.PushMetaFor(L, obj.GetType());
			lua.SetMetaTable(-2);
			if (isRef)
			{
				LuaDLL.lua_getref(L, state.UboxRef);
				lua.PushCopy(-2);
				lua.RawSetInteger(-2, id);
				lua.Pop(1);
			}
		}

		/// <summary>The id inside a userdata made by PushObject, or -1.</summary>
		internal static int UserDataId(IntPtr L, int idx)
		{
			Lua lua = LuaDLL.S(L);
			if (lua.Type(idx) != LuaType.UserData || lua.RawLen(idx) != 8) return -1;
			IntPtr p = lua.ToUserData(idx);
			if (Marshal.ReadInt32(p, 4) != Magic) return -1;
			return Marshal.ReadInt32(p);
		}

		internal object ToObject(IntPtr L, int idx)
		{
			int id = UserDataId(L, idx);
			return id < 0 ? null : objects[id];
		}

		// __gc of every object userdata.
		internal static int Gc(IntPtr L)
		{
			int id = UserDataId(L, 1);
			ObjectTranslator tr = Get(L);
			if (id >= 0 && tr != null)
			{
				object o = tr.objects[id];
				tr.RemoveObject(id);
				if (o != null && LuaObjectCollected != null)
				{
					try { LuaObjectCollected(o); } catch (Exception e) { Debugger.LogWarning(e.ToString()); }
				}
			}
			return 0;
		}

		/// <summary>Called with each object whose Lua userdata was collected (the project hooks its collector here).</summary>
		public static Action<object> LuaObjectCollected;

		// What ToLua's own System.Array and List wraps give arrays and lists: items by 0-based index
		// (.geti/.seti), Length and Count. Returns (found, value); any other key is no member.
		internal static int ItemIndex(IntPtr L)
		{
			System.Collections.IList list = ToLua.ToObject(L, 1) as System.Collections.IList;
			LuaTypes kt = LuaDLL.lua_type(L, 2);
			if (list != null && kt == LuaTypes.LUA_TNUMBER)
			{
				int i = (int)LuaDLL.lua_tointeger(L, 2);
				LuaDLL.lua_pushboolean(L, true);
				if (i >= 0 && i < list.Count) ToLua.Push(L, list[i]); else LuaDLL.lua_pushnil(L);
				return 2;
			}
			if (list != null && kt == LuaTypes.LUA_TSTRING)
			{
				string k = LuaDLL.lua_tostring(L, 2);
				if (k == (list is Array ? "Length" : "Count"))
				{
					LuaDLL.lua_pushboolean(L, true);
					LuaDLL.lua_pushinteger(L, list.Count);
					return 2;
				}
			}
			LuaDLL.lua_pushboolean(L, false);
			return 1;
		}

		internal static int ItemNewIndex(IntPtr L)
		{
			object o = ToLua.ToObject(L, 1);
			if (o is System.Collections.IList && LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
			{
				System.Collections.IList list = (System.Collections.IList)o;
				Type et = o.GetType().IsArray ? o.GetType().GetElementType() : typeof(object);
				list[(int)LuaDLL.lua_tointeger(L, 2)] = ToLua.ToVarObject(L, 3, et);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "field or property " + LuaDLL.lua_tostring(L, 2) + " does not exist");
		}

		// obj:ToTable(): a list/array as a 1-based Lua table.
		internal static int ToTable(IntPtr L)
		{
			System.Collections.IEnumerable e = ToLua.ToObject(L, 1) as System.Collections.IEnumerable;
			LuaDLL.lua_newtable(L);
			if (e != null)
			{
				int i = 1;
				foreach (object x in e)
				{
					ToLua.Push(L, x);
					LuaDLL.lua_rawseti(L, -2, i++);
				}
			}
			return 1;
		}
	}
}
