/*
 * Places per-scene props as the AOI system reports them entering range, and removes them when they
 * leave. RegistScenePrefab destroys the previous scene's objects and hooks enter and leave
 * handlers for AoiType.ScenePrefab. It loads props typed "gear" at once and registers every other
 * prop as an AOI entity keyed by its hash key. On enter, the key is looked up in
 * mCurrentScenePrefabInfoList, marked in mLoadingKeys, and its bundle is queued.
 * LoadScenePrefabComplete passes each loaded bundle to LoadScenePrefabAsset, which instantiates
 * it, matches it by name against the list for nowSceneKey, records it in ScenePrefabMap and places
 * it under the scene root.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using x3d;

public class ScenePrefabLoadManager : Singleton<ScenePrefabLoadManager> {
    //key=sceneKey,value=当前场景的scenePrefab信息;
    public Dictionary<string, List<ScenePrefabInfo>> ScenePrefabInfoDic = new Dictionary<string, List<ScenePrefabInfo>>();
    //key为prefab的hashkey,val为gameobject(prefab 实例化对象)
    Dictionary<int, GameObject> ScenePrefabMap = new Dictionary<int,GameObject>();
    //正在加载中的prefab hashkey
    HashSet<int> mLoadingKeys = new HashSet<int>();

    /// <summary>
    /// Filled by SetCurrentScenePrefabInfo, and set to null when that scene key has no entry; enter
    /// handling searches this list and not the one for nowSceneKey.
    /// </summary>
    public List<ScenePrefabInfo> mCurrentScenePrefabInfoList = null;

	/// <summary>
	/// The handler delegates are kept as fields so the instances handed to Aoi stay reachable from
	/// here.
	/// </summary>
	public Aoi.aoiDelegate ScenePrefabEnterAoi = null;
	public Aoi.aoiDelegate ScenePrefabLeaveAoi = null;

    /// <summary>
    /// Static scratch values that each registration and placement overwrites before use.
    /// </summary>
    static Vector3 mPosition = new Vector3();
    static Quaternion mRotation = new Quaternion();
    static Vector3 mScale = new Vector3();
    static Vector2 aoiPos = new Vector2();

    /// <summary>
    /// Scene whose info list LoadScenePrefabAsset indexes; ScenePrefabInfoDic[nowSceneKey] throws
    /// KeyNotFoundException if that key was never added.
    /// </summary>
    string nowSceneKey;
    //注册场景内AOI prefab
    public void RegistScenePrefab(string scenekey)
    {
        //先销毁上一个场景的prefab
        ClearScenePrefab();
        nowSceneKey = scenekey;

		ScenePrefabEnterAoi = new Aoi.aoiDelegate(onScenePrefabEnter);
		ScenePrefabLeaveAoi = new Aoi.aoiDelegate(onScenePrefabLeave);
		Aoi.GetInstance().RegisterEnterCallBackDelegate(AoiType.ScenePrefab, ScenePrefabEnterAoi);
		Aoi.GetInstance().RegisterLeaveCallBackDelegate(AoiType.ScenePrefab, ScenePrefabLeaveAoi);

        List<ScenePrefabInfo> output_list;
        if (ScenePrefabInfoDic.TryGetValue(scenekey, out output_list))
        {
            if (output_list != null)
            {
                for (int i = 0; i < output_list.Count; i++)
                {
                    ScenePrefabInfo spi = output_list[i];

                    //旋转门先做特殊处理
                    if (spi.prefabType.Equals("gear", System.StringComparison.OrdinalIgnoreCase))
                    {
                        // Gear props skip the AOI and are not put in mLoadingKeys, so placement
                        // matches them by name alone.
                        LoadScenePrefab(spi.prefabName, spi.prefabType);
                        continue;
                    }

                    // The AOI position swaps the axes and doubles them: a prop at x=10, z=30
                    // registers at (60, 20).
                    aoiPos.Set(spi.prefabPosition_z*2.0f, spi.prefabPosition_x*2.0f);
                    
                    int aoiKey = spi.hashkey;
                    Aoi.GetInstance().AddEntity(false, AoiType.ScenePrefab, aoiKey, aoiPos);
                }
            }
        }
    }

    //销毁场景内prefab
    public void ClearScenePrefab()
    {
        Dictionary<int, GameObject>.Enumerator enumerator = ScenePrefabMap.GetEnumerator();
        while (enumerator.MoveNext())
        {
            GameObject outputGameObj;
            if (ScenePrefabMap.TryGetValue(enumerator.Current.Key, out outputGameObj))
            {
                // Instances are destroyed before the map and loading set are cleared, so no stale
                // object stays in the scene.
                MonoBehaviour.DestroyImmediate(outputGameObj);
            }
        }
        
        ScenePrefabMap.Clear();
        mLoadingKeys.Clear();
    }

    public void SetCurrentScenePrefabInfo(string sceneKey)
    {
        ScenePrefabInfoDic.TryGetValue(sceneKey, out mCurrentScenePrefabInfoList);
    }

	void onScenePrefabEnter(AoiType type, int type_id)
	{
        if (type == AoiType.ScenePrefab)
        {
            // Repeated enter events for a key that is placed or still loading start no second
            // load.
            if (ScenePrefabMap.ContainsKey(type_id) || mLoadingKeys.Contains(type_id))
            {
                return;
            }

            // Find returns null when no entry has this hash key, and the lines below then throw.
            ScenePrefabInfo spi = mCurrentScenePrefabInfoList.Find(delegate(ScenePrefabInfo spinfo)
            {
                return spinfo.hashkey == type_id ? true : false;
            });

            // The key is marked before the load starts, so an enter event that comes before
            // completion is ignored.
            mLoadingKeys.Add(type_id);
            LoadScenePrefab(spi.prefabName, spi.prefabType);      
        }
	}
	
	void onScenePrefabLeave(AoiType type, int type_id)
	{
        // Leaving while the prop is still loading changes nothing, and the object is still placed
        // when its load completes.
        if (type == AoiType.ScenePrefab &&  ScenePrefabMap.ContainsKey(type_id))
        {
            GameObject outputGameObj;
            if (ScenePrefabMap.TryGetValue(type_id, out outputGameObj))
            {
                MonoBehaviour.DestroyImmediate(outputGameObj);
            }
            ScenePrefabMap.Remove(type_id);
        }            
        
	}


    void LoadScenePrefab(string prefabName, string prefabType) 
    {
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(LoadScenePrefabComplete, null, null, null, false);
        batch.SetBatchName("ScenePrefabLoad");

        DependentWWWAssetLoader block = new DependentWWWAssetLoader();

        // The shared StringBuffer is reset before reuse; type "tree" and name "pine" give
        // "map/model/tree/pine.unity3d".
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("map/model/{0}/{1}.unity3d", prefabType, prefabName);
        string filePath = Util.GetAssetPath(CommonConst.StringBuffer.ToString());
        block = BatchManager.instance.AddDependentLoaderToBatch(batch, filePath, null, null, AssetPRI.DownloadPRI_High);
        block.MainLoader.assetParams.Clear();
        // The completion handler only checks that this parameter exists; the prop is identified
        // later by the instance name.
        block.MainLoader.assetParams.Add(prefabType);

        if (batch.totalDependentAssetNumInQueue < 1)
            WWWLoaderBatch.ClearBatch(batch);
        else
            batch.CmpInsertElementToBatch();
    }

    public void LoadScenePrefabComplete(WWWLoaderBatch LoaderBatch)
    {
        // Unfinished batches and batches that reported an error are returned from here, before the
        // validity check.
        if (LoaderBatch == null || !LoaderBatch.Flag_BatchHasCompleted || LoaderBatch._isErrorLoaderExist || LoaderBatch.dependentLoaderQueue == null)
        {
            return;
        }

        if (!WWWLoaderBatch.CheckBatchValid(LoaderBatch))
            return;
        
        for (int i = 0, imax = LoaderBatch.dependentLoaderQueue.Count; i < imax; ++i)
        {
            DependentWWWAssetLoader subLoaderBatch = LoaderBatch.dependentLoaderQueue[i];
            // A loader with no parameter ends handling of the whole batch, so the loaders after it
            // are not placed.
            if (subLoaderBatch == null || subLoaderBatch.MainLoader.assetParams == null || subLoaderBatch.MainLoader.assetParams.Count < 1)
            {
                LoaderBatch.BatchRefCount--;
                return;
            }

            WWWLoader mainLoader = subLoaderBatch.GetMainAssetLoader();
            if (mainLoader != null)
            {
                LoadScenePrefabAsset(ref mainLoader);
            }
        }
        LoaderBatch.BatchRefCount--;
    }
    void LoadScenePrefabAsset(ref WWWLoader mainAssetLoader)
    {
        GameObject newGameObj = mainAssetLoader.Instantiate() as GameObject;

        ScenePrefabInfo scenePrefabInfo = new ScenePrefabInfo();
        // Matching is by lower-cased object name against prefab name among props not yet placed;
        // a prop still loading wins, otherwise the last match, and with no match a blank info is used.
        for (int i = 0; i < ScenePrefabInfoDic[nowSceneKey].Count; i++)
        {
            ScenePrefabInfo info = ScenePrefabInfoDic[nowSceneKey][i];
            if (newGameObj.name.ToLower() == info.prefabName.ToLower() && !ScenePrefabMap.ContainsKey(info.hashkey))
            {
                scenePrefabInfo = info;
                if (mLoadingKeys.Contains(info.hashkey))
                    break;
            }
        }
        // With no match this removes the blank info's default hash key from the loading set.
        mLoadingKeys.Remove(scenePrefabInfo.hashkey);

        // Add throws when the hash key is already present; the match above skips props already
        // placed.
        ScenePrefabMap.Add(scenePrefabInfo.hashkey, newGameObj);

        mPosition.Set(scenePrefabInfo.prefabPosition_x, scenePrefabInfo.prefabPosition_y, scenePrefabInfo.prefabPosition_z);
        mRotation.Set(scenePrefabInfo.prefabRotation_x, scenePrefabInfo.prefabRotation_y, scenePrefabInfo.prefabRotation_z, scenePrefabInfo.prefabRotation_w);
        mScale.Set(scenePrefabInfo.prefabScale_x, scenePrefabInfo.prefabScale_y, scenePrefabInfo.prefabScale_z);

        // The parent is set first, so position and rotation below are world values while
        // localScale is relative to the scene root.
        newGameObj.transform.parent = TerrainHelper.GetInstance().SceneRootTransform;
        newGameObj.transform.position = mPosition;
        newGameObj.transform.rotation = mRotation;
        newGameObj.transform.localScale = mScale;

        if (scenePrefabInfo.attachedScript != null && scenePrefabInfo.attachedScript.Count > 0)
        {
            try
            {
                foreach (AttachedScriptInfo scriptInfo in scenePrefabInfo.attachedScript.Values)
                {

                    // Paths are resolved under the scene root, not under the new instance.
                    Transform transform = TerrainHelper.GetInstance().SceneRootTransform.Find(scriptInfo.GameObjectPathName);
                    if (transform != null)
                    {
                        // An unqualified name is tried first, then the x3dLogic assembly, so
                        // "Door" becomes "Door,x3dLogic"; that second lookup throws when the type
                        // is still unknown.
                        System.Type script_type = System.Type.GetType(scriptInfo.scriptName);
                        if (script_type == null)
                        {
                            string type_string = string.Format("{0},x3dLogic", scriptInfo.scriptName);
                            script_type = System.Type.GetType(type_string, true);
                        }

                        if (script_type != null)
                        {
                            // A type that does not derive from GearParent gives null here, and the
                            // first property call then throws into the catch below.
                            GearParent script = transform.gameObject.AddComponent(script_type) as GearParent;
                            foreach (KeyValuePair<string, double> keyValue in scriptInfo.floatProp)
                            {
                                // Property values are stored as doubles and narrowed to float.
                                script.SetFloatPropValue(keyValue.Key, (float)keyValue.Value);
                            }

                            foreach (KeyValuePair<string, int> keyValue in scriptInfo.intProp)
                            {
                                script.SetIntPropValue(keyValue.Key, keyValue.Value);
                            }

                            foreach (KeyValuePair<string, bool> keyValue in scriptInfo.boolProp)
                            {
                                script.SetBoolPropValue(keyValue.Key, keyValue.Value);
                            }

                            foreach (KeyValuePair<string, SimpleVecto3> keyValue in scriptInfo.vector3Prop)
                            {
                                script.SetVector3PropValue(keyValue.Key, new Vector3((float)keyValue.Value.x, (float)keyValue.Value.y, (float)keyValue.Value.z));
                            }
                        } 
                    }
                    else
                    {
                        QLog.LogWarning("GameObject need attach script not found, gameobject path = {0} !", scriptInfo.GameObjectPathName);
                    }

                }
            }
            catch (System.Exception ex)
            {
                // One failing script stops the attachment of the rest, but the instance stays
                // placed and recorded.
                QLog.LogWarning("Attach script exception {0}", ex.ToString());
            }

        }

    }
}
