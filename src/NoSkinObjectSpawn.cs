/*
 * Builds a template GameObject for an object without skeletal animation from a mesh, an optional
 * skeleton and a material. LoadAsset takes the mesh and material from ModelResourceManager's cache
 * when it can and queues batch loaders only for what is missing. If nothing is queued, the
 * template is finished at once. Otherwise AssetLoadingComplete runs a coroutine that reads the
 * loaders in queue order. Both paths end in SetTemplateGameObjectDirectly and then mark the
 * template factory ready.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 没有骨骼动画的物体
/// </summary>
public sealed class NoSkinObjectSpawn : ObjectSpawn
{
    string mMeshFileName; 
    string mMaterialFileName; //MainTex 
    /// <summary>
    /// An empty bone name means no skeleton loader is queued, and the coroutine skips its bone
    /// step.
    /// </summary>
    string mBoneFileName;

    /// <summary>
    /// The instance being assembled. LoadMesh sets it, and it is cleared once handed to
    /// SetTemplateGameObject, so it is non-null only while a build is in progress.
    /// </summary>
    GameObject mMeshObj;
    Material mMaterialObj; //MainTex
   
    #region 构造函数
    public NoSkinObjectSpawn(int id, int sceneKey, EntityType eType,
        bool useDummyRes, bool rapidCreate)
    {
        Reset();
        mId = id;
        mSceneKey = sceneKey;
        mEntityType = eType;
        mIsUseDummyRes = useDummyRes;
        mRapidCreate = rapidCreate;
    }
    public override void Reset()
    {
        base.Reset();
        mMeshFileName = string.Empty;
        mMaterialFileName = string.Empty;
        mBoneFileName = string.Empty;
        mMaterialObj = null;
        mMeshObj = null;
    }
    #endregion

    #region 创建 首先尝试找是否需要使用dummy 然后初始化
    /// <summary>
    /// 生成GameObject
    /// </summary>
    public override void CreateWithConfig(VisualPropertyInfo vpi)
    {
        mTemplateFactory = TemplateFactoryManager.GetInstance().GetTemplateFactory(mTemplateKey);

        if (TryUseDummyRes(vpi) == true)
        {
            return;
        }

        if (vpi.CheckIsValidNoSkin() == false)
        {
            QLog.LogWarning("Create NoSkinObjectSpawn failed:invalid VisualPropertyInfo");
            return;
        }

        // Only the first entry of the mesh and material name arrays is used, and only after
        // CheckIsValidNoSkin has passed.
        LoadAsset(vpi.meshName[0], vpi.materialName[0], vpi.boneName);
    }

    public void LoadAsset(string meshName, string materialName, string boneName)
    {
        // Empty names are only logged, and loading still goes on with them.
        if (string.IsNullOrEmpty(meshName) == true)
        {
            QLog.LogWarning("NoSkinObjectSpawn LoadAsset, meshName is null. sceneKey={0}, materialName={1}, type= {2}",
                mSceneKey, materialName, mEntityType);
        }
        if (string.IsNullOrEmpty(materialName) == true)
        {
            QLog.LogWarning("NoSkinObjectSpawn LoadAsset, materialName is null. sceneKey={0}, meshName={1}, type= {2}",
                mSceneKey, meshName, mEntityType);
        }

        mMeshFileName = meshName;
        mMaterialFileName = materialName;
        mBoneFileName = boneName;

        // A cached mesh is instantiated right away. A cached material is kept for LoadMaterial.
        // Only the missing assets get loaders.
        MeshHolder mh = ModelResourceManager.GetInstance().TryGetCacheMesh(meshName) as MeshHolder;
        mMaterialObj = ModelResourceManager.GetInstance().TryGetCacheMaterial(materialName);

        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(AssetLoadingComplete, AssetNotFoundHandle, mRapidCreate);
        batch.SetBatchName("NoSkinObjectSpawn");

        AssetPRI priCommon = AssetPRI.DownloadPRI_Common;
        if(mRapidCreate)
        {
            priCommon = AssetPRI.DownloadPRI_High;
        }

        // Loaders are queued in the fixed order mesh, bone, material, and the coroutine depends on
        // that order. For example, with a cached mesh, a bone name and an uncached material, the
        // queue is [bone, material].
        if (mh == null)
        {
            string resPath = GetResPath(meshName);
            BatchManager.instance.AddDependentLoaderToBatch(batch, resPath, null, null, priCommon);
        }
        else
        {
            LoadMesh(mh, meshName);
        }

        if (string.IsNullOrEmpty(boneName) == false)
        {
            string resPath = GetResPath(boneName);
            BatchManager.instance.AddDependentLoaderToBatch(batch, resPath, null, null, priCommon);
        }
        if (mMaterialObj == null)
        {
            string resPath = GetResPath(materialName);
            BatchManager.instance.AddDependentLoaderToBatch(batch, resPath, null, null, priCommon);
        }
        // Nothing was queued, so both mesh and material came from the cache. The template is
        // completed synchronously and the batch is never submitted.
        if (batch.totalDependentAssetNumInQueue < 1) //资源在完整缓存区中,直接启用
        {
            SetFinishedLoadAsset(true);//表明异步加载资源结束或没必要异步加载
            SetTemplateGameObjectDirectly();
            SetTemplateFactoryReady();
        }
        else
        {
            SetFinishedLoadAsset(false); //启用,模板对象未完毕加载
            batch.CmpInsertElementToBatch();
        }
    }

    /// <summary>
    ///  load资源完成回调
    /// </summary>
    public void AssetLoadingComplete(WWWLoaderBatch batch)
    {
        if (CheckAlreadyDestroyed(batch))
            return;

        // The current factory is passed into the coroutine. An invalid batch instead marks the
        // factory EMPTY rather than ready.
        if (WWWLoaderBatch.CheckBatchValid(batch))
        {
            CommonProxy.StartCoroutineFunc(CoroutineHandleLoadingComplete(batch, mTemplateFactory));
        }
        else
        {
            if (mTemplateFactory != null)
            {
                mTemplateFactory.SetFactoryStatus(TemplateFactory.FactoryStatus.EMPTY);
            }
        }
    }

    /// <summary>
    /// 根据meshBundle和materialBundle生成GameObject
    /// </summary>
    IEnumerator CoroutineHandleLoadingComplete(WWWLoaderBatch batch, TemplateFactory templateFactory)
    {
        // This indexes batch.dependentLoaderQueue and advances past each step that had a loader,
        // in the same mesh, bone, material order.
        int assetIndex = 0;

        // mMeshObj is null here only if the mesh was not cached when LoadAsset ran. A holder read
        // from the bundle is cached, and it is also kept for the bone mapping below.
        MeshHolder meshHolder = ModelResourceManager.GetInstance().TryGetCacheMesh(mMeshFileName) as MeshHolder;
        if (mMeshObj == null)
        {
            if (meshHolder == null)
            {
                WWWLoader meshAssetLoader = batch.dependentLoaderQueue[assetIndex].MainLoader;
                meshHolder = meshAssetLoader.Load("meshHolder", typeof(MeshHolder)) as MeshHolder;
                ModelResourceManager.GetInstance().SetResCache(meshHolder,
                    ModelResourceManager.ResCacheType.ObjectType, mMeshFileName, mEntityType);
            }

            LoadMesh(meshHolder, mMeshFileName);
            assetIndex++;
            // Each step yields one frame, so the work is spread over several frames.
            yield return null;
        }

        if (string.IsNullOrEmpty(mBoneFileName) == false)
        {
            WWWLoader mainAssetLoader = batch.dependentLoaderQueue[assetIndex].MainLoader;
            Object characterbase = mainAssetLoader.Load("characterbase");
           
            GameObject boneObj = Object.Instantiate(characterbase) as GameObject;            
            AddBoneToGameObject(boneObj, meshHolder);
            assetIndex++;
            yield return null;
        }

        if (mMaterialObj == null)
        {
            // The material cache is checked again. The bundle is read only if the material is
            // still missing and a loader remains at assetIndex, and the loaded material is then
            // cached.
            mMaterialObj = ModelResourceManager.GetInstance().TryGetCacheMaterial(mMaterialFileName);
            if (mMaterialObj == null && assetIndex < batch.dependentLoaderQueue.Count)
            {
                WWWLoader mainAssetLoader = batch.dependentLoaderQueue[assetIndex].MainLoader;
                LoadMaterialFromBundle(ref mMaterialObj, mainAssetLoader, mMaterialFileName);
                ModelResourceManager.GetInstance().SetResCache(mMaterialObj,
                   ModelResourceManager.ResCacheType.MaterialType, mMaterialFileName, mEntityType);      
                yield return null;
            }
            assetIndex++;
        }

        SetTemplateGameObjectDirectly();

        SetFinishedLoadAsset(true);
        SetTemplateFactoryReady();//TemplateFactory中GameObjec就绪

        // This is decremented only on this asynchronous path, because the synchronous path never
        // submits the batch.
        batch.BatchRefCount--; 
    }

    void SetTemplateGameObjectDirectly()
    {
        // The material is applied before the mesh is handed over. Both references are then
        // dropped, so the spawn holds neither afterwards.
        LoadMaterial();            
        SetTemplateGameObject(mMeshObj);//表明有GameObject存在,告知外界
        mMaterialObj = null;
        mMeshObj = null;
    }
    #endregion

    #region AddBoneToGameObject
    /// <summary>
    /// Binds a separately loaded skeleton to the mesh's SkinnedMeshRenderer. Bones are matched by
    /// exact ordinal name in BoneContent order, and the first transform with that name is taken.
    /// Unmatched names are skipped, so the array can be shorter than BoneContent. For example,
    /// [Root, Spine] against transforms ordered Spine, Root yields [Root, Spine].
    /// </summary>
    void AddBoneToGameObject(GameObject boneObj, MeshHolder mh)
    {
        if (mMeshObj != null && boneObj != null && mh != null)
        {
            string[] boneContent = mh.BoneContent;

            Transform[] bones = boneObj.GetComponentsInChildren<Transform>();
            List<Transform> finalBones = new List<Transform>();

            for (int i = 0; i < boneContent.Length; i++)
            {
                for (int j = 0; j < bones.Length; j++)
                {
                    if (bones[j].name.Equals(boneContent[i], System.StringComparison.Ordinal))
                    {
                        finalBones.Add(bones[j]);
                        break;
                    }
                }                
            }

            // The skeleton is parented under the mesh and its own SkinnedMeshRenderer is
            // destroyed, which leaves the mesh's renderer using these bones.
            boneObj.transform.parent = mMeshObj.transform;

            SkinnedMeshRenderer smrBone = boneObj.GetComponent<SkinnedMeshRenderer>();
            if (smrBone != null)
            {
                Object.Destroy(smrBone);
            }

            SkinnedMeshRenderer smr = mMeshObj.GetComponent<SkinnedMeshRenderer>();
            if (smr != null)
            {
                smr.bones = finalBones.ToArray();
            }
        }
        return;        
    }
    #endregion

    #region LoadMesh
    /// <summary>
    /// Returns false when the spawn is destroyed or the holder is null. Otherwise it instantiates
    /// the mesh and records meshName as a dependency.
    /// </summary>
    bool LoadMesh(MeshHolder meshHolder, string meshName)
    {
        if (mAlreadyDestroyed || meshHolder == null)
            return false;

        mMeshObj = Object.Instantiate(meshHolder.MeshContent) as GameObject;
        AddDependResKey(ModelResourceManager.ResCacheType.ObjectType, meshName);

        return true;
    }
    #endregion

    #region LoadMaterial
    /// <summary>
    /// Assigns sharedMaterial on every Renderer under the mesh, including the root's own, and
    /// records the material as a dependency. Returns false when the spawn is destroyed or either
    /// object is missing.
    /// </summary>
    bool LoadMaterial()
    {
        if (mAlreadyDestroyed || mMeshObj == null || mMaterialObj == null)
            return false;

        Transform[] arrObj = mMeshObj.GetComponentsInChildren<Transform>();
        for (int i = 0; i < arrObj.Length; i++)
        {
            if (arrObj[i].gameObject != null &&
                arrObj[i].gameObject.GetComponent<Renderer>() != null)
            {
                arrObj[i].gameObject.GetComponent<Renderer>().sharedMaterial = mMaterialObj;
            }
        }

        AddDependResKey(ModelResourceManager.ResCacheType.MaterialType, mMaterialFileName);
        return true;
    }
    #endregion
}
