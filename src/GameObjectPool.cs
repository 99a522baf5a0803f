/*
 * Keeps unused GameObjects under string keys so they can be reused, and hands them to a releaser
 * delegate when the cache is trimmed. Each key owns a CachedObjectInfo, recycled through a static
 * ObjectPool, that stores objects by hash code, oldest first. AddCache stores an object, first
 * cutting every key by a third once the total reaches the limit; TryHitCache takes one back,
 * optionally matching an effect's direction count. Update checks at a quality-set interval, trims
 * keys idle longer than the worn time, drops emptied keys and spreads the work across calls using
 * CommonConst.MaxGameObjectReleaseOneFrame.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GameObjectPool
{
    public delegate void ReleaseCacheHandle(GameObject go);
    /// <summary>
    /// Called with each object the pool drops; set from the constructor and passed on to every
    /// CachedObjectInfo.
    /// </summary>
    ReleaseCacheHandle releaseHandle;

    /// <summary>
    /// Limit on free objects summed over all keys; reaching it makes AddCache trim every key first.
    /// </summary>
    int mCacheBlockMaxCount;
    float mLastUpdateTime;
    /// <summary>
    /// Set when Update stops at the per-call release cap, so the next Update runs without waiting
    /// for the interval.
    /// </summary>
    bool mImmediateCheck;

    /// <summary>
    /// Holds the same keys as pool in insertion order; Update walks this list to find idle keys.
    /// </summary>
    List<string> poolKeyArray;

    Dictionary<string, CachedObjectInfo> pool;

    /// <summary>
    /// Per-key release count set by CalShrinkSpeed; when non-zero, Update uses it instead of the
    /// free-count rule.
    /// </summary>
    public Dictionary<string, int> shrinkSpeed;

    /// <summary>
    /// Rebuilt on each checking Update: every idle key mapped to how long it has been unused.
    /// </summary>
    public Dictionary<string, float> shrinkList;
    /// <summary>
    /// Free objects of one key, stored by hash code, with mKeyArray keeping them oldest first.
    /// Instances are recycled through a static ObjectPool shared by all pools.
    /// </summary>
    public class CachedObjectInfo : IPooledObjSupporter
    {
        static bool mInitPool = false;
        static ObjectPool<CachedObjectInfo> mPool = new ObjectPool<CachedObjectInfo>();
        public string Key;
        private Dictionary<int, GameObject> mHashTableObjects = new Dictionary<int, GameObject>(10);
        private List<int> mKeyArray = new List<int>(10);
        private List<int> mTempArray = new List<int>(10);
        private float mLastUseTime;
        private ReleaseCacheHandle mReleaser;

        static public CachedObjectInfo Create()
        {
            InitPool();
            return mPool.RentObject() as CachedObjectInfo;
        }

        static private void InPool(CachedObjectInfo obj)
        {
            if (obj == null)
                return;

            InitPool();
            mPool.GiveBackObject(obj.GetHashCode());
        }

        static private void InitPool()
        {
			if(mInitPool)
                return;

			mInitPool = true;
            mPool.Initialize(typeof(CachedObjectInfo), null, 10, 30);
        }

        public void Reset()
        {
            // Empties the instance for reuse; mLastUseTime is left for InitCache to set.
            Key = string.Empty;
            mHashTableObjects.Clear();
            mKeyArray.Clear();
            mTempArray.Clear();
            mReleaser = null;
        }

        public void Release()
        {
            // All held objects go to the releaser, then this instance returns to the shared pool
            // and must not be used afterwards.
            DestroyAllCache();
            InPool(this);
        }

        public bool InitCache(string key, ReleaseCacheHandle releaser)
        {
            // An empty key leaves the cache unusable with last use -1; AddCacheInfo never passes
            // one.
            if (string.IsNullOrEmpty(key))
            {
                mLastUseTime = -1;
                return false;
            }

            Key = key;
            mReleaser = releaser;
            mLastUseTime = Time.realtimeSinceStartup;
            return true;
        }

        public void AddToCache(GameObject value)
        {
            int key = value.GetHashCode();
            // The same object is never stored twice; new ones go to the end of mKeyArray, so the
            // list stays oldest first.
            if (mHashTableObjects.ContainsKey(key))
                return;

            mKeyArray.Add(key);
            mHashTableObjects.Add(key, value);
        }

        private bool CheckEffectHasRightRepeatTimes(GameObject gameObject, ref int repeatTimes)
        {
            if (gameObject == null)
                return false;

            // Only the first EffectNWayMotion found in the hierarchy is compared; an object
            // without one never matches.
            EffectNWayMotion[] nwayEffects = gameObject.GetComponentsInChildren<EffectNWayMotion>();
            if (nwayEffects != null && nwayEffects.Length > 0)
            {
                EffectNWayMotion nwayEffect = nwayEffects[0];
                return nwayEffect.DirectionWay == repeatTimes;
            }

            return false;
        }

        public GameObject TryHitCache(int repeatTimes = 0)
        {
            GameObject go = null;
            int totalFreeCountObjects = mKeyArray.Count;
            // Scans oldest first; with repeatTimes 0 or less the oldest object is taken. Removal
            // happens just before break, so the loop never continues over a changed list.
            for (int index = 0 ; index < totalFreeCountObjects ; ++index)
            {
                int key = mKeyArray[index];
                go = mHashTableObjects[key];
                if (repeatTimes <= 0 || CheckEffectHasRightRepeatTimes(go, ref repeatTimes))
                {
                    mKeyArray.RemoveAt(index);
                    mHashTableObjects.Remove(key);
                    break;
                }
                // Cleared so an unmatched object is not returned when the scan ends without a
                // match.
                go = null;                                                 
            }

            return go;
        }

        public bool ContainsObj(int hashCode)
        {
            return mHashTableObjects.ContainsKey(hashCode);
        }

        public void UpdateLastUseTime(float weight)
        {
            mLastUseTime = weight;
        }

        public float GetLastUseTime()
        {
            return mLastUseTime;
        }

        public int GetFreeCacheCount()
        {
            return mKeyArray.Count;
        }

        public int GetShrinkSpeedByFreeCount()
        {
            int totalFreeCount = mKeyArray.Count;
            // Example: 11 free gives (11-3)/2 = 4; 4 free gives 0 and 0 free gives -1 under
            // integer division, both raised to 1; the result is capped at
            // CommonConst.MaxGameObjectReleaseOneFrame.
            int halfFreeCount = (totalFreeCount - 3) / 2; //always cache 3 particles,destroy the half of the rest every time
            
            if (halfFreeCount < 1)
                halfFreeCount = 1;
            else if (halfFreeCount > CommonConst.MaxGameObjectReleaseOneFrame)
                halfFreeCount = CommonConst.MaxGameObjectReleaseOneFrame;
            return halfFreeCount;
        }

        public int Shrink(int shrinkCount)
        {
            if (shrinkCount <= 0)
                return 0;

            int shrinkedCount = 0;
            // Releases from the front, the oldest objects; keys are gathered and removed after the
            // loop so indices stay valid while it runs. Example: 5 free with shrinkCount 3
            // releases the first three and leaves two.
            mTempArray.Clear();
            int totalFreeObjects = mKeyArray.Count;
            for (; shrinkedCount < totalFreeObjects && shrinkedCount < shrinkCount; ++shrinkedCount)
            {
                int key = mKeyArray[shrinkedCount];
                GameObject go = mHashTableObjects[key];
                if (mReleaser != null)
                    mReleaser(go);
                mTempArray.Add(key);
            }

            for (int index = 0; index < mTempArray.Count; ++index)
            {
                int key = mTempArray[index];                
                mKeyArray.Remove(key);
                mHashTableObjects.Remove(key);
            }

            // The number actually released, lower than shrinkCount when fewer were free.
            return shrinkedCount;
        }

        void DestroyAllCache()
        {
            int totalFreeObjects = mKeyArray.Count;
            for (int index = 0; index < totalFreeObjects; ++index)
            {
                int key = mKeyArray[index];
                GameObject go = mHashTableObjects[key];
                if (mReleaser != null)
                    mReleaser(go);
            }

            mKeyArray.Clear();
            mHashTableObjects.Clear();
        }
    }

    public GameObjectPool(ReleaseCacheHandle releaser, int maxCacheCount = 64)
    {
        mCacheBlockMaxCount = maxCacheCount;
        // releaseHandle starts null, so this acts as assigning releaser.
        releaseHandle += releaser;
        mLastUpdateTime = Time.realtimeSinceStartup;
        mImmediateCheck = false;

        pool = new Dictionary<string, CachedObjectInfo>(20);
        poolKeyArray = new List<string>(20);

        shrinkSpeed = new Dictionary<string, int>(10);
        shrinkList = new Dictionary<string, float>(10);
    }

    CachedObjectInfo GetCacheInfo(string key)
    {
        CachedObjectInfo info = null;
        pool.TryGetValue(key, out info);
        return info;
    }

    public bool IsContainCacheInfo(string key)
    {
        return pool.ContainsKey(key);
    }

    CachedObjectInfo AddCacheInfo(string key)
    {
        if (string.IsNullOrEmpty(key))
            return null;

        CachedObjectInfo info = null;
        pool.TryGetValue(key, out info);
        if (info != null)
            return info;

        info = CachedObjectInfo.Create();        
        info.InitCache(key, releaseHandle);
        // pool and poolKeyArray are added to and removed from together.
        pool.Add(key, info);
        poolKeyArray.Add(key);


        return info;


    }

    void TryFixPool(int totoalcacheCount)
    {       
        var enumerator = pool.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var pair = enumerator.Current;
            var info = pair.Value;
            int poolinfoCache = info.GetFreeCacheCount();            
            // Each key loses a third of its free objects by integer division, so a key with 10
            // free drops 3 and a key with fewer than 3 drops none.
            info.Shrink(poolinfoCache/3);            
        }
        enumerator.Dispose();   
    }

    public bool AddCache(string key, GameObject value)
    {
        if (string.IsNullOrEmpty(key) || value == null)
            return false;

        CachedObjectInfo info = GetCacheInfo(key);
        if (info == null)
        {
            info = AddCacheInfo(key);
            if (info == null)
                return false;
        }
        // Rejects an object already cached under this key.
        if (info.ContainsObj(value.GetHashCode()))
            return false;

        // Trimming happens before the add, and the object is added whatever the trim freed.
        int freeCacheCount = GetAllCacheCount();
        if (freeCacheCount >= mCacheBlockMaxCount)
        {
            TryFixPool(freeCacheCount);
        }
        info.AddToCache(value);
        return true;
    }

    public GameObject TryHitCache(string key, int repeatTimes = 0)
    {
        if (string.IsNullOrEmpty(key))
            return null;

        CachedObjectInfo info = GetCacheInfo(key);
        if (info == null)
            return null;

        GameObject go = info.TryHitCache(repeatTimes);
        // Last use is refreshed only on a hit, so misses do not keep a key from aging out in
        // Update.
        if (go != null) 
            info.UpdateLastUseTime(Time.realtimeSinceStartup);
        return go;
    }

    /// <summary>
    /// Sums every key on each call, so the cost of AddCache grows with the number of keys.
    /// </summary>
    public int GetAllCacheCount()
    {
        int freeCacheCount = 0;
        var enumerator = pool.GetEnumerator();
        while (enumerator.MoveNext())
        {
            freeCacheCount += enumerator.Current.Value.GetFreeCacheCount();
        }
        enumerator.Dispose();
        return freeCacheCount;
    }

    public int GetCacheCountByKey(string key)
    {
        CachedObjectInfo info = GetCacheInfo(key);
        if (info != null)
            return info.GetFreeCacheCount();
        return 0;
    }

    public void ClearCacheByKey(string key)
    {
        CachedObjectInfo info = GetCacheInfo(key);
        if (info != null)
        {
            // Removed from both collections before Release returns info to the shared pool.
            pool.Remove(key);
            poolKeyArray.Remove(key);
            info.Release();
        }
    }

    public void ClearAllCache()
    {
        var enumerator = pool.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var pair = enumerator.Current;
            var info = pair.Value;
            info.Release();
        }
        enumerator.Dispose();
        pool.Clear();
        poolKeyArray.Clear();

    }

    public void  CalShrinkSpeed(string key, int objectCount)
    {
        if (objectCount == 0)
            return;

        CachedObjectInfo info;
        if (pool.TryGetValue(key, out info) && info != null)
        {            
            // Example: 20 free and objectCount 4 give 5 per check; results are clamped to 1
            // through MaxGameObjectReleaseOneFrame. The value stays until overwritten.
            int tempShrinkSpeed = info.GetFreeCacheCount() / objectCount;
            if (tempShrinkSpeed < 1)
                tempShrinkSpeed = 1;
            else if (tempShrinkSpeed > CommonConst.MaxGameObjectReleaseOneFrame)
                tempShrinkSpeed = CommonConst.MaxGameObjectReleaseOneFrame;
            shrinkSpeed[key] = tempShrinkSpeed;
        }
    }

    public void Update()
    {
        float detectFreq = HardWareQuality.GetQualityInfo().mUpdateFrequency;
        float wornTime = HardWareQuality.GetQualityInfo().mWornTime;

        float curTime = Time.realtimeSinceStartup;
        // Checks run at most once per detectFreq seconds unless the previous check stopped at the
        // cap.
        if (!mImmediateCheck && (curTime - mLastUpdateTime) < detectFreq)
            return;

        mImmediateCheck = false;
        shrinkList.Clear();
        mLastUpdateTime = curTime;

        for (int i = 0; i < (poolKeyArray.Count); i++)
        {
            string key = poolKeyArray[i];
            // A key never hit counts from InitCache. Example: wornTime 30 and a key last used 45
            // seconds ago puts 45 into shrinkList.
            float intervalTime = mLastUpdateTime - pool[key].GetLastUseTime();
            if (intervalTime >= wornTime)
            {
                shrinkList[key] = intervalTime;
            }
        }

        int totalShrinkGameObjects = 0;
        var enumerator = shrinkList.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var pair = enumerator.Current;
            var key = pair.Key;
            var info = pool[key];

            int tempShrinkSpeed = 0;
            int shrinkCount;
            // A speed from CalShrinkSpeed wins when set; otherwise the free-count rule applies.
            if (shrinkSpeed.TryGetValue(key, out tempShrinkSpeed) && tempShrinkSpeed != 0)
                shrinkCount = tempShrinkSpeed;
            else
                shrinkCount = info.GetShrinkSpeedByFreeCount();
            info.Shrink(shrinkCount);

            int freeCacheCount = info.GetFreeCacheCount();
            // Emptied keys are dropped and their info recycled; removing from pool here is allowed
            // because the loop enumerates shrinkList, not pool.
            if (freeCacheCount <= 0)
            { 
                pool.Remove(key);
                poolKeyArray.Remove(key);
                info.Release();
            }

            // The requested count, not the number released, counts toward the cap; reaching it
            // ends this check and sets mImmediateCheck so the next Update continues.
            totalShrinkGameObjects += shrinkCount;
            if (totalShrinkGameObjects >= CommonConst.MaxGameObjectReleaseOneFrame)
            {
                mImmediateCheck = true;
                break;
            }
        }
        enumerator.Dispose();
    }

    public List<string> GetPoolKeyList()
    {
        // Returns the live list, not a copy, so changing it changes what Update walks.
        return poolKeyArray;
    }
}
