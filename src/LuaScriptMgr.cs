/*
 * Wraps one LuaState made in the constructor, which also points the state's file loader at
 * LoadFile and sends collected Lua objects to ResCommon. A file is read through LuaGetBuf first
 * and, when that gives null, through the LuaLoader singleton. Bind registers the C# API only once,
 * and the tick methods look up their Lua globals lazily, fetching them again whenever the cached
 * reference is null or no longer alive. The static helpers read and push values on a raw state
 * pointer, and every one except CheckArgsCount adds one to getLuaObjectCount.
 */
using System;
using System.Text;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Owner of the game's Lua state: runs files and strings, calls Lua globals, ticks the Lua
/// update functions and binds the C# API (LuaBindEx + DelegateFactory). The static helpers are the
/// older uLua-style stack calls that Protocal/ProtocalWrap use.
/// </summary>
public class LuaScriptMgr : Singleton<LuaScriptMgr>
{
    public LuaState lua;

    /// <summary>Registers the wraps (LuaBinder.Bind); called by Bind.</summary>
    public Action<LuaState> LuaBindEx;
    /// <summary>Folder of the Lua sources (the loader searches it first).</summary>
    public string LuaPath;
    /// <summary>Reads a Lua file by module name or relative path; null when absent.</summary>
    public Func<string, byte[]> LuaGetBuf;

    public static string m_data_path = "";
    /// <summary>
    /// Static, so it holds the translator of the most recently constructed manager's state.
    /// </summary>
    public static ObjectTranslator _translator;
    /// <summary>C# &lt;-&gt; Lua stack calls through the static helpers since the last reset (StatHelper).</summary>
    public static int getLuaObjectCount = 0;

    /// <summary>
    /// Null means Update looks for the global named "Update".
    /// </summary>
    string updateFunName;
    LuaFunction updateFunc;
    LuaFunction fixedUpdateFunc;
    LuaFunction lateUpdateFunc;
    bool bound;

    public LuaScriptMgr()
    {
        lua = new LuaState();
        // Every file the state loads, require included, comes through LoadFile.
        lua.FileLoader = LoadFile;
        _translator = lua.translator;
        // Collected objects reach ResCommon's destroyLuaObj only when ResCommon.instance and that
        // delegate both exist; otherwise the notice is dropped.
        ObjectTranslator.LuaObjectCollected = OnLuaObjectCollected;
    }

    static void OnLuaObjectCollected(object o)
    {
        if (ResCommon.instance != null && ResCommon.instance.destroyLuaObj != null)
            ResCommon.instance.destroyLuaObj(o);
    }

    byte[] LoadFile(string name)
    {
        // A null result from LuaGetBuf falls through to the loader, so a custom reader only has to
        // answer for the files it knows.
        if (LuaGetBuf != null)
        {
            byte[] b = LuaGetBuf(name);
            if (b != null) return b;
        }
        return Singleton<LuaLoader>.GetInstance().GetFileBuff(name);
    }

    public IntPtr L { get { return lua.L; } }

    public void Start()
    {
        lua.Start();
    }

    /// <summary>Registers the C# API once: the wraps through LuaBindEx, then the delegate factory.</summary>
    public void Bind()
    {
        // The flag is set before the calls, so if registration throws, later Bind calls still do
        // nothing.
        if (bound) return;
        bound = true;
        // LuaBinder.Bind is the default when nothing was assigned before the first Bind.
        if (LuaBindEx == null) LuaBindEx = LuaBinder.Bind;
        LuaBindEx(lua);
        DelegateFactory.Init();
    }

    public object[] DoString(string str)
    {
        return lua.DoString(str, "LuaScriptMgr.DoString");
    }

    public T DoString<T>(string str)
    {
        object[] r = DoString(str);
        // With T as object[] the whole result comes back; otherwise only the first value is
        // converted, so DoString<int>("return 3, 4") gives 3, and no results give default(T).
        if (typeof(T) == typeof(object[])) return (T)(object)r;
        return r == null || r.Length == 0 ? default(T) : (T)ToLua.ChangeType(r[0], typeof(T));
    }

    public object[] DoFile(string fileName)
    {
        return lua.DoFile(fileName);
    }

    public object[] DoFile(ref byte[] bytes, ref string name)
    {
        // The "@" prefix is Lua's mark that the chunk name is a file name, used in error messages
        // and debug info.
        return lua.DoBuffer(bytes, "@" + name);
    }

