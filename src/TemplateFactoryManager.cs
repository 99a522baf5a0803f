/*
 * Keeps one TemplateFactory per template name for the whole application, along with a pool of
 * model instances built from those templates. GetInstance lazily creates a singleton that survives
 * scene loads. OnUpdate ticks every factory and destroys those whose CheckNeedDestroy reports true
 * against the cache time, after clearing their pooled instances. It then merges in factories that
 * were created while the map was being enumerated. Callers create or look up factories by name,
 * produce objects from them, and return spare instances to the pool for reuse. No Unity Update
 * method is declared, so OnUpdate and PoolUpdate must be called from elsewhere.
 */
using System.Collections.Generic;
using UnityEngine;

//模板工厂管理器，
public class TemplateFactoryManager : MonoBehaviour
{
    private static TemplateFactoryManager _instance = null;


    private Dictionary<string, TemplateFactory> mTemplateFactoryMap;
    /// <summary>
    /// True only while OnUpdate enumerates the map. During that time CreateTemplateFactory puts new
    /// factories in mTmpTemplateFactoryList, because adding to a Dictionary inside its foreach
    /// throws InvalidOperationException.
    /// </summary>
    private bool mIsUpdating;
    private List<TemplateFactory> mTmpTemplateFactoryList;
    private GameObjectPool mModelInstacePool;
    private float mMaxCacheTime;
    /// <summary>
    /// Keys of expired factories, gathered during enumeration and removed afterwards. The list is
    /// reused across calls instead of being reallocated.
    /// </summary>
    private List<string> mDelKey;

    public static TemplateFactoryManager GetInstance()
    {
        if (_instance == null)
        {
            GameObject templateFactoryManagerGo = new GameObject("TemplateFactoryManager");
            DontDestroyOnLoad(templateFactoryManagerGo);
            // The fields are set up in Init rather than in Awake, so Init has to be called right
            // after AddComponent or every later call would hit null collections.
            _instance = templateFactoryManagerGo.AddComponent(typeof(TemplateFactoryManager)) as TemplateFactoryManager;
            _instance.Init();
        }
        return _instance;
    }

    public void Init()
    {
        mTemplateFactoryMap = new Dictionary<string, TemplateFactory>();
        // ReleaseModelInstance is handed to the pool so that the instances it evicts are
        // destroyed.
        mModelInstacePool = new GameObjectPool(ReleaseModelInstance, 60);
        mDelKey = new List<string>();
        mMaxCacheTime = CommonConst.TemplateFactoryCacheTime;
        mTmpTemplateFactoryList = new List<TemplateFactory>();
        mIsUpdating = false;
    }

    public void OnUpdate()
    {
        if (mTemplateFactoryMap.Count > 0)
        {
            mIsUpdating = true;
            mDelKey.Clear();
            foreach (KeyValuePair<string, TemplateFactory> kv in mTemplateFactoryMap)
            {
                TemplateFactory templateFactory = kv.Value;
                templateFactory.Update();
                bool shouldDestroy = templateFactory.CheckNeedDestroy(mMaxCacheTime);
                if (shouldDestroy)
                {
                    mDelKey.Add(kv.Key);
                }
            }
            mIsUpdating = false;
        }
        // Removal happens after the foreach for the same reason new factories are deferred. Each
        // factory's pooled instances are cleared before the factory itself is destroyed.
        if (mDelKey.Count > 0)
        {
            for (int i = 0; i < mDelKey.Count; i++)
            {
                string key = mDelKey[i];
                TemplateFactory factory = mTemplateFactoryMap[key];
                mTemplateFactoryMap.Remove(mDelKey[i]);
                ClearInstancePoolByKey(factory.GetTemplateKey());
                factory.Destroy();
            }
            mDelKey.Clear();
        }
        // If the map already holds a pending factory's key, the pending factory is skipped and the
        // one in the map is kept.
        if (mTmpTemplateFactoryList.Count > 0)
        {
            for (int i = 0; i < mTmpTemplateFactoryList.Count; i++)
            {
                TemplateFactory factory = mTmpTemplateFactoryList[i];
                if (factory != null && !mTemplateFactoryMap.ContainsKey(factory.GetTemplateKey()))
                {
                    mTemplateFactoryMap.Add(factory.GetTemplateKey(), factory);
                }
            }
            mTmpTemplateFactoryList.Clear();
        }
    }

    public TemplateFactory CreateTemplateFactory(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        // Both the map and the pending list are checked, so calling this twice with the same name
        // returns the same factory and never tries to Add a duplicate key.
        TemplateFactory templateFactory = GetTemplateFactory(name);
        if (templateFactory != null)
        {
            return templateFactory;
        }

        templateFactory = new TemplateFactory(name);
        if (mIsUpdating)
        {
            mTmpTemplateFactoryList.Add(templateFactory);
        }
        else
        {
            mTemplateFactoryMap.Add(name, templateFactory);
        }
        return templateFactory;
    }

