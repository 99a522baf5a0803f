// Generic lazy singleton: the base of the game's managers (FxManager, ResService, UpdateControllerEx, ...).
using System;
using System.Collections.Generic;

/// <summary>
/// Instances come from Activator.CreateInstance with nonPublic true, so T may keep a private
/// parameterless constructor.
/// </summary>
public class Singleton<T> where T : class
{
    private static T s_instance;
    private static readonly object s_lock = new object();
    // Extra instances asked for by index (GetInstance(int)); index 0 is the main instance.
    private static Dictionary<int, T> s_indexed;

    public static T Instance
    {
        get { return GetInstance(); }
    }

    public static T GetInstance()
    {
        // This is an unlocked fast path; CreateInstance repeats the null check under the lock so
        // only one main instance is made.
        if (s_instance == null)
        {
            CreateInstance();
        }
        return s_instance;
    }

    public static T GetInstance(int index)
    {
        // Index 0 is the main instance and is never stored in s_indexed.
        if (index == 0)
        {
            return GetInstance();
        }
        lock (s_lock)
        {
            if (s_indexed == null)
            {
                s_indexed = new Dictionary<int, T>();
            }
            T inst;
            // Each other index, negative ones included, gets its own T on first request and the
            // same one afterwards.
            if (!s_indexed.TryGetValue(index, out inst))
            {
                inst = (T)Activator.CreateInstance(typeof(T), true);
                s_indexed.Add(index, inst);
            }
            return inst;
        }
    }

    public static void CreateInstance()
    {
        lock (s_lock)
        {
            if (s_instance == null)
            {
                s_instance = (T)Activator.CreateInstance(typeof(T), true);
            }
        }
    }

    public static void DestroyInstance()
    {
        lock (s_lock)
        {
            // Only the references are dropped; nothing is disposed, and the next request builds
            // fresh instances.
            s_instance = null;
            if (s_indexed != null)
            {
                s_indexed.Clear();
            }
        }
    }
}
