using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Finds and caches the Lua sources by module name ("common.base_ui_panel" -> common/base_ui_panel.lua
/// or .txt) in the writable (downloaded) folder, the Lua path and StreamingAssets, and drives the
/// start-up steps of the Lua side (Init, Start, RegisterAll, ReloadPak).
/// </summary>
public class LuaLoader : Singleton<LuaLoader>
{
    // The "pak": file bytes read so far, by normalized relative path.
    readonly Dictionary<string, byte[]> pak = new Dictionary<string, byte[]>();
    readonly List<string> roots = new List<string>();
    bool inited;

    public LuaLoader()
    {
    }

    /// <summary>Sets up the search folders and hooks the loader into LuaScriptMgr.</summary>
    public void Init()
    {
        roots.Clear();
        LuaScriptMgr mgr = Singleton<LuaScriptMgr>.GetInstance();
        // Downloaded (updated) files first, then the shipped ones.
        AddRoot(Application.persistentDataPath);
        AddRoot(mgr.LuaPath);
        AddRoot(Util.LuaPath);
        AddRoot(Application.streamingAssetsPath);
        if (mgr.LuaGetBuf == null) mgr.LuaGetBuf = GetFileBuff;
        inited = true;
    }

    void AddRoot(string dir)
    {
        if (string.IsNullOrEmpty(dir)) return;
        dir = dir.Replace('\\', '/').TrimEnd('/');
        if (!roots.Contains(dir)) roots.Add(dir);
    }

    /// <summary>Candidate relative paths for a module name or file name.</summary>
    static IEnumerable<string> Candidates(string name)
    {
        name = name.Replace('\\', '/');
        if (name.EndsWith(".lua", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".txt", StringComparison.OrdinalIgnoreCase)
            || name.EndsWith(".bytes", StringComparison.OrdinalIgnoreCase))
        {
            yield return name;
            int dot = name.LastIndexOf('.');
            string stem = name.Substring(0, dot);
            string ext = name.Substring(dot);
            yield return stem.Replace('.', '/') + ext;
            yield break;
        }
        string p = name.Replace('.', '/');
        yield return p + ".lua";
        yield return p + ".txt";
        yield return p + ".lua.txt";
    }

    /// <summary>The bytes of a Lua file by module name or relative path; null when not found.</summary>
    public byte[] GetFileBuff(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        if (!inited) Init();
        byte[] buf;
        foreach (string rel in Candidates(name))
        {
            if (pak.TryGetValue(rel, out buf)) return buf;
        }
        foreach (string rel in Candidates(name))
        {
            foreach (string root in roots)
            {
                string full = root + "/" + rel;
                if (File.Exists(full))
                {
                    buf = File.ReadAllBytes(full);
                    pak[rel] = buf;
                    return buf;
                }
            }
        }
        if (Path.IsPathRooted(name) && File.Exists(name)) return File.ReadAllBytes(name);
        return null;
    }

    /// <summary>Per-frame step: releases Lua references dropped on other threads or by finalizers.</summary>
    public void FrameRegister()
    {
        LuaScriptMgr mgr = Singleton<LuaScriptMgr>.GetInstance();
        if (mgr.lua != null) mgr.lua.Collect();
    }

    /// <summary>Drops the cached files so the next require reads the (updated) files again.</summary>
    public bool ReloadPak()
    {
        pak.Clear();
        Init();
        return true;
    }

    public void ClearLuaPak()
    {
        pak.Clear();
    }

    public int GetLuaPakCount()
    {
        return pak.Count;
    }

    public void Start()
    {
        if (!inited) Init();
        Singleton<LuaScriptMgr>.GetInstance().Start();
    }

    /// <summary>Binds the C# API (wraps and delegate factory) into the Lua state.</summary>
    public void RegisterAll()
    {
        Singleton<LuaScriptMgr>.GetInstance().Bind();
    }
}