    /// <summary>
    /// The map is searched first, then the pending list with an ordinal comparison. The name must
    /// not be null, because Dictionary.TryGetValue throws on a null key.
    /// </summary>
    public TemplateFactory GetTemplateFactory(string name)
    {
        TemplateFactory templateFactory;
        if (mTemplateFactoryMap.TryGetValue(name, out templateFactory))
        {
            return templateFactory;
        }
        else
        {
            if (mTmpTemplateFactoryList.Count > 0)
            {
                for (int i = 0; i < mTmpTemplateFactoryList.Count; i++)
                {
                    templateFactory = mTmpTemplateFactoryList[i];
                    if (templateFactory != null)
                    {
                        if (templateFactory.GetTemplateKey().Equals(name, System.StringComparison.Ordinal))
                        {
                            return templateFactory;
                        }
                    }
                }
            }
        }
        return null;
    }

    public GameObject GetTemplateGameObject(string name)
    {
        TemplateFactory templateFactory = GetTemplateFactory(name);
        if (templateFactory != null)
        {
            return templateFactory.GetTemplateGameObject();
        }
        return null;
    }

    public GameObject ProduceFromFactory(string name)
    {
        TemplateFactory templateFactory = GetTemplateFactory(name);
        if (templateFactory != null)
        {
            return templateFactory.Produce();
        }
        return null;
    }

    public void PoolUpdate()
    {
        if (mModelInstacePool != null)
        {
            mModelInstacePool.Update();
        }
    }

    public void AddInstaceToPool(string key, GameObject go)
    {
        if (string.IsNullOrEmpty(key) || go == null) return;
        // When the pool accepts the object, it is moved under the pool root. When the pool refuses
        // it, the object is destroyed so it is not left orphaned in the scene.
        if (mModelInstacePool.AddCache(key, go))
        {
            Singleton<ModelHierarchyManager>.GetInstance().AddToInstancePoolRoot(go);
        }
        else
        {
            GameObject.Destroy(go);
        }
    }

    public GameObject GetInstaceFromPool(string templateKey)
    {
        GameObject go = mModelInstacePool.TryHitCache(templateKey, 0);
        if (go != null)
        {
            // A cached instance is detached from the pool root and reactivated before it is
            // returned. The result is null when nothing is cached for the key.
            go.transform.parent = null;
            go.SetActive(true);
        }
        return go;
    }

    void ClearInstancePoolByKey(string key)
    {
        mModelInstacePool.ClearCacheByKey(key);
    }

    void ReleaseModelInstance(GameObject go)
    {
        if (go != null)
        {
            GameObject.Destroy(go);
        }
    }

    /// <summary>
    /// This is the live map, not a copy. Changing it while OnUpdate enumerates would break that
    /// loop.
    /// </summary>
    public Dictionary<string, TemplateFactory> GetAllTemplateFactory()
    {
        return mTemplateFactoryMap;
    }

    public GameObjectPool GetModelInstancePool()
    {
        return mModelInstacePool;
    }

    public float GetFactoryMaxCacheTime()
    {
        return mMaxCacheTime;
    }

    /// <summary>
    /// After each factory has reduced its cache time, OnUpdate runs straight away so that factories
    /// which are now expired are released in this call.
    /// </summary>
    public void SubCacheTimeAfterChangeScene()
    {
        if (mTemplateFactoryMap != null)
        {
            foreach (KeyValuePair<string, TemplateFactory> kv in mTemplateFactoryMap)
            {
                TemplateFactory templateFactory = kv.Value;
                templateFactory.SubCacheTimeAfterChangeScene();
            }
            OnUpdate();
        }
    }

    public void ImmediateReleaseAllUnUsedFactory()
    {
        // The cache time is set to zero for one OnUpdate pass and then restored, so unused
        // factories are released without waiting out the normal cache time.
        float tmp = mMaxCacheTime;
        mMaxCacheTime = 0;
        OnUpdate();
        mMaxCacheTime = tmp;
    }

    public void PrintWarningInfo()
    {
        if (mTemplateFactoryMap != null)
        {
            // One warning is logged for each factory whose reference count reaches the threshold.
            // A single summary of the ModelData count follows, but only if at least one factory
            // triggered a warning.
            bool mark = false;
            foreach (KeyValuePair<string, TemplateFactory> kv in mTemplateFactoryMap)
            {
                TemplateFactory templateFactory = kv.Value;
                int curRefCount = templateFactory.GetRefCount();
                if (curRefCount >= CommonConst.TemplateFactoryWarningCount)
                {
                    mark = true;
                    QLog.LogWarning("TemplateFacotry reference count is too big, may be have object leak, check it!! refCount = {0}, templateKey = {1}", curRefCount, templateFactory.GetTemplateKey());
                }
            }
            if (mark)
            {
                int modelDataCount = ModelDataManager.GetInstance().GetModelDataCount();
                QLog.LogWarning("Currently have {0} ModelData Instance in use.", modelDataCount);
            }
        }
    }
}
