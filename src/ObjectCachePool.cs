/*
 * Pools free GameObjects under string keys so they can be reused. Each key maps to a
 * CachedObjectInfo that holds its objects in insertion order. AddCache stores an object, and
 * TryHitCache takes the oldest one and stamps the entry with the current time. Update, throttled
 * by the quality settings, shrinks entries left idle past the worn time and drops emptied keys.
 * AddCache also trims every entry when the total reaches the limit, and each discarded object goes
 * through the constructor's release delegate.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectCachePool
{
    public delegate void ReleaseCacheHandle(GameObject go);

    //销毁容量调整 （主要针对ArtConfig 有删除项情况）
    public Dictionary<string, int> shrinkSpeed;
    public Dictionary<string, float> shrinkList;


    ReleaseCacheHandle releaseHandle;
    /// <summary>
    /// This limits the total free objects across all keys. When an AddCache finds the limit
    /// reached, it calls TryFixPool.
    /// </summary>
    int mCacheBlockMaxCount;
    float mLastUpdateTime;

    /// <summary>
    /// Mirrors pool's keys so Update can walk them by index. Keys must be added to and removed from
    /// both collections together.
    /// </summary>
    List<string> poolKeyArray; //用于Update()逻辑中避免GC
    Dictionary<string, CachedObjectInfo> pool; 


    public ObjectCachePool(ReleaseCacheHandle releaser, int maxCacheCount = 64)
    {
        mCacheBlockMaxCount = maxCacheCount;
        releaseHandle += releaser;

        mLastUpdateTime = Time.realtimeSinceStartup;

        pool = new Dictionary<string, CachedObjectInfo>(20);
        poolKeyArray = new List<string>(20);

        shrinkSpeed = new Dictionary<string, int>(10);
        shrinkList = new Dictionary<string, float>(10);
    }

    #region 缓存操作
    CachedObjectInfo GetCacheInfo(string key)
    {
        CachedObjectInfo value;
        pool.TryGetValue(key, out value);
        return value;
    }

    public bool IsContainCacheInfo(string key)
    {
        return pool.ContainsKey(key);
    }

    /// <summary>
    /// Returns the existing entry for a key, or creates one and registers it in both pool and
    /// poolKeyArray. Empty keys yield null.
    /// </summary>
    CachedObjectInfo AddCacheInfo(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return null;
        }

        CachedObjectInfo value;
        if (pool.TryGetValue(key, out value) && value != null)
        {
            return value;
        }

        value = new CachedObjectInfo();
        value.InitCache(key, releaseHandle);
      
        pool.Add(key, value);
        poolKeyArray.Add(key);

        return value;
    }
    /// <summary>
    /// Shrinks each entry by a third of its own free count, rounded down. An entry with 7 free
    /// objects loses 2, and entries with 2 or fewer lose none.
    /// </summary>
    void TryFixPool(int totoalcacheCount)
    {
        using (var enumerator = pool.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                var cacheInfo = enumerator.Current.Value;
                int currentCacheCount = cacheInfo.GetFreeCacheCount();
              
                cacheInfo.Shrink(currentCacheCount/3);               
            }
        }
    }

    public bool AddCache(string key, GameObject value)
    {
        if (string.IsNullOrEmpty(key) || value == null)
        {
            return false;
        }

        CachedObjectInfo cacheInfo = GetCacheInfo(key);
        if (cacheInfo == null)
        {
            cacheInfo = AddCacheInfo(key);
            if (cacheInfo == null)
            {
                return false;
            }
        }

        // An object already held under this key is rejected, so an entry never stores it twice.
        if (cacheInfo.ContainsObj(value.GetHashCode()))
        {
            return false;
        }

        // The trim runs before the add, and the add goes ahead whatever the trim frees.
        int cacheCount = GetAllCacheCount();
        if (cacheCount >= mCacheBlockMaxCount)
        {
            TryFixPool(cacheCount);
        }

        cacheInfo.AddToCache(value);

        return true;
    }
   
    public GameObject TryHitCache(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return null;
        }

        CachedObjectInfo cacheInfo = GetCacheInfo(key);
        if (cacheInfo == null)
        {
            return null;
        }

        // Only a hit refreshes the entry's timestamp, so on a miss its idle time keeps growing.
        GameObject gameObject = cacheInfo.TryHitCache();
        if (gameObject != null)
        {
            cacheInfo.UpdateWeight(Time.realtimeSinceStartup);
        }
        return gameObject;
    }


    public int GetAllCacheCount()
    {
        int cacheCount = 0;
        using (var enumerator = pool.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                cacheCount += enumerator.Current.Value.GetFreeCacheCount();
            }
        }
        return cacheCount;
    }

    public void ClearAllCache()
    {
        using (var enumerator = pool.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                var cacheInfo = enumerator.Current.Value;
                cacheInfo.DestroyAllCache();
            }
        }

        pool.Clear();
        poolKeyArray.Clear();
    }
    #endregion
    #region 调整销毁容量
    /// <summary>
    /// Sets how many objects Update releases per pass for a key: the free count divided by
    /// objectCount using integer division, with a minimum of 1. For example, 10 free and 3 objects
    /// give 3, while 2 free and 5 objects give 0, which is raised to 1. A zero objectCount returns
    /// early, and unknown keys are ignored.
    /// </summary>
    public void CalShrinkSpeed(string key, int objectCount)
    {
        if (objectCount == 0) return;

        CachedObjectInfo itemInfo;
        if (pool.TryGetValue(key, out itemInfo) && itemInfo != null)
        {
            float speed = itemInfo.GetFreeCacheCount() / objectCount;

            if (speed < 1f)
            {
                speed = 1f;
            }

            shrinkSpeed[key] = (int)speed;
        }            
    }
    #endregion

    #region Update
    public void Update()
    {
        // 参数
        float updateFrequency = HardWareQuality.GetQualityInfo().mUpdateFrequency;
        float maxWornTime = HardWareQuality.GetQualityInfo().mWornTime;

        float currentTime = Time.realtimeSinceStartup;               
      
        // A pass runs at most once per updateFrequency seconds of real time, and mLastUpdateTime
        // moves only when a pass runs.
        if (currentTime - mLastUpdateTime < updateFrequency)
        {
            return;
        }

        shrinkList.Clear();
        mLastUpdateTime = currentTime;

        for (int i = 0; i < poolKeyArray.Count; i++)
        {
            string key = poolKeyArray[i];
            // Weight is the time of the last hit, or 0 for an entry that was never hit.
            float idleTime = mLastUpdateTime - pool[key].GetWeight();
          
            if (idleTime >= maxWornTime)
            {
                shrinkList[key] = idleTime;                   
            }
        }

        using (var enumerator = shrinkList.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                var key = enumerator.Current.Key;
                var weight = enumerator.Current.Value;

                // Removing from pool inside this loop is allowed because the loop enumerates
                // shrinkList, not pool.
                CachedObjectInfo itemInfo = pool[key];
                
                int releaseCount = 0;

                int speedTemp = 0;

                // A nonzero speed set by CalShrinkSpeed takes precedence. Otherwise the count
                // grows with idle time: 95 idle seconds with a worn time of 30 releases 3 objects.
                if (shrinkSpeed.TryGetValue(key, out speedTemp)  && speedTemp != 0)
                {
                    releaseCount = speedTemp;
                }
                else
                {
                    releaseCount = (int)(weight / maxWornTime);
                }
                // 销毁
                itemInfo.Shrink(releaseCount);

                // 检查删除
                int itemObjectCount = itemInfo.GetFreeCacheCount();
                // An emptied entry leaves both collections, and a later AddCache creates it again.
                if (itemObjectCount <= 0)
                {
                    pool.Remove(key);
                    poolKeyArray.Remove(key);
                }
            }
        }                     
    }
    #endregion

    #region CachedObjectInfo
    /// <summary>
    /// Holds the free objects for one key in a dictionary keyed by GetHashCode. mKeyArray keeps
    /// insertion order, so index 0 is the oldest and is handed out or released first.
    /// </summary>
    public class CachedObjectInfo
    {
        public string Key;
        float Weight;

        ReleaseCacheHandle mReleaser;

        Dictionary<int, GameObject> mHashTableObjects = new Dictionary<int, GameObject>(10);
        List<int> mKeyArray = new List<int>(10); //用于复制因为字典对象不能在枚举的同时更改
        List<int> mTempArray = new List<int>(10);//保存临时key
        public CachedObjectInfo() { }

        public bool InitCache(string key, ReleaseCacheHandle releaser)
        {
            if (string.IsNullOrEmpty(key))
            {
                Weight = -1;
                return false;
            }     
            Key = key;
            mReleaser = releaser;
            Weight = 0f;
            return true;
        }

        public void AddToCache(GameObject value)
        {
            int hashCode = value.GetHashCode();
            if (mHashTableObjects.ContainsKey(hashCode))
            {
                return;
            }
                
            mKeyArray.Add(hashCode);
            mHashTableObjects.Add(hashCode, value);
        }

        public GameObject TryHitCache()
        {
            GameObject go = null;
            if (mKeyArray.Count > 0)
            {
                int hashCode = mKeyArray[0];
                go = mHashTableObjects[hashCode];

                mKeyArray.RemoveAt(0);
                mHashTableObjects.Remove(hashCode);
            }
            return go;
        }

        public bool ContainsObj(int hashCode)
        {
            return mHashTableObjects.ContainsKey(hashCode);
        }            

        public void UpdateWeight(float weight)
        {
            Weight = weight;
        }

        public float GetWeight()
        {
            return Weight;
        }

        public int GetFreeCacheCount()
        {
            return mKeyArray.Count;
        }

        /// <summary>
        /// Releases up to shrinkCount of the oldest objects and returns how many it released. A
        /// count of zero or less returns 0 before the unload call. Hash codes are collected first
        /// and removed after the loop, because removing them inside it would shift the indices
        /// being read.
        /// </summary>
        public int Shrink(int shrinkCount)
        {
            if (shrinkCount <= 0)
            {
                return 0;
            } 
            int actShrinkCount = 0;
            mTempArray.Clear(); //hashcode缓存
            for (int list_count = mKeyArray.Count; actShrinkCount < list_count && actShrinkCount < shrinkCount; actShrinkCount++)
            {
                int hashCode = mKeyArray[actShrinkCount];
                GameObject go = mHashTableObjects[hashCode];
                if (mReleaser != null)
                {
                    mReleaser(go);
                }
                    
                mTempArray.Add(hashCode);
            }

            for (int i = 0; i < mTempArray.Count; i++)
            {
                int hashCode = mTempArray[i];
                mKeyArray.Remove(hashCode);
                mHashTableObjects.Remove(hashCode);
            }

            // This runs on every Shrink with a positive count, even when the entry was empty.
            xClientProxy.UnloadUnusedAssets(1);
           
            return actShrinkCount;
        }

        /// <summary>
        /// Releases every free object and empties the entry. ClearAllCache calls this for each key
        /// before clearing the pool.
        /// </summary>
        public void DestroyAllCache()
        {
            for (int i = 0; i < mKeyArray.Count; i++)
            {
                int hashCode = mKeyArray[i];
                GameObject go = mHashTableObjects[hashCode];
                if (mReleaser != null)
                {
                    mReleaser(go);
                }
            }
            mKeyArray.Clear();
            mHashTableObjects.Clear();
           
            xClientProxy.UnloadUnusedAssets(10);
        }
    }
    #endregion
}
