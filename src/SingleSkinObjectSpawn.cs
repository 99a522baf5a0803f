/*
 * Builds a character from one skinned mesh. CreateWithConfig puts the mesh, material, bone and
 * animation loads into one loader batch, and finishes at once if nothing was queued. LoadBoneAsset
 * builds the bone hierarchy from the loaded bundle and adds any cached animation clips.
 * CombineGameObject then moves the part's mesh, materials and bones, matched by name, onto the
 * root's SkinnedMeshRenderer. ChangeMaterial swaps the renderer material, either from the cache at
 * once or through a separate batch whose callback applies it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public sealed class SingleSkinObjectSpawn : SkinObjectSpawn
{
	/// <summary>
	/// The same key names the element in LoadElement and is looked up in mCurrentConfiguration by
	/// CombineGameObject, so the two must agree.
	/// </summary>
	private static string partName = "body";

	public SingleSkinObjectSpawn(int id, int sceneKey, EntityType eType, bool useDummyRes, bool rapidCreate)
	{
		// Reset runs first, so the assignments below are the values that remain.
		Reset();
		mId = id;
		mSceneKey = sceneKey;
		mEntityType = eType;
		mIsUseDummyRes = useDummyRes;
		mRapidCreate = rapidCreate;
	}

	public override void CreateWithConfig(VisualPropertyInfo vpi)
	{
		mTemplateFactory = TemplateFactoryManager.GetInstance().GetTemplateFactory(mTemplateKey);
		// When dummy resources are used, nothing more is loaded here.
		if (!TryUseDummyRes(vpi))
		{
			if (!vpi.CheckIsValidSingleSkin())
			{
				QLog.LogWarning("Create SingleSkinObjectSpawn failed:invalid VisualPropertyInfo");
				return;
			}
			WWWLoaderBatch wWWLoaderBatch = BatchManager.instance.CreateBatchLoader(AssetLoadingComplete, AssetNotFoundHandle, mRapidCreate);
			wWWLoaderBatch.SetBatchName("SingleSkinObjectSpawn");
			mBoneName = vpi.boneName;
			mAnimName = vpi.animName;
			// Only the first mesh name and the first material name are used.
			LoadElement(partName, vpi.meshName[0], vpi.materialName[0], wWWLoaderBatch);
			LoadBoneElement(wWWLoaderBatch);
			// If everything was already available, the batch is discarded and the spawn is marked
			// ready at once; otherwise completion arrives through AssetLoadingComplete once the
			// batch is queued.
			if (wWWLoaderBatch.totalDependentAssetNumInQueue < 1)
			{
				WWWLoaderBatch.ClearBatch(wWWLoaderBatch);
				SetFinishedLoadAsset(true);
				SetTemplateFactoryReady();
			}
			else
			{
				SetFinishedLoadAsset(false);
				wWWLoaderBatch.CmpInsertElementToBatch();
			}
		}
	}

	private void LoadBoneElement(WWWLoaderBatch batch)
	{
		// Missing names only log a warning; loading still goes ahead with the empty name.
		if (string.IsNullOrEmpty(mBoneName))
		{
			QLog.LogWarning("SingleSkinObjectSpawn LoadBoneElement, boneName is null. sceneKey={0}, animName={1}, type= {2}", mSceneKey, mAnimName, mEntityType);
		}
		if (string.IsNullOrEmpty(mAnimName))
		{
			QLog.LogWarning("SingleSkinObjectSpawn LoadBoneElement, animName is null. sceneKey={0}, boneName={1}, type= {2}", mSceneKey, mBoneName, mEntityType);
		}
		AssetPRI priority = AssetPRI.DownloadPRI_Common;
		if (mRapidCreate)
		{
			priority = AssetPRI.DownloadPRI_High;
		}
		string resPath = GetResPath(mBoneName);
		DependentWWWAssetLoader boneLoader = BatchManager.instance.AddDependentLoaderToBatch(batch, resPath, null, null, priority, false);
		// The count taken before adding is the index of the type tag, with the name stored right
		// after it. For example, with 2 existing params, 2 is recorded, the tag goes to 2 and the
		// name to 3, which matches how LoadBoneAsset reads paramIndex + 1.
		batch.batchParams.Add(boneLoader.MainLoader.assetParams.Count);
		boneLoader.MainLoader.assetParams.Add(AssetType.BoneAsset);
		boneLoader.MainLoader.assetParams.Add(mBoneName);
		string result = mAnimName;
		// Cached clips skip the download; only the dependency is recorded, and LoadBoneAsset
		// attaches them.
		UnityEngine.Object[] cachedAnims = TryGetCacheAnim(mAnimName);
		if (cachedAnims == null)
		{
			string animResPath = GetResPath(mAnimName);
			DependentWWWAssetLoader animLoader = BatchManager.instance.AddDependentLoaderToBatch(batch, animResPath, null, null, priority, false);
			batch.batchParams.Add(animLoader.MainLoader.assetParams.Count);
			animLoader.MainLoader.assetParams.Add(AssetType.AnimationAsset);
			animLoader.MainLoader.assetParams.Add(mAnimName);
		}
		else
		{
			AddAnimDependResKey(result);
		}
	}

	private UnityEngine.Object[] GetSubAnimList(UnityEngine.Object[] animList)
	{
		List<string> subAnimNameList = VisualPropertyInfo.GetSubAnimNameList();
		// Clips keep the order of animList; only those whose names appear in the sub-animation
		// list are kept.
		List<AnimationClip> list = new List<AnimationClip>(subAnimNameList.Count);
		for (int i = 0; i < animList.Length; i++)
		{
			AnimationClip clip = animList[i] as AnimationClip;
			if (subAnimNameList.Contains(clip.name))
			{
				list.Add(clip);
			}
		}
		return list.ToArray();
	}

	protected override void LoadBoneAsset(WWWLoader mainAssetLoader, int paramIndex = 0)
	{
		string boneName = (string)mainAssetLoader.assetParams[paramIndex + 1];
		// If the bundle has no "characterbase" asset, an empty GameObject is used so that LoadBone
		// still runs.
		UnityEngine.Object original = mainAssetLoader.Load("characterbase");
		GameObject gameObject;
		if (original == null)
		{
			QLog.LogWarning("SingleSkinObjectSpawn's characterBase is null, boneName={0}", boneName);
			gameObject = new GameObject();
		}
		else
		{
			gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
		}
		LoadBone(gameObject, boneName, false);
		UnityEngine.Object[] cachedAnims = TryGetCacheAnim(mAnimName);
		if (cachedAnims != null)
		{
			AddAnimClip(mGameObject, cachedAnims, mAnimName);
		}
	}

	public override bool ChangeMaterial(string materialName)
	{
		// Spawns using dummy resources refuse material changes and return false.
		if (mIsUseDummyRes)
		{
			return false;
		}
		mIsChangedElement = true;
		Material material = ModelResourceManager.GetInstance().TryGetCacheMaterial(materialName);
		// A cache hit applies the material at once; a miss loads it in its own batch, handled by
		// ChangeMaterialLoadingComplete.
		if (material == null)
		{
			string resPath = GetResPath(materialName);
			WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(ChangeMaterialLoadingComplete, null, false);
			batch.SetBatchName("SingleSkinObject ChangeMaterial");
			DependentWWWAssetLoader dependentWWWAssetLoader = BatchManager.instance.AddDependentLoaderToBatch(batch, resPath, null, null, AssetPRI.DownloadPRI_Common, false);
			dependentWWWAssetLoader.MainLoader.assetParams.Add(AssetType.TextureAsset);
			dependentWWWAssetLoader.MainLoader.assetParams.Add(materialName);
			batch.CmpInsertElementToBatch();
		}
		else
		{
			ChangeMaterialInternal(material, materialName);
		}
		return true;
	}

	private void ChangeMaterialLoadingComplete(WWWLoaderBatch batch)
	{
		// Once the object is destroyed, the only step left is releasing the batch reference.
		if (mAlreadyDestroyed)
		{
			if (batch != null)
			{
				batch.BatchRefCount--;
			}
		}
		else
		{
			if (!WWWLoaderBatch.CheckBatchValid(batch))
			{
				return;
			}
			int count = batch.dependentLoaderQueue.Count;
			for (int i = 0; i < count; i++)
			{
				WWWLoader mainLoader = batch.dependentLoaderQueue[i].MainLoader;
				// A malformed loader releases the reference and stops the loop, so later loaders
				// in the batch are not applied.
				if (mainLoader == null || mainLoader.assetParams == null || mainLoader.assetParams.Count < 2)
				{
					batch.BatchRefCount--;
					return;
				}
				string materialName = (string)mainLoader.assetParams[1];
				Material material = ModelResourceManager.GetInstance().TryGetCacheMaterial(materialName);
				if (material == null)
				{
					// The material loaded from the bundle is cached under its name, so later
					// ChangeMaterial calls take the cache path.
					LoadMaterialFromBundle(ref material, mainLoader, materialName);
					ModelResourceManager.GetInstance().SetResCache(material, ModelResourceManager.ResCacheType.MaterialType, materialName, mEntityType);
				}
				ChangeMaterialInternal(material, materialName);
			}
			batch.BatchRefCount--;
		}
	}

	private void ChangeMaterialInternal(Material mat, string materialName)
	{
		// Does nothing if the material, object or renderer is missing; the dependency key is
		// recorded only when the material is actually applied.
		if (mat != null && mGameObject != null && mGameObject.GetComponent<Renderer>() != null)
		{
			mGameObject.GetComponent<Renderer>().sharedMaterial = mat;
			AddDependResKey(ModelResourceManager.ResCacheType.MaterialType, materialName, true);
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
			// An inactive root is switched on for the rebinding and switched off again at the end.
			bool activeSelf = root.activeSelf;
			if (!activeSelf)
			{
				root.SetActive(true);
			}
			mTmpMaterials.Clear();
			mDiffMatBones.Clear();
			// The root's transforms are gathered once and reused on later calls.
			if (mAllBones == null)
			{
				mAllBones = root.GetComponentsInChildren<Transform>();
			}
			mCurrentConfiguration.TryGetValue(partName, out var value);
			SkinnedMeshRenderer skinnedMeshRenderer = value.GetSkinnedMeshRenderer();
			mTmpMaterials.AddRange(skinnedMeshRenderer.sharedMaterials);
			string[] boneNames = value.GetBoneNames();
			List<string> list;
			// The shared name list is reused unless it is too small, in which case a new list is
			// allocated.
			if (mAllBones.Length > mTmpAllBonesName.Capacity)
			{
				list = new List<string>(mAllBones.Length);
			}
			else
			{
				mTmpAllBonesName.Clear();
				list = mTmpAllBonesName;
			}
			for (int i = 0; i < mAllBones.Length; i++)
			{
				list.Add(mAllBones[i].name);
			}
			// For each bone name, in order, the first transform with an exactly equal name is
			// added. For example, names {"hip","spine"} give the bones [hip, spine]; a name with
			// no match is skipped.
			for (int j = 0; j < boneNames.Length; j++)
			{
				for (int k = 0; k < mAllBones.Length; k++)
				{
					if (list[k].Equals(boneNames[j], StringComparison.Ordinal))
					{
						mDiffMatBones.Add(mAllBones[k]);
						break;
					}
				}
			}
			SkinnedMeshRenderer rootRenderer = root.GetComponent<SkinnedMeshRenderer>();
			if (rootRenderer == null)
			{
				rootRenderer = root.AddComponent<SkinnedMeshRenderer>();
			}
			rootRenderer.sharedMesh = skinnedMeshRenderer.sharedMesh;
			rootRenderer.bones = mDiffMatBones.ToArray();
			rootRenderer.sharedMaterials = mTmpMaterials.ToArray();
			// The source renderer's object is destroyed once its mesh, bones and materials have
			// been moved to the root.
			UnityEngine.Object.Destroy(skinnedMeshRenderer.gameObject);
			if (!activeSelf)
			{
				root.SetActive(false);
			}
			return root;
		}
		catch (Exception ex)
		{
			// Any exception is logged and the method returns null.
			QLog.LogWarning(ex.ToString());
			return null;
		}
	}
}
