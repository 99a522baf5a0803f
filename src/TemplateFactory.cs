/*
 * Caches one template GameObject per key and clones it for entities that need the model. Entity
 * IDs that use the template and IDs still waiting for it are kept in separate lists. Update
 * flushes the waiting list once the status is READY or Created: it either fires each entity's
 * load-complete event or restarts the load through another waiting entity. Resource keys gathered
 * while loading are released on Destroy. The reference list and the last-use time decide when the
 * factory may be evicted, and the loaded-asset flag gates TrySetFactoryReady.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class TemplateFactory
{
    public enum FactoryStatus
    {
        EMPTY,
        LOADING,
        READY,
        Created//有实例
    }

    private GameObject mGameObject;
    private List<int> mRefEntityIdList;
    private List<int> mWaitingEntityIdList;
    protected List<ModelResourceManager.ResKey> mDependResKeyList;
    private FactoryStatus mStatus;
    private float mLastUseTime; // 用于摧毁cache
    private string mTemplateKey;
    private bool mFinishedLoadAsset; //資源端Asset是否已經掛回來，直接寫在這邊。讀到大家只要去問這個flag成立與否
    private int mTotalThreadTextureCount;
    private int mCompleteThreadTextureCount;
    private Dictionary<string, int> mCompleteSyncTextureName;
    private Dictionary<string, int> mAllAsyncTextureName; // 紀錄此傀儡元件相關所有 async 貼圖名稱

    public TemplateFactory(string key)
    {
        mRefEntityIdList = new List<int>();
        mWaitingEntityIdList = new List<int>();
        mDependResKeyList = new List<ModelResourceManager.ResKey>();
        mCompleteSyncTextureName = new Dictionary<string, int>(3);
        mAllAsyncTextureName = new Dictionary<string, int>(3);
        mStatus = FactoryStatus.EMPTY;
        mTemplateKey = key;
        mLastUseTime = Time.realtimeSinceStartup;
        mFinishedLoadAsset = false;
        mTotalThreadTextureCount = 0;
        mCompleteThreadTextureCount = 0;
    }

    /// <summary>
    /// Destroying a GameObject does not free the mesh assets it references. A shared mesh whose
    /// name ends with MultiSkinObjectSpawn.NewMeshName is therefore destroyed explicitly first;
    /// other meshes are left alone.
    /// </summary>
    public void Destroy()
    {   
        if (mGameObject != null)
        {
            var modelSkinnedMeshRenderer = mGameObject.GetComponent<SkinnedMeshRenderer>();
            if (modelSkinnedMeshRenderer != null && modelSkinnedMeshRenderer.sharedMesh != null &&
                StringUtil.CustomEndsWith(modelSkinnedMeshRenderer.sharedMesh.name, MultiSkinObjectSpawn.NewMeshName))
            {
                GameObject.Destroy(modelSkinnedMeshRenderer.sharedMesh);
            }
            
            GameObject.Destroy(mGameObject);
            mGameObject = null;
        }

        ClearDependResKey();
    }

    public FactoryStatus GetFactoryStatus()
    {
        return mStatus;
    }
    
    // 工厂中缓存的资源
    public void AddDependResKey(ref ModelResourceManager.ResKey resKey)
    {
        mDependResKeyList.Add(resKey);
    }

    /// <summary>
    /// Each key returns one reference to ModelResourceManager. Clearing the list keeps a second
    /// Destroy from subtracting again.
    /// </summary>
    private void ClearDependResKey()
    {
        for (int i = 0; i < mDependResKeyList.Count; i++)
        {
            var resKey = mDependResKeyList[i];
            ModelResourceManager.GetInstance().SubResRefCount(ref resKey);
        }

        mDependResKeyList.Clear();
    }

    /// <summary>
    /// IDs are deduplicated, so GetRefCount counts distinct entities.
    /// </summary>
    public void AddRefCount(int id)
    {
        if (!mRefEntityIdList.Contains(id))
        {
            mRefEntityIdList.Add(id);
        }
    }

    /// <summary>
    /// Unknown IDs are ignored. The last-use time is stamped only when the final reference leaves,
    /// which starts the countdown used by CheckNeedDestroy.
    /// </summary>
    public void SubRefCount(int id)
    {
        if (mRefEntityIdList.Contains(id))
        {
            mRefEntityIdList.Remove(id);

            if (mRefEntityIdList.Count <= 0)
            {
                mLastUseTime = Time.realtimeSinceStartup;
            }
        }
    }

    public int GetRefCount()
    {
        return mRefEntityIdList.Count;
    }

    public bool IsEmpty()
    {
        return mStatus == FactoryStatus.EMPTY;
    }

    public bool IsLoading()
    {
        return mStatus == FactoryStatus.LOADING;
    }

    public bool IsReady()
    {
        return mStatus == FactoryStatus.READY;
    }

    public bool IsCreated()
    {
        return mStatus == FactoryStatus.Created;
    }

    public bool IsReadyOrCreated()
    {
        return mStatus == FactoryStatus.READY || mStatus == FactoryStatus.Created;
    }

    public bool IsInvalidStatus()
    {
        // Factory Status is ready, but game object is null, invalid!!!!
        return (mStatus == FactoryStatus.READY || mStatus == FactoryStatus.Created) && (mGameObject == null);
    }

    public bool Update()
    {
        return UpdateWaitingList();
    }

    /// <summary>
    /// Returns true when the waiting list was handled and cleared. Returns false when there was
    /// nothing to do yet or the load was restarted.
    /// </summary>
    private bool UpdateWaitingList()
    {
        var requestCount = mWaitingEntityIdList.Count;

        if (IsReadyOrCreated() && requestCount > 0)
        {
            for (var i = 0; i < requestCount; i++)
            {
                var modelData = ModelDataManager.GetInstance().GetModelData(mWaitingEntityIdList[i]);
                if (modelData != null && modelData.mObjectSpawn != null)
                {
                    modelData.mObjectSpawn.CallLoadCompleteEvent();
                }
                else
                {
                    // The first waiting entity is gone and no instance exists, so the template is
                    // discarded and the next live entity restarts the load. Example: for waiting
                    // [A gone, B gone, C live], C creates, A and B are removed, the list becomes
                    // [C], the status becomes LOADING and the method returns false. If no entity
                    // is live the status becomes EMPTY. Dead entries after the first are dropped
                    // by the Clear below.
                    if (i == 0 && !IsCreated())
                    {
                        ModelData recreateModelData = null;
                        
                        //如果这里创建的是请求队列中第一个，说明Loading流程还没开始，这里做为流程开始，需要释放资源由加载创建
                        UnityEngine.Object.Destroy(mGameObject);
                        mGameObject = null;
                        var j = 1;
                        for (; j < requestCount; j++)
                        {
                            recreateModelData = ModelDataManager.GetInstance().GetModelData(mWaitingEntityIdList[j]);
                            if (recreateModelData != null && recreateModelData.mObjectSpawn != null)
                            {
                                break;
                            }
                        }

                        if (j < requestCount)
                        {
                            mStatus = FactoryStatus.LOADING;
                            recreateModelData.CreateWithConfig();
                            mWaitingEntityIdList.RemoveRange(0, j);
                            return false;
                        }
                        else
                        {
                            mStatus = FactoryStatus.EMPTY;
                            break;
                        }
                    }
                }
            }

            mWaitingEntityIdList.Clear();

            return true;
        }

        return false;
    }

    /// <summary>
    /// Example: with maxCacheTime 60, last use at 100 and now 165, 65 ≥ 60 gives true, provided no
    /// entity still references the template.
    /// </summary>
    public bool CheckNeedDestroy(float maxCacheTime)
    {
        return GetRefCount() <= 0 && (Time.realtimeSinceStartup - mLastUseTime) >= maxCacheTime;
    }
    /// <summary>
    /// Moves the last-use time back by a constant, so unreferenced templates expire sooner after a
    /// scene change; referenced ones are unaffected.
    /// </summary>
    public void SubCacheTimeAfterChangeScene()
    {
        if(GetRefCount() <= 0)
        {
            mLastUseTime -= CommonConst.FactorySubTimeAfterChangeScene;
        }
    }

    public void SetFactoryStatus(FactoryStatus spnst)
    {
        mStatus = spnst;
    }

    /// <summary>
    /// Becomes READY only after SetFinishedLoadAsset(true); otherwise the status is left unchanged.
    /// </summary>
    public bool TrySetFactoryReady()
    {
        if (AllDependAssetAreReady())
        {
            SetFactoryStatus(FactoryStatus.READY);
            return true;
        }

        return false;
    }

    public void AddRequestEntityID(int id)
    {
        mWaitingEntityIdList.Add(id);
    }

    /// <summary>
    /// A missing template still yields an empty GameObject, with a warning, so callers always
    /// receive an object. The clone is activated whatever the template's active state.
    /// </summary>
    public GameObject Produce()
    {
        if (mGameObject == null)
        {
            QLog.LogWarning("Template game object is still null when try to produce game object from template!!!");
            return new GameObject();
        }

        GameObject objInst = GameObject.Instantiate(mGameObject) as GameObject;
        objInst.SetActive(true);
        return objInst;
    }

    /// <summary>
    /// Replacement is refused only when a template exists and is referenced. Otherwise the old
    /// template is destroyed, and the new one is renamed to the key and placed under the template
    /// root.
    /// </summary>
    public bool SetTemplateGameObject(GameObject go)
    {
        if (GetRefCount() > 0 && mGameObject != null)
        {
            QLog.LogWarning("Try to set an already exit template to an another!! templateKey = {0}", mTemplateKey);
            return false;
        }

        if (mGameObject != null)
        {
            GameObject.Destroy(mGameObject);
        }

        mGameObject = go;
        mGameObject.name = mTemplateKey;
        Singleton<ModelHierarchyManager>.GetInstance().AddToObjectTemplateRoot(mGameObject);
        return true;
    }

    public GameObject GetTemplateGameObject()
    {
        return mGameObject;
    }

    public string GetTemplateKey()
    {
        return mTemplateKey;
    }

    public float GetLastUseTime()
    {
        return mLastUseTime;
    }

    // 資源端掛回資源， 就紀錄一次 , 若下次 clone 角色 ，此傀儡元件已成功載入 ， 統一會將該傀儡元件已完成所有 asset 直接做載入動作。
    public void SetFinishedLoadAsset(bool flag)
    {
        mFinishedLoadAsset = flag;
    }
    public bool AllDependAssetAreReady()
    {
        return mFinishedLoadAsset;
    }
}