    /// <summary>Runs a module again: package.loaded[name] is cleared, then require(name).</summary>
    public object[] ReloadFile(string name)
    {
        // Clearing the package.loaded entry makes require run the module's chunk again instead of
        // returning its cached value.
        lua["package.loaded." + name] = null;
        return lua.Require(name);
    }

    public void ClearTable(string name)
    {
        lua[name] = null;
    }

    public void PushGlobalIndexToLua(string name, object value)
    {
        lua[name] = value;
    }

    public LuaTable GetLuaTable(string name)
    {
        return lua.GetTable(name, false);
    }

    public LuaFunction GetLuaFunction(string name)
    {
        return lua.GetFunction(name, false);
    }

    /// <summary>Calls a Lua global function by (dotted) name; null if it is not defined.</summary>
    public object[] CallLuaFunction(string name, params object[] args)
    {
        LuaFunction f = lua.GetFunction(name, false);
        if (f == null)
        {
            Debugger.LogWarning("Lua function {0} not exists", name);
            return null;
        }
        try
        {
            return f.Call(args);
        }
        finally
        {
            // Disposed in finally, so the reference is released even when the Lua call throws.
            f.Dispose();
        }
    }

    /// <summary>The Lua global that Update calls each frame with the frame time.</summary>
    public void SetLuaUpdateFun(string name)
    {
        updateFunName = name;
        // The old reference is released first; if name is not defined, updateFunc becomes null and
        // Update keeps retrying the lookup by this name each frame.
        if (updateFunc != null) updateFunc.Dispose();
        updateFunc = lua.GetFunction(name, false);
    }

    public bool ObjectIsExist(object o)
    {
        if (o == null) return false;
        // UnityEngine.Object's overloaded comparison treats a destroyed object as null even though
        // the C# reference still exists.
        if (o is UnityEngine.Object) return (UnityEngine.Object)o != null;
        return true;
    }

    public void Update()
    {
        // References released since the last frame are collected before any Lua code runs this
        // frame.
        lua.Collect();
        if (updateFunc == null || !updateFunc.IsAlive) updateFunc = lua.GetFunction(updateFunName ?? "Update", false);
        if (updateFunc != null) updateFunc.Call(Time.deltaTime);
    }

    public void FixedUpdate()
    {
        CallIfDefined(ref fixedUpdateFunc, "FixedUpdate", true);
    }

    public void LateUpdate()
    {
        CallIfDefined(ref lateUpdateFunc, "LateUpdate", true);
    }

    // Calls a Lua global tick function if the scripts define one (looked up each time it is missing).
    void CallIfDefined(ref LuaFunction cache, string name, bool use)
    {
        if (cache == null || !cache.IsAlive) cache = lua.GetFunction(name, false);
        if (cache != null) cache.Call(Time.deltaTime);
    }

    public void Destroy()
    {
        if (updateFunc != null) updateFunc.Dispose();
        lua.Dispose();
    }

    // ---------------- uLua-style stack helpers (Protocal, ProtocalWrap) ----------------

    public static void CheckArgsCount(IntPtr L, int count)
    {
        ToLua.CheckArgsCount(L, count);
    }

    public static double GetNumber(IntPtr L, int stackPos)
    {
        getLuaObjectCount++;
        LuaTypes t = LuaDLL.lua_type(L, stackPos);
        // Numbers are read directly; a numeric string is parsed with the invariant culture, so
        // "1.5" gives 1.5 whatever the device locale.
        if (t == LuaTypes.LUA_TNUMBER) return LuaDLL.lua_tonumber(L, stackPos);
        if (t == LuaTypes.LUA_TSTRING)
        {
            double d;
            if (double.TryParse(LuaDLL.lua_tostring(L, stackPos), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)) return d;
        }
        // Anything else goes to luaL_checknumber, which raises a Lua argument error when it can't
        // read a number.
        return LuaDLL.luaL_checknumber(L, stackPos);
    }

    public static string GetString(IntPtr L, int stackPos)
    {
        getLuaObjectCount++;
        return ToLua.CheckString(L, stackPos);
    }

