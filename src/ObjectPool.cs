/*
 * Keeps reusable objects of one type in a dictionary keyed by each object's GetHashCode, with idle
 * keys held on a stack and mirrored in a set for quick membership checks. RentObject pops idle
 * keys until it finds a live entry. If none is left, it builds a new object through Activator, so
 * it works even before Initialize. GiveBackObject takes that same hash key, resets the object if
 * its type implements IPooledObjSupporter, then pushes it idle again or destroys it once maxCount
 * idle keys are held. The file also holds an array-backed binary min-heap that sifts with
 * CompareTo.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Pool of plain objects keyed by their hash code. Idle keys sit on a stack, so the most recently
/// returned object is rented first; objects returned beyond maxCount idle ones are dropped.
/// </summary>
public class ObjectPool<T> : IObjectPool where T : class
{
    /// <summary>
    /// Every object the pool created and still owns, rented or idle, under its hash code; rented
    /// objects stay here so GetObjByKey and GiveBackObject can find them.
    /// </summary>
    private readonly Dictionary<int, object> mObjMap = new Dictionary<int, object>();
    /// <summary>
    /// Idle keys in return order; the stack hands out the latest returned object first.
    /// </summary>
    private readonly Stack<int> mIdleKeys = new Stack<int>();
    /// <summary>
    /// Holds the same keys as mIdleKeys, so GiveBackObject can spot a double return without
    /// scanning the stack.
    /// </summary>
    private readonly HashSet<int> mIdleSet = new HashSet<int>();
    /// <summary>
    /// Until Initialize runs, T itself is built; Initialize may swap in a subtype of T.
    /// </summary>
    private Type mObjType = typeof(T);
    private object[] mCtorArgs;
    /// <summary>
    /// Caps idle objects only, not the map; int.MaxValue before Initialize means no returned object
    /// is dropped.
    /// </summary>
    private int mMaxCount = int.MaxValue;
    private bool mSupportReset;
    private bool mInited;

    public int curObjCount
    {
        get { return mObjMap.Count; }
    }

    public int idleObjCount
    {
        get { return mIdleKeys.Count; }
    }

    /// <summary>Creates initCount idle objects of objType (a T) built with cArgs.</summary>
    public bool Initialize(Type objType, object[] cArgs, int initCount, int maxCount)
    {
        // A second call returns false and changes nothing.
        if (mInited)
        {
            return false;
        }
        if (objType == null || !typeof(T).IsAssignableFrom(objType))
        {
            return false;
        }
        mInited = true;
        mObjType = objType;
        mCtorArgs = cArgs;
        // A maxCount of zero or less becomes 1, so at least one returned object can stay idle.
        mMaxCount = Math.Max(1, maxCount);
        // Checked once per pool, so GiveBackObject can cast without testing the type on every
        // return.
        mSupportReset = typeof(IPooledObjSupporter).IsAssignableFrom(objType);
        for (int i = 0; i < initCount; i++)
        {
            object obj = CreateOne();
            // CreateOne yields null when construction throws; such rounds are skipped, so fewer
            // than initCount idle objects may result.
            if (obj != null)
            {
                PushIdle(obj.GetHashCode());
            }
        }
        return true;
    }

    public object RentObject()
    {
        object obj = null;
        while (mIdleKeys.Count > 0)
        {
            // The key leaves both idle collections before the lookup, so a key with no live entry
            // is discarded rather than tried again.
            int key = mIdleKeys.Pop();
            mIdleSet.Remove(key);
            if (mObjMap.TryGetValue(key, out obj) && obj != null)
            {
                break;
            }
        }
        // No usable idle key: a fresh object is made, already in the map but not idle, which makes
        // it rented; it is null if construction failed.
        if (obj == null)
        {
            obj = CreateOne();
        }
        return obj;
    }

    /// <summary>Returns a rented object by its key; Reset is called on it when it supports it.</summary>
    public void GiveBackObject(int key)
    {
        object obj;
        // Keys already idle (a double return) and keys the pool does not own are ignored.
        if (mIdleSet.Contains(key) || !mObjMap.TryGetValue(key, out obj) || obj == null)
        {
            return;
        }
        // Reset runs even when the object is about to be destroyed below.
        if (mSupportReset)
        {
            ((IPooledObjSupporter)obj).Reset();
        }
        // Example: with maxCount 2 and two idle keys, a third return disposes the object and
        // removes it from the map instead.
        if (mIdleKeys.Count >= mMaxCount)
        {
            DestroyOne(key);
            return;
        }
        PushIdle(key);
    }

    /// <summary>Any object of the pool, rented or idle, by its key.</summary>
    public object GetObjByKey(int key)
    {
        object obj;
        mObjMap.TryGetValue(key, out obj);
        return obj;
    }

    public void Dispose()
    {
        // Keys are copied first because DestroyOne removes map entries, and a Dictionary must not
        // change while it is enumerated.
        foreach (int key in new List<int>(mObjMap.Keys))
        {
            DestroyOne(key);
        }
        mObjMap.Clear();
        mIdleKeys.Clear();
        mIdleSet.Clear();
    }

    private void PushIdle(int key)
    {
        mIdleKeys.Push(key);
        mIdleSet.Add(key);
    }

    private object CreateOne()
    {
        object obj;
        try
        {
            // Without args a nonpublic parameterless constructor may also be used (the true flag);
            // with args a public constructor matching them is chosen.
            obj = (mCtorArgs == null || mCtorArgs.Length == 0)
                ? Activator.CreateInstance(mObjType, true)
                : Activator.CreateInstance(mObjType, mCtorArgs);
        }
        catch (Exception ex)
        {
            QLog.LogWarning("ObjectPool: create {0} failed, ex = {1}", mObjType, ex.ToString());
            return null;
        }
        // An object whose key is taken stays outside the pool; giving it back does nothing.
        if (obj != null && !mObjMap.ContainsKey(obj.GetHashCode()))
        {
            mObjMap.Add(obj.GetHashCode(), obj);
        }
        return obj;
    }

    private void DestroyOne(int key)
    {
        object obj;
        // Only the map entry is removed here; Dispose clears the idle collections afterwards.
        if (mObjMap.TryGetValue(key, out obj))
        {
            mObjMap.Remove(key);
            IDisposable disp = obj as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
        }
    }
}

namespace Navigation
{
    /// <summary>
    /// Min-heap on an array: Front is the smallest element by CompareTo.
    /// </summary>
    public class BinaryHeap<T> where T : IComparable<T>
    {
        private T[] mItems;
        private int mCount;

        public BinaryHeap(int capacity = 16)
        {
            // A capacity of at least 1 keeps the doubling in Add from staying at 0.
            mItems = new T[Math.Max(1, capacity)];
        }

        public int Count
        {
            get { return mCount; }
        }

        public void Clear()
        {
            // Only the used slots are cleared, which drops the references they held.
            Array.Clear(mItems, 0, mCount);
            mCount = 0;
        }

        public void Add(T item)
        {
            // Forwards a copy of item to the ref overload.
            Add(ref item);
        }

        public void Add(ref T item)
        {
            // A full array doubles, e.g. from 16 to 32 slots on the 17th item.
            if (mCount == mItems.Length)
            {
                Array.Resize(ref mItems, mItems.Length * 2);
            }
            // i is a hole that climbs while its parent is larger, each larger parent sliding down
            // into it; example: [1,3] plus 0 moves 1 to slot 2 and ends as [0,3,1].
            int i = mCount++;
            while (i > 0)
            {
                int parent = (i - 1) >> 1;
                // An equal parent stops the climb, so ties keep the earlier item above.
                if (mItems[parent].CompareTo(item) <= 0)
                {
                    break;
                }
                mItems[i] = mItems[parent];
                i = parent;
            }
            mItems[i] = item;
        }

        /// <summary>Copies the smallest element into item; false when empty.</summary>
        public bool Front(ref T item)
        {
            if (mCount == 0)
            {
                return false;
            }
            item = mItems[0];
            return true;
        }

        /// <summary>Removes the smallest element; false when empty.</summary>
        public bool Remove()
        {
            if (mCount == 0)
            {
                return false;
            }
            mCount--;
            // The last element fills the root hole and then sinks; its old slot is reset to
            // default so the array keeps no reference to it.
            T last = mItems[mCount];
            mItems[mCount] = default(T);
            if (mCount > 0)
            {
                int i = 0;
                while (true)
                {
                    int child = 2 * i + 1;
                    if (child >= mCount)
                    {
                        break;
                    }
                    // Picks the smaller child; on a tie the left one.
                    if (child + 1 < mCount && mItems[child + 1].CompareTo(mItems[child]) < 0)
                    {
                        child++;
                    }
                    if (last.CompareTo(mItems[child]) <= 0)
                    {
                        break;
                    }
                    mItems[i] = mItems[child];
                    i = child;
                }
                mItems[i] = last;
            }
            return true;
        }
    }
}
