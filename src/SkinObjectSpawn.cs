/*
 * Builds a skinned model from named parts by pairing a mesh and a material with each part and
 * attaching an animation controller. LoadElement registers an empty PartElement under the
 * lower-cased part name. Each asset is then applied at once from ModelResourceManager's cache, or
 * queued on a download batch with an (asset type, asset name, part name) triple. When the batch
 * completes, AssetLoadingComplete walks the queued loaders, either in one pass or as a coroutine
 * that yields a frame after each asset, caches what it loads and applies it to its part. Every
 * applied asset is also registered as a dependency key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class SkinObjectSpawn : ObjectSpawn
{
    /// <summary>
    /// Maps the lower-cased part name to its element; LoadMesh and LoadMaterial only fill parts
    /// already present here, and Destroy sets it to null so later arrivals are ignored.
    /// </summary>
    protected Dictionary<string, PartElement> mCurrentConfiguration;
    protected string mBoneName;
    protected string mAnimName;
    protected Transform[] mAllBones;
    /// <summary>
    /// Animation names already registered as dependencies; created on first use and set to null by
    /// Reset.
    /// </summary>
    protected List<string> mAlreadyAddAnimDependList;

    /// <summary>
    /// Static, so every instance shares these lists; the static constructor fills them once.
    /// </summary>
    protected static List<CombineInstance> mDiffMatCombineIns;
    protected static List<List<CombineInstance>> mSameMatCombineIns;
    protected static List<Transform> mDiffMatBones;
    protected static List<List<Transform>> mSameMatBones;
    protected static List<Material> mTmpMaterials;
    protected static List<CombineInstance> mTmpCombineIns;
    protected static int mMaxPartCount;

    public SkinObjectSpawn() : base()
    {
        mCurrentConfiguration = new Dictionary<string, PartElement>();
    }

    static SkinObjectSpawn()
    {
        mDiffMatCombineIns = new List<CombineInstance>();
        mSameMatCombineIns = new List<List<CombineInstance>>();
        mDiffMatBones = new List<Transform>();
        mSameMatBones = new List<List<Transform>>();
        mTmpMaterials = new List<Material>();
        mTmpCombineIns = new List<CombineInstance>();
        // Ten inner lists are pre-created for each of the two nested collections, and twice that
        // count, twenty, empty CombineInstance values for mTmpCombineIns.
        mMaxPartCount = 10;
        for (int i = 0; i < mMaxPartCount; ++i)
        {
            mSameMatCombineIns.Add(new List<CombineInstance>());
            mSameMatBones.Add(new List<Transform>());
        }

        int tmpCombineCount = mMaxPartCount * 2;
        for (int i = 0; i < tmpCombineCount; ++i)
        {
            mTmpCombineIns.Add(new CombineInstance());
        }
    }

    /// <summary>
    /// Releases every part element and then drops the dictionary, after which LoadMesh and
    /// LoadMaterial return false.
    /// </summary>
    public sealed override void Destroy()
    {
        base.Destroy();
        ClearConfiguration();
        mCurrentConfiguration = null;
    }

    /// <summary>
    /// Unlike Destroy, keeps the emptied dictionary so the instance can be configured again; the
    /// anim dependency list is set to null so names register afresh.
    /// </summary>
    public sealed override void Reset()
    {
        base.Reset();
        ClearConfiguration();
        mAllBones = null;
        mBoneName = string.Empty;
        mAlreadyAddAnimDependList = null;
    }

    public void ClearConfiguration()
    {
        if (mCurrentConfiguration != null)
        {
            foreach (KeyValuePair<string, PartElement> element in mCurrentConfiguration)
            {
                // Each element is released before the dictionary is cleared, so no PartElement is
                // dropped without Release.
                element.Value.Release();
            }
            mCurrentConfiguration.Clear();
        }
    }

    protected bool LoadElement(string partName, string meshName, string materialName, WWWLoaderBatch batch)
    {
        // Returns false only here; once both names are present the result is CreateElementAsset's,
        // which is always true.
        if (string.IsNullOrEmpty(meshName) || string.IsNullOrEmpty(materialName))
        {
            QLog.LogWarning("SkinObjectSpawn Create element failed, mesh or material name is null. meshName={0}, materialName={1}, part={2}, boneName={3}",
                            meshName, materialName, partName, mBoneName);
            return false;
        }

        // Keys are lower-cased, so "Body" and "body" address the same part; the loader triples
        // store this lower-cased name too.
        partName = partName.ToLower();
        PartElement pe = PartElement.Create();
        // The part must be registered before its assets are requested, because a cache hit in
        // CreateElementAsset calls LoadMesh at once and that needs the entry.
        mCurrentConfiguration[partName] = pe;
        return CreateElementAsset(partName, meshName, materialName, batch);
    }

    protected bool CreateElementAsset(string partName, string meshName, string materialName, WWWLoaderBatch batch)
    {
        AssetPRI assetPRI = AssetPRI.DownloadPRI_Common;
        // Rapid creation downloads at high priority and later handles the whole batch in one pass.
        if (mRapidCreate)
        {
            assetPRI = AssetPRI.DownloadPRI_High;
        }

        if (!string.IsNullOrEmpty(meshName))
        {
            // A cache hit skips the download and applies the mesh immediately.
            Object meshAssetCache = ModelResourceManager.GetInstance().TryGetCacheMesh(meshName);
            if (meshAssetCache == null)
            {
                string meshPath = GetResPath(meshName);
                DependentWWWAssetLoader loader = BatchManager.instance.AddDependentLoaderToBatch(batch, meshPath, null, null, assetPRI, false);
                // Records where this request's triple starts in the main loader's assetParams; the
                // handlers read batchParams[i] for the i-th queued loader. For example, if
                // assetParams already holds 3 items, 3 is stored and the type, mesh name and part
                // name land at 3, 4 and 5.
                batch.batchParams.Add(loader.MainLoader.assetParams.Count);
                loader.MainLoader.assetParams.Add(AssetType.MeshAsset);
                loader.MainLoader.assetParams.Add(meshName);
                loader.MainLoader.assetParams.Add(partName);
            }
            else
            {
                LoadMesh(partName, meshAssetCache, meshName);
            }
        }
        if (!string.IsNullOrEmpty(materialName))
        {
            Material materialAssetCache = ModelResourceManager.GetInstance().TryGetCacheMaterial(materialName);
            if (materialAssetCache == null)
            {
                string matPath = GetResPath(materialName);
                DependentWWWAssetLoader loader = BatchManager.instance.AddDependentLoaderToBatch(batch, matPath, null, null, assetPRI, true);
                batch.batchParams.Add(loader.MainLoader.assetParams.Count);
                // Materials are tagged TextureAsset, which the handlers route to
                // LoadMaterialAsset.
                loader.MainLoader.assetParams.Add(AssetType.TextureAsset);
                loader.MainLoader.assetParams.Add(materialName);
                loader.MainLoader.assetParams.Add(partName);
            }
            else
            {
                LoadMaterial(partName, materialAssetCache, materialName);
            }
        }
        return true;
    }

    protected void AssetLoadingComplete(WWWLoaderBatch batch)
    {
        // Returns before touching the batch when CheckAlreadyDestroyed reports true.
        if (CheckAlreadyDestroyed(batch))
        {
            return;
        }

        if (WWWLoaderBatch.CheckBatchValid(batch))
        {
            // Rapid creation applies everything in this frame; otherwise the coroutine spreads the
            // work over several frames.
            if (mRapidCreate)
            {
                HandleLoadingComplete(batch, mTemplateFactory);
            }
            else
            {
                CommonProxy.StartCoroutineFunc(CoroutineHandleLoadingComplete(batch, mTemplateFactory));
            }
        }
        else if (mTemplateFactory != null)
        {
            // A batch that fails the validity check marks the factory empty and never reaches
            // AllAssetsLoadComplete.
            mTemplateFactory.SetFactoryStatus(TemplateFactory.FactoryStatus.EMPTY);
        }
    }

    protected IEnumerator CoroutineHandleLoadingComplete(WWWLoaderBatch batch, TemplateFactory templateFactory, bool changeElement = false)
    {
        // Queue index i pairs with batchParams[i], which gives the offset of that loader's triple
        // in its assetParams.
        int dependentCount = batch.dependentLoaderQueue.Count;
        for (int i = 0; i < dependentCount; ++i)
        {
            DependentWWWAssetLoader dependentLoader = batch.dependentLoaderQueue[i] as DependentWWWAssetLoader;
            WWWLoader mainAssetLoader = dependentLoader.GetMainAssetLoader();
            // A loader without at least two params ends the whole pass: the batch reference is
            // released but AllAssetsLoadComplete is not called.
            if (mainAssetLoader == null || mainAssetLoader.assetParams == null || mainAssetLoader.assetParams.Count < 2)
            {
                batch.BatchRefCount--;
                yield break;
            }

            int paramIndex = (int)batch.batchParams[i];
            AssetType assetType = (AssetType)mainAssetLoader.assetParams[paramIndex];
            if (assetType == AssetType.BoneAsset)
            {
                LoadBoneAsset(mainAssetLoader, paramIndex);
            }
            else if (assetType == AssetType.MeshAsset)
            {
                LoadMeshAsset(mainAssetLoader, paramIndex);
                // Yields one frame after each mesh, material or synchronous animation load; bone
                // entries do not yield.
                yield return null;
            }
            else if (assetType == AssetType.TextureAsset)
            {
                LoadMaterialAsset(mainAssetLoader, paramIndex);
                yield return null;
            }
            else if (assetType == AssetType.AnimationAsset)
            {
                if (CommonConst.OpenAsyncLoadAnimation)
                {
                    // Waits for the nested coroutine so the controller is attached before the next
                    // loader is handled.
                    yield return CommonProxy.StartCoroutineFunc(CoroutineLoadAnimAsset(mainAssetLoader, mGameObject, paramIndex));
                }
                else
                {
                    LoadAnimAsset(mainAssetLoader, mGameObject);
                    yield return null;
                }
            }
        }
        // The batch reference count drops exactly once per pass, on this path or on the early
        // exit.
        batch.BatchRefCount--;

        AllAssetsLoadComplete(changeElement);
    }

    protected void HandleLoadingComplete(WWWLoaderBatch batch, TemplateFactory templateFactory, bool changeElement = false)
    {
        // Same dispatch as the coroutine but without yielding, so all assets are applied within
        // the calling frame.
        int count = batch.dependentLoaderQueue.Count;
        for (int i = 0; i < count; ++i)
        {
            DependentWWWAssetLoader dependentLoader = batch.dependentLoaderQueue[i] as DependentWWWAssetLoader;
            WWWLoader mainAssetLoader = dependentLoader.GetMainAssetLoader();
            if (mainAssetLoader == null || mainAssetLoader.assetParams == null || mainAssetLoader.assetParams.Count < 2)
            {
                batch.BatchRefCount--;
                return;
            }
            int paramIndex = (int)batch.batchParams[i];
            AssetType assetType = (AssetType)mainAssetLoader.assetParams[paramIndex];
            if (assetType == AssetType.BoneAsset)
            {
                LoadBoneAsset(mainAssetLoader, paramIndex);
                continue;
            }
            if (assetType == AssetType.MeshAsset)
            {
                LoadMeshAsset(mainAssetLoader, paramIndex);
                continue;
            }
            if (assetType == AssetType.TextureAsset)
            {
                LoadMaterialAsset(mainAssetLoader, paramIndex);
                continue;
            }
            if (assetType == AssetType.AnimationAsset)
            {
                LoadAnimAsset(mainAssetLoader, mGameObject);
            }
        }
        batch.BatchRefCount--;

        AllAssetsLoadComplete(changeElement);
    }

    /// <summary>
    /// Marks loading finished, then with changeElement raises the part-complete event; otherwise
    /// the template factory is told it is ready.
    /// </summary>
    protected void AllAssetsLoadComplete(bool changeElement)
    {
        SetFinishedLoadAsset(true);
        if (changeElement)
        {
            CallLoadPartCompleteEvent();
        }
        else
        {
            SetTemplateFactoryReady();
        }
    }

    /// <summary>
    /// Bone entries are ignored here unless a subclass overrides this.
    /// </summary>
    protected virtual void LoadBoneAsset(WWWLoader mainAssetLoader, int paramIndex = 0)
    {
    }

    protected void LoadMeshAsset(WWWLoader mainAssetLoader, int paramIndex = 0)
    {
        // Needs the full triple at paramIndex; with paramIndex 3 that means at least 6 params,
        // otherwise nothing is applied.
        if (mainAssetLoader.assetParams.Count >= (paramIndex + 3))
        {
            string meshName = mainAssetLoader.assetParams[paramIndex + 1] as string;
            string partName = mainAssetLoader.assetParams[paramIndex + 2] as string;
            Object meshAssetCache = ModelResourceManager.GetInstance().TryGetCacheMesh(meshName);
            if (meshAssetCache == null)
            {
                // On a miss the MeshHolder named meshHolder is loaded from the bundle and cached
                // under meshName, so later CreateElementAsset calls for it skip the download.
                meshAssetCache = mainAssetLoader.Load("meshHolder", typeof(MeshHolder));
                ModelResourceManager.GetInstance().SetResCache(meshAssetCache,
                    ModelResourceManager.ResCacheType.ObjectType, meshName, mEntityType);
            }

            LoadMesh(partName, meshAssetCache, meshName);
        }
    }

    protected void LoadMaterialAsset(WWWLoader mainAssetLoader, int paramIndex = 0)
    {
        if (mainAssetLoader.assetParams.Count >= (paramIndex + 3))
        {
            string matName = mainAssetLoader.assetParams[paramIndex + 1] as string;
            string partName = mainAssetLoader.assetParams[paramIndex + 2] as string;
            Material materialAssetCache = ModelResourceManager.GetInstance().TryGetCacheMaterial(matName);
            if (materialAssetCache == null)
            {
                // Fills materialAssetCache through ref, then caches it so later requests for
                // matName hit the cache.
                LoadMaterialFromBundle(ref materialAssetCache, mainAssetLoader, matName);
                ModelResourceManager.GetInstance().SetResCache(materialAssetCache,
                    ModelResourceManager.ResCacheType.MaterialType, matName, mEntityType);
            }
            LoadMaterial(partName, materialAssetCache, matName);
        }
    }

    protected bool LoadBone(GameObject go, string boneName, bool needCache = true)
    {
        // When already destroyed, the incoming object is destroyed so it is not left in the scene.
        if (mAlreadyDestroyed)
        {
            if (go != null)
            {
                Object.Destroy(go);
            }
            return false;
        }
        bool bSetTemplateGameObject = SetTemplateGameObject(go);
        mGameObject = go;
        if (!bSetTemplateGameObject)
        {
            // Reuses the shared string buffer, so bone "root" with scene key 7 gives the name
            // "root_7".
            CommonConst.StringBuffer.Length = 0;
            CommonConst.StringBuffer.AppendFormat("{0}_{1}", boneName, mSceneKey);
            go.name = CommonConst.StringBuffer.ToString();
        }
        if (needCache)
        {
            AddDependResKey(ModelResourceManager.ResCacheType.GameObjectType, boneName, true); //so,不能改变这个类型，否则依赖关系发生变化        
        }   
        return false;
    }

    protected bool LoadMesh(string partName, Object meshAsset, string meshName)
    {
        if (mAlreadyDestroyed || meshAsset == null || mCurrentConfiguration == null)
        {
            return false;
        }

        PartElement pe;
        // Returns false when the part was never registered by LoadElement or has been cleared, so
        // a late mesh for a removed part is dropped.
        if (mCurrentConfiguration.TryGetValue(partName, out pe))
        {
            if (pe != null)
            {
                pe.SetMeshAsset(meshAsset);
                AddDependResKey(ModelResourceManager.ResCacheType.ObjectType, meshName, true);//so,不能改变这个类型，否则依赖关系发生变化   
                return true;
            }
        }
        return false;
    }

    protected bool LoadMaterial(string partName, Material mat, string matName)
    {
        if (mAlreadyDestroyed || mCurrentConfiguration == null)
        {
            return false;
        }

        PartElement pe;
        if (mCurrentConfiguration.TryGetValue(partName, out pe))
        {
            if (pe != null)
            {
                pe.SetMaterial(mat);
                AddDependResKey(ModelResourceManager.ResCacheType.MaterialType, matName, true); //so,不能改变这个类型，否则依赖关系发生变化   
                return true;
            }
        }
        return false;
    }

    protected void AddAnimClip(GameObject go, Object[] animList, string animName)
    {
        if (mAlreadyDestroyed || animList == null || go == null)
        {
            // Failures are logged only while not destroyed; after destruction the call returns
            // silently.
            if (!mAlreadyDestroyed)
            {
                QLog.Log("AddAnimClip failed, this.mAlreadyDestroyed={0}, animList={1}, animName={2}, gameobjet={3}",
                    mAlreadyDestroyed, animList, animName, go);
            }
            return;
        }

        Animator animator = go.GetComponent<Animator>();
        if (animator == null)
        {
            animator = go.AddComponent<Animator>();
        }
        // An existing controller is kept, and in that case no animation dependency is added.
        if (animator.runtimeAnimatorController != null)
        {
            return;
        }
        // Every entry is checked, so when several controllers are present the last one wins.
        for (int i = 0; i < animList.Length; ++i)
        {
            RuntimeAnimatorController rak = animList[i] as RuntimeAnimatorController;
            if (rak)
            {
                animator.runtimeAnimatorController = rak;
            }
        }
        AddAnimDependResKey(animName);
    }
    protected void AddAnimDependResKey(string animName)
    {
        // Each animation name is added as a dependency at most once until Reset clears the list.
        if (mAlreadyAddAnimDependList == null)
        {
            mAlreadyAddAnimDependList = new List<string>();
            mAlreadyAddAnimDependList.Add(animName);
            AddDependResKey(ModelResourceManager.ResCacheType.AnimationType, animName, true);
        }
        else
        {
            if (!mAlreadyAddAnimDependList.Contains(animName))
            {
                mAlreadyAddAnimDependList.Add(animName);
                AddDependResKey(ModelResourceManager.ResCacheType.AnimationType, animName, true);
            }
        }
    }
    protected Object[] TryGetCacheAnim(string animName)
    {
        return ModelResourceManager.GetInstance().TryGetCacheAnim(animName);
    }

    protected void LoadAnimAsset(WWWLoader mainAssetLoader, GameObject go)
    {
        // Uses mAnimName rather than a name from the loader's params, both for the cache lookup
        // and for the clip.
        Object[] animAssetCache = TryGetCacheAnim(mAnimName);
        if (animAssetCache == null)
        {
            animAssetCache = mainAssetLoader.LoadAll();
            ModelResourceManager.GetInstance().SetResCache(animAssetCache, ModelResourceManager.ResCacheType.AnimationType, mAnimName, mEntityType, true);
        }
        AddAnimClip(go, animAssetCache, mAnimName);
    }

    protected IEnumerator CoroutineLoadAnimAsset(WWWLoader mainAssetLoader, GameObject go, int paramIndex)
    {
        string animName = mainAssetLoader.assetParams[paramIndex + 1] as string;
        Object[] animList = TryGetCacheAnim(animName);
        if (animList == null)
        {
            AssetBundleRequest request = mainAssetLoader.LoadAllAsync();
            yield return request;
            animList = request.allAssets;
            // When the async request yields nothing, falls back to a synchronous LoadAll before
            // caching.
            if (!request.isDone || animList.Length == 0)
            {
                QLog.LogWarning("CoroutineLoadAnimAsset failed {0}, {1}, {2}, {3}", mTemplateKey, animList.Length, request.isDone, mainAssetLoader.LoadAll().Length);
                animList = mainAssetLoader.LoadAll();
            }
            ModelResourceManager.GetInstance().SetResCache(animList, ModelResourceManager.ResCacheType.AnimationType, animName, mEntityType, true);
        }
        AddAnimClip(go, animList, mAnimName);
    }
}