    public static string GetLuaString(IntPtr L, int stackPos)
    {
        getLuaObjectCount++;
        LuaTypes t = LuaDLL.lua_type(L, stackPos);
        // Lua converts a number to text itself here; nil or an empty slot gives null, and other
        // values go through ToObject and ToString.
        if (t == LuaTypes.LUA_TSTRING || t == LuaTypes.LUA_TNUMBER) return LuaDLL.lua_tostring(L, stackPos);
        if (t == LuaTypes.LUA_TNIL || t == LuaTypes.LUA_TNONE) return null;
        object o = ToLua.ToObject(L, stackPos);
        return o == null ? null : o.ToString();
    }

    public static LuaStringBuffer GetStringBuffer(IntPtr L, int stackPos)
    {
        getLuaObjectCount++;
        return new LuaStringBuffer(ToLua.CheckByteBuffer(L, stackPos));
    }

    public static T GetNetObject<T>(IntPtr L, int stackPos)
    {
        getLuaObjectCount++;
        return ToLua.CheckObject<T>(L, stackPos);
    }

    /// <summary>
    /// Each value push first makes sure the Lua stack has room for a few more slots.
    /// </summary>
    public static void Push(IntPtr L, sbyte n) { getLuaObjectCount++; LuaDLL.lua_checkstack(L, 4); LuaDLL.lua_pushinteger(L, n); }
    public static void Push(IntPtr L, byte n) { getLuaObjectCount++; LuaDLL.lua_checkstack(L, 4); LuaDLL.lua_pushinteger(L, n); }
    public static void Push(IntPtr L, short n) { getLuaObjectCount++; LuaDLL.lua_checkstack(L, 4); LuaDLL.lua_pushinteger(L, n); }
    public static void Push(IntPtr L, ushort n) { getLuaObjectCount++; LuaDLL.lua_checkstack(L, 4); LuaDLL.lua_pushinteger(L, n); }
    public static void Push(IntPtr L, int n) { getLuaObjectCount++; LuaDLL.lua_checkstack(L, 4); LuaDLL.lua_pushinteger(L, n); }
    public static void Push(IntPtr L, uint n) { getLuaObjectCount++; LuaDLL.lua_checkstack(L, 4); LuaDLL.lua_pushinteger(L, n); }
    public static void Push(IntPtr L, long n) { getLuaObjectCount++; LuaDLL.lua_checkstack(L, 4); LuaDLL.lua_pushinteger(L, n); }
    /// <summary>
    /// The unchecked cast wraps values above long.MaxValue to negatives, so ulong.MaxValue arrives
    /// in Lua as -1.
    /// </summary>
    public static void Push(IntPtr L, ulong n) { getLuaObjectCount++; LuaDLL.lua_checkstack(L, 4); LuaDLL.lua_pushinteger(L, unchecked((long)n)); }
    public static void Push(IntPtr L, float n) { getLuaObjectCount++; LuaDLL.lua_checkstack(L, 4); LuaDLL.lua_pushnumber(L, n); }
    public static void Push(IntPtr L, double n) { getLuaObjectCount++; LuaDLL.lua_checkstack(L, 4); LuaDLL.lua_pushnumber(L, n); }
    public static void Push(IntPtr L, bool b) { getLuaObjectCount++; LuaDLL.lua_checkstack(L, 4); LuaDLL.lua_pushboolean(L, b); }
    public static void Push(IntPtr L, string s) { getLuaObjectCount++; LuaDLL.lua_checkstack(L, 4); LuaDLL.lua_pushstring(L, s); }
    /// <summary>
    /// Null pushes nil; the length comes from the buffer, so embedded zero bytes stay in the Lua
    /// string.
    /// </summary>
    public static void Push(IntPtr L, LuaStringBuffer sb) { getLuaObjectCount++; if (sb == null) LuaDLL.lua_pushnil(L); else LuaDLL.lua_pushlstring(L, sb.buffer, sb.buffer.Length); }
    public static void Push(IntPtr L, object o) { getLuaObjectCount++; LuaDLL.lua_checkstack(L, 4); ToLua.Push(L, o); }

    /// <summary>The first len bytes as a Lua string.</summary>
    public static void Push(IntPtr L, byte[] buffer, int len)
    {
        getLuaObjectCount++;
        // len is clamped to the buffer: len 10 on a 4-byte buffer pushes 4 bytes, and a negative
        // len pushes an empty string.
        LuaDLL.lua_pushlstring(L, buffer, Math.Max(0, Math.Min(len, buffer.Length)));
    }
}
