/*
 * Keeps per-key records of a template character object, its load status and the entity requests
 * waiting on it, and clones the template on demand. SpawnDataManager polls every record each
 * update; a record whose UpdateSpawn returns true has finished and is removed from the map after
 * enumeration.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpawnData
{
    /// <summary>
    /// Status changes only through SetSpawnStatus and UpdateSpawn.
    /// </summary>
    public enum SpawnStatus
    {
        EMPTY = 0,
        LOADING,
        READY,
        Created,
    }
    /// <summary>
    /// Template that Spawn clones; Destroy and UpdateSpawn destroy it.
    /// </summary>
    public GameObject mCharacterAssetSO;
    public List<EntitySpawnData> mEntitySpawnDataList;

    private SpawnStatus mStatus;

    public SpawnData()
    {
        mEntitySpawnDataList = new List<EntitySpawnData>();
        mStatus = SpawnStatus.EMPTY;
    }

    /// <summary>
    /// The status is left as is, so a READY or Created record then reports IsInvalidStatus.
    /// </summary>
    public void Destroy()
    {
        mEntitySpawnDataList.Clear();
        if (mCharacterAssetSO != null)
        {
            Object.Destroy(mCharacterAssetSO);
            mCharacterAssetSO = null;
        }
    }

    public int GetCount()
    {
        return mEntitySpawnDataList.Count;
    }

    public SpawnStatus GetSpawnStatus()
    {
        return mStatus;
    }

    public bool IsEmpty()
    {
        return (mStatus == SpawnStatus.EMPTY);
    }
    public bool IsLoading()
    {
        return (mStatus == SpawnStatus.LOADING);
    }
    public bool IsReady()
    {
        return (mStatus == SpawnStatus.READY);
    }
    public bool IsCreated()
    {
        return mStatus == SpawnStatus.Created;
    }

    public bool IsReadyOrCreated()
    {
        return mStatus == SpawnStatus.READY || mStatus == SpawnStatus.Created;
    }

    public bool IsInvalidStatus()
    {
        // Uses Unity's null comparison, which is also true once the template has been destroyed,
        // so this catches a ready record whose object is gone.
        return (mStatus == SpawnStatus.READY || mStatus == SpawnStatus.Created) && mCharacterAssetSO == null;
    }

    public bool UpdateSpawn()
    {
        // Returns true when the record is finished; false while not ready or when another entity's
        // creation was just started.
        if (IsReadyOrCreated())
        {
            int count = mEntitySpawnDataList.Count;
            for (int i = 0; i < count; ++i)
            {
                EntitySpawnData et = mEntitySpawnDataList[i];
                ModelData md = ModelDataManager.GetInstance().GetModelData(et.mId);
                // Entities with a live spawn get their load-complete event; later entries without
                // one are skipped.
                if (md != null && md.mObjectSpawn != null)
                {
                    md.mObjectSpawn.CallLoadCompleteEvent();
                }
                else if (i == 0 && !IsCreated())
                {
                    //如果是第一个spawn对象没创建，释放创建资料并为此对象创建
                    ModelData reqMd = null;
                    Object.Destroy(mCharacterAssetSO);
                    mCharacterAssetSO = null;
                    // Example: list A,B,C with A's spawn missing and B's present: the template is
                    // destroyed, status becomes LOADING, B creates with its config, A is removed
                    // leaving B,C, and false keeps the record. If no later entry has a spawn, the
                    // status becomes EMPTY and the list is cleared.
                    int j = 1;
                    for (; j < count; ++j)
                    {
                        EntitySpawnData etTemp = mEntitySpawnDataList[j];
                        reqMd = ModelDataManager.GetInstance().GetModelData(etTemp.mId);
                        if (reqMd != null && reqMd.mObjectSpawn != null)
                        {
                            break;
                        }
                    }

                    if (j < count)
                    {
                        mStatus = SpawnStatus.LOADING;
                        reqMd.CreateWithConfig();
                        //把删除了的对象移除
                        mEntitySpawnDataList.RemoveRange(0, j);
                        return false;
                    }
                    else
                    {
                        //已经无需创建
                        mStatus = SpawnStatus.EMPTY;
                    }
                    break;
                }
            }
            mEntitySpawnDataList.Clear();
            return true;
        }

        return false;
    }

    public void SetSpawnStatus(SpawnStatus spnst)
    {
        mStatus = spnst;
    }

    public void AddRequestEntityUID(EntitySpawnData entitySpawnData)
    {
        mEntitySpawnDataList.Add(entitySpawnData);
    }

    public void RemoveRequestEntityUID(EntitySpawnData entitySpawnData)
    {
        mEntitySpawnDataList.Remove(entitySpawnData);
    }

    public void ClearRequestEntityUID()
    {
        mEntitySpawnDataList.Clear();
    }

    public GameObject Spawn()
    {
        if (mCharacterAssetSO == null)
        {
            QLog.LogWarning("Warning: Npc Spawn from null gameobject!!!");
            // Always returns an object: a fresh empty one when the template is missing.
            return new GameObject();
        }

        return (GameObject)Object.Instantiate(mCharacterAssetSO);
    }
}

public class SpawnDataManager : Singleton<SpawnDataManager>
{
    public Dictionary<string, SpawnData> mSpawnDataMap;
    public List<string> mDelKey;

    public SpawnDataManager()
    {
        mSpawnDataMap = new Dictionary<string, SpawnData>();
        mDelKey = new List<string>();
    }

    public void OnUpdate()
    {
        if (mSpawnDataMap.Count > 0)
        {
            // Keys are gathered first and removed after the loop because a Dictionary cannot be
            // changed while it is enumerated.
            Dictionary<string, SpawnData>.Enumerator itr = mSpawnDataMap.GetEnumerator();
            while (itr.MoveNext())
            {
                if (itr.Current.Value.UpdateSpawn())
                {
                    mDelKey.Add(itr.Current.Key);
                }
            }
            itr.Dispose();

            int count = mDelKey.Count;
            for (int i = 0; i < count; ++i)
            {
                mSpawnDataMap.Remove(mDelKey[i]);
            }
            mDelKey.Clear();
        }
    }

    public void AddSpawnData(string key, SpawnData spawnData)
    {
        if (!mSpawnDataMap.ContainsKey(key))
        {
            // The first record for a key wins; later ones are ignored.
            mSpawnDataMap.Add(key, spawnData);
        }
    }

    public void Clear()
    {
        mSpawnDataMap.Clear();
    }
}
