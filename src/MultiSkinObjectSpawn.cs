/*
 * Builds a character from separately loaded body parts that share one skeleton, and later swaps
 * parts or the skeleton on request. CreateWithConfig does the first real build from a
 * VisualPropertyInfo, and ChangeElement handles later changes; both queue part, bone and animation
 * loads on a WWWLoaderBatch through LoadBoneElement. Either one finishes at once when nothing had
 * to be queued, otherwise the batch callbacks finish the work, with LoadBoneAsset handling a
 * downloaded skeleton. CombineGameObject then groups the parts' skinned meshes by material and
 * writes them onto the root SkinnedMeshRenderer as one submesh per material. mHaveCreatedRes is
 * shared by both entry points so that the model's stored configuration is merged into a change
 * request at most once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// 资源名采用一套通用规则，规律比较明确。所以通过座位信息能创建对应的实体资源
public sealed class MultiSkinObjectSpawn : SkinObjectSpawn
{
    /// <summary>
    /// Suffixes added to the root's name for a mesh that CombineGameObject creates, one used during
    /// a part change and one otherwise, so the mesh's source can be found at runtime.
    /// </summary>
    public static string ChangeElemetMeshName = "_changeElement";
    public static string NewMeshName = "_newMesh";

    // 识别是由外部创建还是换装触发
    private bool mHaveCreatedRes; // 为了换装使用服务器的配置信息

    /// <summary>
    /// Reset runs first so that inherited state is cleared before the identity and loading options
    /// are stored.
    /// </summary>
    public MultiSkinObjectSpawn(int id, int sceneKey, EntityType eType, bool useDummyRes, bool rapidCreate)
    {
        Reset();
        mId = id;
        mSceneKey = sceneKey;
        mEntityType = eType;
        mIsUseDummyRes = useDummyRes;
        mRapidCreate = rapidCreate;
        mHaveCreatedRes = false;
    }

    public override void CreateWithConfig(VisualPropertyInfo vpi)
    {
        // The factory is looked up before the dummy check, so it is set even when a dummy resource
        // is used.
        mTemplateFactory = TemplateFactoryManager.GetInstance().GetTemplateFactory(mTemplateKey);
        // 外部先使用false创建，成功后会重建为真实资源
        if (TryUseDummyRes(vpi))
        {
            return;
        }

        if (!vpi.CheckIsValidMultiSkin())
        {
            QLog.LogWarning("Create MultiSkinObjectSpawn failed :invalid VisualPropertyInfo");
            return;
        }
        // Set only after validation, so an invalid VisualPropertyInfo leaves the flag false and a
        // later ChangeElement still merges the stored configuration.
        mHaveCreatedRes = true; // 创建了真实资源，换装时才能使用服务器的配置信息

        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(AssetLoadingComplete, AssetNotFoundHandle, mRapidCreate);
        batch.SetBatchName("MultiSkinObjectSpawn");
        batch.batchParams.Clear();
        mBoneName = vpi.boneName;
        mAnimName = vpi.animName;

        int partCount = vpi.partCount;
        // Parts are indexed in parallel: partName, meshName and materialName must each hold at
        // least partCount entries.
        for (int i = 0; i < partCount; i++)
        {
            LoadElement(vpi.partName[i], vpi.meshName[i], vpi.materialName[i], batch);
        }

        LoadBoneElement(batch);

        // If every part, bone and animation came from cache, no loader was queued, so the batch is
        // released and the spawn completes synchronously instead of waiting for a callback.
        if (batch.totalDependentAssetNumInQueue < 1)
        {
            WWWLoaderBatch.ClearBatch(batch);
            SetFinishedLoadAsset(true);
            SetTemplateFactoryReady();
        }
        else
        {
            SetFinishedLoadAsset(false);
            batch.CmpInsertElementToBatch();
        }
    }

    private void LoadBoneElement(WWWLoaderBatch batch)
    {
        // Both checks only log a warning; loading still goes ahead with the empty name.
        if (string.IsNullOrEmpty(mBoneName))
        {
            QLog.LogWarning("MultiSkinObjectSpawn LoadBoneElement, boneName is null. sceneKey={0}, animName={1}, type= {2}", mSceneKey, mAnimName, mEntityType);
        }
        if (string.IsNullOrEmpty(mAnimName))
        {
            QLog.LogWarning("MultiSkinObjectSpawn LoadBoneElement, animName is null. sceneKey={0}, boneName={1}, type= {2}", mSceneKey, mBoneName, mEntityType);
        }

        // A rapid create raises the download priority of the bone and animation bundles.
        AssetPRI asstPri = AssetPRI.DownloadPRI_Common;
        if (mRapidCreate)
        {
            asstPri = AssetPRI.DownloadPRI_High;
        }
        // cache load bone
        mGameObject = ModelResourceManager.GetInstance().TryGetCacheBone(mBoneName);
        // On a cache miss a loader is queued, and batch.batchParams records the offset in the
        // loader's assetParams where this asset's (type, name) pair starts; LoadBoneAsset reads
        // the name at that offset plus one.
        if (mGameObject == null)
        {
            string boneResPath = GetResPath(mBoneName);
            DependentWWWAssetLoader boneMainLoader = BatchManager.instance.AddDependentLoaderToBatch(batch, boneResPath,
                null, null, asstPri, false);

            batch.batchParams.Add(boneMainLoader.MainLoader.assetParams.Count);
            boneMainLoader.MainLoader.assetParams.Add(AssetType.BoneAsset);
            boneMainLoader.MainLoader.assetParams.Add(mBoneName);
        }
        else
        {
            LoadBone(mGameObject, mBoneName, true);
        }

        // cache load animation
        UnityEngine.Object[] objs = TryGetCacheAnim(mAnimName);
        // Three cases for the animation: not cached, so it is queued; cached with the bone already
        // present, so the clip is attached now; cached while the bone is still loading, so only
        // the name is recorded and LoadBoneAsset attaches the clip once the bone arrives.
        if (objs == null)
        {
            string boneAnimPath = GetResPath(mAnimName);
            DependentWWWAssetLoader boneAnimMainLoader = BatchManager.instance.AddDependentLoaderToBatch(batch, boneAnimPath,
                null, null, asstPri, false);

            batch.batchParams.Add(boneAnimMainLoader.MainLoader.assetParams.Count);
            boneAnimMainLoader.MainLoader.assetParams.Add(AssetType.AnimationAsset);
            boneAnimMainLoader.MainLoader.assetParams.Add(mAnimName);
        }
        else if (mGameObject != null)
        {
            AddAnimClip(mGameObject, objs, mAnimName);
        }
        else
        {
            AddAnimDependResKey(mAnimName);
        }
    }

    /// <summary>
    /// Changes only what the request names: the skeleton when boneName is set, and for each listed
    /// part its mesh, its material, or the whole part.
    /// </summary>
    public override void ChangeElement(VisualPropertyInfo vpi)
    {
        ModelData model = ModelDataManager.GetInstance().GetModelData(mId);
        mIsChangedElement = true;
        mUseAbsolutePath = vpi.getUseAbsolutePath();

        // 换装需要使用服务器的配置信息
        if (!mHaveCreatedRes)
        {
            if (model != null)
            {
                VisualPropertyInfo vpiOrg = model.GetVPI();
                VisualPropertyInfo.MergeVisualInfo(vpi, vpiOrg);
            }
            mHaveCreatedRes = true;
        }

        // Unlike CreateWithConfig, a change batch is never created as rapid.
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(ChangeAssetLoadingComplete,
            AssetNotFoundHandle2, false);
        batch.SetBatchName("ChangeElementSpawn");
        batch.batchParams.Clear();

        // An empty boneName keeps the current skeleton, and an empty animName keeps the current
        // animation.
        if (!string.IsNullOrEmpty(vpi.boneName))
        {
            //有换骨骼
            mBoneName = vpi.boneName;
            if (!string.IsNullOrEmpty(vpi.animName))
            {
                mAnimName = vpi.animName;
            }
            LoadBoneElement(batch);
        }

        int partCount = vpi.partCount;
        for (int i = 0; i < partCount; i++)
        {
            string key = vpi.partName[i];
            // Keys are lower-cased, so "Body" and "body" refer to the same entry in
            // mCurrentConfiguration.
            key = key.ToLower();
            // A part with neither a mesh nor a material is released and removed from the
            // configuration; a part that is not present is ignored.
            if (string.IsNullOrEmpty(vpi.meshName[i]) && string.IsNullOrEmpty(vpi.materialName[i]))
            {
                //mesh和材质都没有, 构成multiskin都缺不要了
                PartElement lastMyPartElement;
                if (mCurrentConfiguration.TryGetValue(key, out lastMyPartElement))
                {
                    lastMyPartElement.Release();
                    mCurrentConfiguration.Remove(key);
                }
            }
            else
            {
                PartElement element;
                if (!mCurrentConfiguration.TryGetValue(key, out element) || element == null)
                {
                    element = PartElement.Create();
                    mCurrentConfiguration[key] = element;
                }

                // Only the side being replaced is cleared. For example, an entry for "Body" with
                // an empty mesh and material "m2" keeps the existing mesh and drops only the old
                // material before loading "m2".
                if (!string.IsNullOrEmpty(vpi.meshName[i]))
                {
                    element.ClearMeshHolder();
                }
                if (!string.IsNullOrEmpty(vpi.materialName[i]))
                {
                    element.ClearMaterial();
                }
                CreateElementAsset(key, vpi.meshName[i], vpi.materialName[i], batch);
            }
        }

        // Same immediate completion as in CreateWithConfig, but it raises the part-complete event
        // instead of marking the template factory ready.
        if (batch.totalDependentAssetNumInQueue < 1)
        {
            WWWLoaderBatch.ClearBatch(batch);
            SetFinishedLoadAsset(true);
            CallLoadPartCompleteEvent();
        }
        else
        {
            SetFinishedLoadAsset(false);
            batch.CmpInsertElementToBatch();
        }
    }

    private void ChangeAssetLoadingComplete(WWWLoaderBatch batch)
    {
        // After destruction the batch is not processed, and its reference count is decremented so
        // the batch can still be released.
        if (!mAlreadyDestroyed)
        {
            if (WWWLoaderBatch.CheckBatchValid(batch))
            {
                CommonProxy.StartCoroutineFunc(CoroutineHandleLoadingComplete(batch, null, true));
            }
        }
        else
        {
            if (batch != null)
            {
                batch.BatchRefCount--;
            }   
        }
    }

    protected override void LoadBoneAsset(WWWLoader mainAssetLoader, int paramIndex)
    {
        // paramIndex points at the type entry that LoadBoneElement wrote, so the bone name is the
        // next entry.
        string boneName = (string)mainAssetLoader.assetParams[paramIndex + 1];
        // check cache
        mGameObject = ModelResourceManager.GetInstance().TryGetCacheBone(boneName);
        if (mGameObject == null)
        {
            UnityEngine.Object obj = mainAssetLoader.Load("characterbase");
            // A missing asset is replaced by an empty GameObject so that LoadBone and the
            // animation step still get an object to work on.
            if (obj == null)
            {
                QLog.LogWarning("MultiSkinObjectSpawn's bone is null, boneName={0}", boneName);
                mGameObject = new GameObject();
            }
            else
            {
                mGameObject = UnityEngine.Object.Instantiate(obj) as GameObject;
            }
            // 独立的骨骼的资源, mainAssetLoader.url 跟 cachekey 是一样的
            ModelResourceManager.GetInstance().SetResCache(obj, ModelResourceManager.ResCacheType.GameObjectType, boneName, mEntityType);
        }
        LoadBone(mGameObject, boneName, true);
                

        // Attaches an animation that was already cached when LoadBoneElement ran while the bone
        // was still loading.
        UnityEngine.Object[] objs = TryGetCacheAnim(mAnimName);
        if (objs != null)
        {
            AddAnimClip(mGameObject, objs, mAnimName);
        }
    }

    public override GameObject CombineGameObject(GameObject root, bool changeElement = false)
    {
        try
        {
            if (root == null)
            {
                return null;
            }

            // GetComponentsInChildren skips inactive objects, so an inactive root is switched on
            // while its bones are collected and is switched off again at the end.
            bool wasActive = root.activeSelf;
            if (!wasActive)
            {
                root.SetActive(true);
            }

            mTmpMaterials.Clear();
            mDiffMatCombineIns.Clear();
            mDiffMatBones.Clear();

            // Running slot counter into mTmpCombineIns. It takes one slot per part submesh, then
            // one per material group that needs merging, so the array must hold that many entries.
            int index = 0;
            mAllBones = root.GetComponentsInChildren<Transform>();

            // 这里process CombineInstances使用的mesh数据， 必须全部准备好。否则mesh数据会报错的
            foreach (PartElement element in mCurrentConfiguration.Values)
            {
                SkinnedMeshRenderer smr = element.GetSkinnedMeshRenderer();

                int i = 0;
                for (; i < mTmpMaterials.Count; i++)
                {
                    // 对于identity，可以看作不需要多投一次drawcall了
                    if (IsMaterialEqual(mTmpMaterials[i], smr.sharedMaterial))
                    {
                        break;
                    }
                }

                // add new material
                if (i == mTmpMaterials.Count)
                {
                    mTmpMaterials.Add(smr.sharedMaterial);
                    mSameMatCombineIns[i].Clear();
                    mSameMatBones[i].Clear();
                }

                // set combineisntance
                for (int j = 0; j < smr.sharedMesh.subMeshCount; j++)
                {
                    CombineInstance ci = mTmpCombineIns[index];
                    index++;
                    ci.mesh = smr.sharedMesh;
                    ci.subMeshIndex = j;
                    mSameMatCombineIns[i].Add(ci);
                }
                // The part's own renderer object is no longer needed once its submeshes are
                // queued; Unity defers Destroy to the end of the frame.
                GameObject.Destroy(smr.gameObject);

                // set bones
                string[] boneNames = element.GetBoneNames();

                List<string> tmpAllBonesName;
                // The shared name buffer is reused unless the bone count exceeds its capacity, in
                // which case a larger list is allocated for this part.
                if (mAllBones.Length > mTmpAllBonesName.Capacity)
                {
                    tmpAllBonesName = new List<string>(mAllBones.Length);
                }
                else
                {
                    mTmpAllBonesName.Clear();
                    tmpAllBonesName = mTmpAllBonesName;
                }

                for (int allBoneIdx = 0; allBoneIdx < mAllBones.Length; allBoneIdx++)
                {
                    tmpAllBonesName.Add(mAllBones[allBoneIdx].name);
                }
                // Bones are matched by name ignoring case. A name is reported only after the last
                // transform has been checked without a match, and an unmatched bone is left out of
                // the group's bone list.
                for (int boneIdx = 0; boneIdx < boneNames.Length; boneIdx++)
                {
                    for (int allBoneIdx = 0; allBoneIdx < mAllBones.Length; allBoneIdx++)
                    {
                        if (tmpAllBonesName[allBoneIdx].Equals(boneNames[boneIdx], StringComparison.OrdinalIgnoreCase))
                        {
                            mSameMatBones[i].Add(mAllBones[allBoneIdx]);
                            break;
                        }
                        else if (allBoneIdx >= mAllBones.Length - 1)
                        {
                            ModelData model = ModelDataManager.GetInstance().GetModelData(mId);
                            VisualPropertyInfo vpi = model.GetVPI();
                            QLog.LogError("合成时装失败，骨骼不匹配，丢失的骨骼名 = {0}，待合成模型骨骼名 = {1}，vpiinfo = {2}", boneNames[boneIdx],
                                mBoneName, vpi.GetInfo());
                        }
                    }
                }
            }

            // 这里要最后确定好数据，因为mTmpCombineIns的引用前面修改了，说不定被浅拷贝过，所以保险起见如下操作
            for (int matIndex = 0; matIndex < mTmpMaterials.Count; matIndex++)
            {
                CombineInstance ci;
                // A group with several instances is merged into one temporary mesh (mergeSubMeshes
                // true gives it a single submesh); a group with one instance keeps it.
                if (mSameMatCombineIns[matIndex].Count > 1)
                {
                    ci = mTmpCombineIns[index];
                    index++;
                    Mesh tmpMesh = new Mesh();
                    tmpMesh.name = "tmpMesh";
                    tmpMesh.CombineMeshes(mSameMatCombineIns[matIndex].ToArray(), true, false);
                    ci.mesh = tmpMesh;
                }
                else
                {
                    ci = mSameMatCombineIns[matIndex][0];
                }

                ci.subMeshIndex = 0;
                mDiffMatCombineIns.Add(ci);
                // Bones are concatenated in material-group order, in the same order the combine
                // instances are added.
                mDiffMatBones.AddRange(mSameMatBones[matIndex].ToArray());
            }

            // 合成到 root mesh
            SkinnedMeshRenderer smrRoot = root.GetComponent<SkinnedMeshRenderer>();
            if (smrRoot != null)
            {
                bool tmp = false;
                // With several material groups the root mesh is combined with mergeSubMeshes
                // false, so it gets one submesh per entry, matching sharedMaterials. A new mesh is
                // created when none exists or during a part change.
                if (mDiffMatCombineIns.Count > 1)
                {
                    if (smrRoot.sharedMesh == null || changeElement)
                    {
                        smrRoot.sharedMesh = new Mesh();
                        tmp = true;
                    }
                    smrRoot.sharedMesh.CombineMeshes(mDiffMatCombineIns.ToArray(), false, false);
                }
                else
                {
                    // With a single group its mesh is used directly; it counts as newly created
                    // only if it is a merged "tmpMesh".
                    if (mDiffMatCombineIns[0].mesh.name.Equals("tmpMesh", StringComparison.OrdinalIgnoreCase))
                    {
                        tmp = true;
                    }
                    smrRoot.sharedMesh = mDiffMatCombineIns[0].mesh;
                }
                // 名字这样改了，是为了方便追踪bug，源文件没找着最终使用的资源是哪个
                if (tmp&& changeElement)
                {
                    smrRoot.sharedMesh.name = root.name + ChangeElemetMeshName;
                }
                else if (tmp)
                {
                    //新创建的mesh
                    smrRoot.sharedMesh.name = root.name + NewMeshName;
                }

                smrRoot.bones = mDiffMatBones.ToArray();
                smrRoot.sharedMaterials = mTmpMaterials.ToArray();
                // 清理 mesh 数组
                for (int i = 0; i < mDiffMatCombineIns.Count; i++)
                {
                    var item = mDiffMatCombineIns[i];
                    if (item.mesh.name.Equals("tmpMesh", StringComparison.OrdinalIgnoreCase))
                    {
                        GameObject.Destroy(item.mesh);
                    }
                }
                mDiffMatCombineIns.Clear();
            }
          
            if (!wasActive)
            {
                root.SetActive(false);
            }

            return root;
        }
        catch (System.Exception ex)
        {
            QLog.LogWarning(ex.ToString());
            return null;
        }
    }
}
