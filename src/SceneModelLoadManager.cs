/*
 * Loads and builds a scene's models in two phases during a scene change. LoadSceneBaseModel starts
 * a lightmap batch and a base-asset batch side by side; each completion sets its own flag, and
 * LoadSceneBaseModelComplete starts the base creation coroutine only once both are set. That
 * coroutine walks the scene's SceneModelInfoProto tree under the scene root, instantiating models
 * tagged SceneBase and pushing every other model into a heap keyed by its squared horizontal
 * distance from the player. LoadSceneAuxModel later drains that heap one entry at a time, loading
 * the entry's missing fbx and mat assets before building it, then static-batches the collected
 * combine groups and clears the prefab and material caches. PrepareLoadSceneModel raises a stop
 * flag that the aux coroutine checks between steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using LuaInterface;

public class SceneModelLoadManager : Singleton<SceneModelLoadManager>
{
    public delegate void SceneModelLoadComplete();

    public delegate void LoadSceneAssetDoneCallback();

    /// <summary>
    /// Pending model kept in the heap for the aux phase; CompareTo orders entries by priority
    /// alone, smaller priority first, and equal priorities compare as 0.
    /// </summary>
    public struct WaitForCreateSceneModelInfo : IComparable<WaitForCreateSceneModelInfo>
    {
        public Transform parent;

        public SceneModelInfoProto smi;

        public double priority;

        public int CompareTo(WaitForCreateSceneModelInfo other)
        {
            if (priority < other.priority)
            {
                return -1;
            }
            else if (priority > other.priority)
            {
                return 1;
            }

            return 0;
        }
    }

    public SceneModelLoadComplete OnSceneBaseModelLoad;
    public SceneModelLoadComplete OnSceneAuxModelLoad;

    /// <summary>
    /// Scene name to container name to category to asset file names; CreateSceneBaseModel reads the
    /// SceneBase container of the loading scene, and each category key is passed on with its
    /// assets.
    /// </summary>
    public Dictionary<string, Dictionary<string, Dictionary<string, List<string>>>> mSceneFbxMatInfoDic = new Dictionary<string, Dictionary<string, Dictionary<string, List<string>>>>();
    /// <summary>
    /// Scene name to the root records of that scene's model tree, read by RealCreateSceneBaseModel.
    /// </summary>
    public Dictionary<string, List<SceneModelInfoProto>> mSceneModelInfoProtoDic = new Dictionary<string, List<SceneModelInfoProto>>();

    /// <summary>
    /// Filled with deferred models during the base phase and emptied by the aux phase.
    /// </summary>
    private Navigation.BinaryHeap<WaitForCreateSceneModelInfo> mWaitForCreateSceneModelInfoList = new Navigation.BinaryHeap<WaitForCreateSceneModelInfo>();

    /// <summary>
    /// Prefab and material caches keyed by model name and material name; SceneModelAoiManagerr
    /// reads both when an AOI entity enters.
    /// </summary>
    public Dictionary<string, GameObject> mSceneModelDic = new Dictionary<string, GameObject>();
    public Dictionary<string, Material> mSceneMatDic = new Dictionary<string, Material>();
    /// <summary>
    /// Nodes marked combine that have children, batched at the end of the aux phase.
    /// </summary>
    public List<GameObject> mCombineGroupList = new List<GameObject>();

    private string mLoadingSceneName = string.Empty;
    /// <summary>
    /// The base models are built only when both flags are true, whichever load finishes last.
    /// </summary>
    private bool mLoadingLightMapComplete = false;
    private bool mLoadingBaseAssetComplete = false;
    /// <summary>
    /// Only the x and z components are used, for the distance priority of deferred models.
    /// </summary>
    private Vector3 mPlayerPosition;

    /// <summary>
    /// Set by PrepareLoadSceneModel and cleared by LoadSceneAuxModel; the aux coroutine stops at
    /// its next checkpoint while it is true.
    /// </summary>
    private bool mStopLoadPrevSceneAuxModel = false;

    /// <summary>
    /// These Lua callbacks are read from TerrainHelper at each use (the current change's ones).
    /// </summary>
    private LuaFunction NotifyProgressStage { get { return TerrainHelper.GetInstance().NotifyProgressStage; } }
    private LuaFunction NotifyTipsStage { get { return TerrainHelper.GetInstance().NotifyTipsStage; } }

    /// <summary>
    /// Returns null both when the name is missing and when the stored material compares equal to
    /// null.
    /// </summary>
    public Material GetSceneMaterial(string matName)
    {
        Material mat;
        if (mSceneMatDic.TryGetValue(matName, out mat) && mat != null)
        {
            return mat;
        }

        return null;
    }

    public void AddSceneMaterial(string matName, Material mat)
    {
        // Null or empty names and null materials are ignored; an existing entry with the same name
        // is replaced.
        if (String.IsNullOrEmpty(matName) || mat == null)
        {
            return;
        }

        mSceneMatDic[matName] = mat;
    }

    public void LoadSceneBaseModel(string sceneName, Vector3 playerPosition)
    {
        QLog.Log(String.Format("[key-path] [ChangeScene] 3.2 - Load Scene Base Model Begin {0}, Time:{1}", sceneName, Time.realtimeSinceStartup));
        mLoadingSceneName = sceneName;
        mPlayerPosition = playerPosition;
        // The flags are reset before either load starts, because the base-asset path can finish
        // synchronously inside CreateSceneBaseModel when the scene has no base assets.
        mLoadingLightMapComplete = false;
        mLoadingBaseAssetComplete = false;

        CreateSceneLightMapAsset();
        CreateSceneBaseModel();
    }

    private void CreateSceneLightMapAsset()
    {
        WWWLoaderBatch sceneLightMapLoader = BatchManager.instance.CreateBatchLoader((b) => { LoadLightMapComplete(b); });
        sceneLightMapLoader.SetBatchName("SceneLightMapLoad");
        string lightmapAssetFilename = TerrainHelper.GetInstance().GetLightMapFileBundle(mLoadingSceneName);
        string url = Util.GetAssetPath(lightmapAssetFilename);
        BatchManager.instance.AddDependentLoaderToBatch(sceneLightMapLoader, url, null, null, AssetPRI.DownloadPRI_Superlative_Sync);
        sceneLightMapLoader.CmpInsertElementToBatch();
    }

    //场景光照图
    private void LoadLightMapComplete(WWWLoaderBatch batch)
    {
        // On an invalid batch the lightmap flag stays false, so this path never starts the base
        // creation.
        if (!WWWLoaderBatch.CheckBatchValid(batch))
        {
            QLog.Log("Load Light map error");
            return;
        }
        QLog.Log(String.Format("[key-path] [ChangeScene] 3.4.1 - Load Lightmap Complete Begin, Time:{0}", Time.realtimeSinceStartup));
        for (int i = 0; i < batch.dependentLoaderQueue.Count; i++)
        {
            DependentWWWAssetLoader loader = batch.dependentLoaderQueue[i];
            // A null loader releases the batch and returns without setting the lightmap flag.
            if (loader == null)
            {
                batch.BatchRefCount--;
                return;
            }
            WWWLoader wwwLoader = loader.GetMainAssetLoader();
            if (wwwLoader != null)
            {
                Texture2D lightmap0 = wwwLoader.assetBundle.LoadAsset("Lightmap-0_comp_light") as Texture2D;
                Texture2D lightmap1 = wwwLoader.assetBundle.LoadAsset("Lightmap-1_comp_light") as Texture2D;
                // Both textures must be present; they become the two lightmap slots in
                // non-directional mode, and slot 0 is also kept in TerrainHelper.
                if (lightmap0 != null && lightmap1 != null)
                {
                    LightmapData lightmapData = new LightmapData();
                    lightmapData.lightmapColor = lightmap0;
                    LightmapData lightmapData1 = new LightmapData();
                    lightmapData1.lightmapColor = lightmap1;
                    TerrainHelper.mainscene_lightmap_data = lightmapData;
                    LightmapSettings.lightmaps = new LightmapData[] { lightmapData, lightmapData1 };
                    LightmapSettings.lightmapsMode = LightmapsMode.NonDirectional;
                    QLog.Log(String.Format("[key-path] [ChangeScene] 3.4.2 - Load Lightmap Successfully, Time:{0}", Time.realtimeSinceStartup));
                }
                else
                {
                    // A missing texture is only logged, and the lightmap step still counts as
                    // complete below.
                    QLog.LogWarning(String.Format("[key-path] [ChangeScene] 3.4.2 - Error: Fail to Load Lightmap, Time:{0}", Time.realtimeSinceStartup));
                }
            }
        }
        // The batch reference is released once, after every loader has been read.
        batch.BatchRefCount--;
        QLog.Log(String.Format("[key-path] [ChangeScene] 3.4.3 - Load Lightmap Complete End, Time:{0}", Time.realtimeSinceStartup));

        mLoadingLightMapComplete = true;
        LoadSceneBaseModelComplete();
    }

    private void CreateSceneBaseModel()
    {
        // Stays empty when the scene or its SceneBase container is unknown, which makes
        // BatchLoadSceneAsset take its no-asset path at once.
        Dictionary<string, List<string>> assetDict = new Dictionary<string, List<string>>();

        const string sceneContainer = "SceneBase";
        //  获取fbx和mat信息
        Dictionary<string, Dictionary<string, List<string>>> sceneModelCategotyDict;
        if (mSceneFbxMatInfoDic.TryGetValue(mLoadingSceneName, out sceneModelCategotyDict) &&
            sceneModelCategotyDict != null && sceneModelCategotyDict.ContainsKey(sceneContainer))
        {
            assetDict = sceneModelCategotyDict[sceneContainer];
        }

        BatchLoadSceneAsset(
            sceneContainer,
            assetDict,
            AssetPRI.DownloadPRI_Superlative_Sync,
            NoSceneBaseAssetCallback,
            (b) => { LoadSceneAssetCallback(b, LoadSceneBaseAssetDoneCallback); }
        );
    }

    private void BatchLoadSceneAsset(string batchName,
        Dictionary<string, List<string>> assetDict,
        AssetPRI priority,
        LoadSceneAssetDoneCallback noCallback,
        WWWLoaderBatch.BatchComplete LoadCallback)
    {
        // If every category list is null or empty, noCallback runs synchronously and no batch is
        // created.
        bool noAssetLoad = true;
        foreach (var category in assetDict)
        {
            List<string> assetList = category.Value;

            if (assetList != null && assetList.Count > 0)
            {
                noAssetLoad = false;
                break;
            }
        }
        if (noAssetLoad)
        {
            noCallback();
            return;
        }
        WWWLoaderBatch wwwLoaderBatch = BatchManager.instance.CreateBatchLoader(LoadCallback, LoadSceneComponentAssetNotFoundCallback);
        wwwLoaderBatch.SetBatchName("SceneLoad-" + batchName);
        foreach (var category in assetDict)
        {
            List<string> assetList = category.Value;
            if (assetList != null && assetList.Count > 0)
            {
                for (int i = 0; i < assetList.Count; i++)
                {
                    // One dependent loader per asset name; its main loader carries two parameters,
                    // the file name without extension and the category key, which
                    // LoadSceneAssetCallback reads back at indices 0 and 1.
                    string assetFilename = TerrainHelper.GetInstance().GetSceneModelAssetFileBundle(assetList[i], category.Key);
                    string url = Util.GetAssetPath(assetFilename);
                    DependentWWWAssetLoader dependentWWWAssetLoader =
                        BatchManager.instance.AddDependentLoaderToBatch(wwwLoaderBatch, url, null, null, priority);
                    dependentWWWAssetLoader.MainLoader.assetParams.Add(Path.GetFileNameWithoutExtension(assetList[i]));
                    dependentWWWAssetLoader.MainLoader.assetParams.Add(category.Key);
                }
            }
        }
        wwwLoaderBatch.CmpInsertElementToBatch();
    }

    private void LoadSceneAssetCallback(WWWLoaderBatch batch, LoadSceneAssetDoneCallback loadDonecallback)
    {
        // On an invalid batch, or on a loader without parameters further down, loadDonecallback is
        // never called.
        if (!WWWLoaderBatch.CheckBatchValid(batch))
        {
            QLog.Log(String.Format("Load Scene Asset Error: {0}", batch.GetBatchName()));
            return;
        }

        for (int i = 0; i < batch.dependentLoaderQueue.Count; i++)
        {
            DependentWWWAssetLoader loader = batch.dependentLoaderQueue[i];
            if (loader == null || loader.MainLoader.assetParams == null || loader.MainLoader.assetParams.Count < 1)
            {
                batch.BatchRefCount--;
                return;
            }

            WWWLoader wwwLoader = loader.GetMainAssetLoader();
            if (wwwLoader != null)
            {
                string name = wwwLoader.assetParams[0].ToString();
                string category = wwwLoader.assetParams[1].ToString();
                // Categories are matched by substring, fbx before mat; a prefab replaces any
                // cached one, while a material is loaded only when none is cached under that name.
                if (category.Contains("fbx"))
                {
                    mSceneModelDic[name] = wwwLoader.assetBundle.LoadAsset(name) as GameObject;
                }
                else if (category.Contains("mat"))
                {
                    if (GetSceneMaterial(name) == null)
                    {
                        Material mat = wwwLoader.assetBundle.LoadAsset(name, typeof(Material)) as Material;
                        AddSceneMaterial(name, mat);
                    }
                }
            }
        }

        batch.BatchRefCount--;

        // The done callback runs after the batch reference has been released.
        loadDonecallback();
    }

    private void LoadSceneComponentAssetNotFoundCallback(WWWLoaderBatch batch, string url)
    {
        QLog.Log("[key-path] [ChangeScene] LoadSceneComponentAssetNotFoundCallback {0}", url);
    }

    private void NoSceneBaseAssetCallback()
    {
        QLog.Log(String.Format("[key-path] [ChangeScene] 3.2 - No Scene Base Asset, Load Scene Base End, Time:{0}", Time.realtimeSinceStartup));
        mLoadingBaseAssetComplete = true;
        LoadSceneBaseModelComplete();
    }

    private void LoadSceneBaseAssetDoneCallback()
    {
        QLog.Log(String.Format("[key-path] [ChangeScene] 3.2 - Load Scene Base Asset End, Time:{0}", Time.realtimeSinceStartup));
        mLoadingBaseAssetComplete = true;
        LoadSceneBaseModelComplete();
    }

    private void LoadSceneBaseModelComplete()
    {
        // Called by both completions; for example, if the lightmap finishes first only its flag is
        // true and nothing happens, and the base-asset completion then finds both true and starts
        // the coroutine.
        if (mLoadingLightMapComplete &&
            mLoadingBaseAssetComplete)
        {
            Util.StartCoroutineFunc(RealCreateSceneBaseModel());
        }
    }

    private IEnumerator RealCreateSceneBaseModel()
    {
        if (NotifyProgressStage != null)
        {
            NotifyProgressStage.Call("LoadSceneMesh");
        }
        QLog.Log(String.Format("[key-path] [ChangeScene] Create Scene Base Model Begin, Time:{0}", Time.realtimeSinceStartup));
        List<SceneModelInfoProto> sceneModelInfoProtoList = null;
        // When the model list or the scene root is missing, a warning is logged and the coroutine
        // ends without sending the later stages or calling OnSceneBaseModelLoad.
        if (mSceneModelInfoProtoDic.TryGetValue(mLoadingSceneName, out sceneModelInfoProtoList) &&
            sceneModelInfoProtoList != null && TerrainHelper.GetInstance().SceneRoot != null)
        {
            QLog.Log(String.Format("[key-path] [ChangeScene] LoadSceneBaseMesh Create Group Mesh GameObject Begin, Time:{0}", Time.realtimeSinceStartup));
            // Clearing here leaves the heap holding only the models deferred for this scene.
            mWaitForCreateSceneModelInfoList.Clear();
            CreateGroupMeshGameObject(sceneModelInfoProtoList, TerrainHelper.GetInstance().SceneRootTransform, "SceneBase");
            QLog.Log(String.Format("[key-path] [ChangeScene] LoadSceneBaseMesh Create Group Mesh GameObject End, Time:{0}", Time.realtimeSinceStartup));
        }
        else
        {
            QLog.LogWarning(String.Format("Error: [ChangeScene] 3.2.1 -  Create Scene Base Model Error, Time:{0}", Time.realtimeSinceStartup));
            yield break;
        }

        // Each yield moves the next progress stage to a later frame.
        yield return null;
        if (NotifyProgressStage != null)
        {
            NotifyProgressStage.Call("LoadSceneMeshEnd");
        }

        yield return null;
        if (NotifyProgressStage != null)
        {
            NotifyProgressStage.Call("SceneModelLoadEnd");
        }

        // Called without a null check, so a handler has to be assigned before loading starts.
        OnSceneBaseModelLoad();
        QLog.Log(String.Format("[key-path] [ChangeScene] 3.5 - Create Scene Base Model End, Time:{0}", Time.realtimeSinceStartup));
    }

    private void CreateGroupMeshGameObject(List<SceneModelInfoProto> sceneModelInfoDic, Transform parent, string tag)
    {
        for (int i = 0, iEnd = sceneModelInfoDic.Count; i < iEnd; i++)
        {
            CreateOneMeshGameObject(sceneModelInfoDic[i], parent, tag);
        }
    }

    private void CreateOneMeshGameObject(SceneModelInfoProto smi, Transform parent, string tag)
    {
        GameObject go = null;

        //创建mesh
        if (smi.type.Equals("Model", StringComparison.OrdinalIgnoreCase))
        {
            //标记不相同的mesh先不创建
            if (!string.IsNullOrEmpty(tag) && !smi.tag.Equals(tag, StringComparison.OrdinalIgnoreCase))
            {
                WaitForCreateSceneModelInfo wsmi;
                wsmi = new WaitForCreateSceneModelInfo();
                wsmi.parent = parent;
                wsmi.smi = smi;
                // Squared distance in the x-z plane: a model at x 10, z 4 with the player at x 7,
                // z 0 gets 9 + 16 = 25.
                wsmi.priority = Math.Pow(smi.px - mPlayerPosition[0], 2) + Math.Pow(smi.pz - mPlayerPosition[2], 2);
                mWaitForCreateSceneModelInfoList.Add(ref wsmi);
                return;
            }
            GameObject srcGo;
            //不存在该Mesh
            if (!mSceneModelDic.TryGetValue(smi.name, out srcGo) || srcGo == null)
            {
                // Without a cached prefab the node and its whole subtree are skipped.
                QLog.LogError("{0} mSceneModelDic don't have {1}", mLoadingSceneName, smi.name);
                return;
            }

            go = GameObject.Instantiate(srcGo) as GameObject;

            MeshRenderer mr = go.GetComponent<MeshRenderer>();
            if (mr != null)
            {
                Material mat = GetSceneMaterial(smi.mat);
                if (mat != null)
                {
                    mr.sharedMaterial = mat;
                }
                else
                {
                    QLog.LogError("{0} mSceneMatDic don't have {1}", mLoadingSceneName, smi.mat);
                }
                // Lightmap offset and index are applied even when the material lookup failed.
                mr.lightmapScaleOffset = new Vector4(smi.loffsetx, smi.loffsety, smi.loffsetz, smi.loffsetw);
                mr.lightmapIndex = smi.lmindex;
            }
        }
        else if (smi.type.Equals("EmptyGameObject", StringComparison.OrdinalIgnoreCase))
        {
            go = new GameObject(smi.name);
        }

        // Types other than Model and EmptyGameObject, and failed lookups, end here, and no
        // children are built.
        if (go == null)
        {
            return;
        }

        // Instantiate gives the copy a changed name, so the record's name is set again.
        go.name = smi.name;
        go.layer = smi.layer;

        Transform t = go.transform;

        t.localPosition = new Vector3(smi.px, smi.py, smi.pz);
        t.localRotation = new Quaternion(smi.rx, smi.ry, smi.rz, smi.rw);
        t.localScale = new Vector3(smi.sx, smi.sy, smi.sz);
        // Local values are assigned while the object has no parent and act as world values;
        // assigning the parent keeps that placement.
        t.parent = parent;

        List<SceneModelInfoProto> child_smilist = smi.sceneModelInfoList;

        if (child_smilist != null && child_smilist.Count != 0)
        {
            //子节点
            CreateGroupMeshGameObject(child_smilist, t, tag);
            // Only nodes with children can join the combine list.
            if (smi.combine)
            {
                mCombineGroupList.Add(go);
            }
        }
    }

    //  统计加载列表
    private void GetSceneModelAssetDict(SceneModelInfoProto smi, Dictionary<string, List<string>> assetDict)
    {
        // 转为根据资源名称判定
        if (!assetDict["fbx"].Contains(smi.name) && !mSceneModelDic.ContainsKey(smi.name))
        {
            // The fbx asset is queued unless the model name is already queued or its prefab is
            // cached; the mat check below works the same way for materials.
            assetDict["fbx"].Add(smi.fbxAsset);
        }

        if (!assetDict["mat"].Contains(smi.mat) && !mSceneMatDic.ContainsKey(smi.mat))
        {
            assetDict["mat"].Add(smi.matAsset);
        }

        // The walk covers the whole subtree, so one batch loads the assets for a deferred node and
        // all its descendants; assetDict needs fbx and mat keys, which CreateSceneAuxModel
        // creates.
        List<SceneModelInfoProto> child_smilist = smi.sceneModelInfoList;
        if (child_smilist != null && child_smilist.Count != 0)
        {
            //子节点
            for (int i = 0, iEnd = child_smilist.Count; i < iEnd; i++)
            {
                GetSceneModelAssetDict(child_smilist[i], assetDict);
            }
        }
    }

    private IEnumerator CreateSceneAuxModel()
    {
        QLog.Log(String.Format("[key-path] [ChangeScene] 7.1 Create Scene Aux Model Begin, Time:{0}", Time.realtimeSinceStartup));

        Dictionary<string, List<string>> assetDict = new Dictionary<string, List<string>>();
        assetDict["fbx"] = new List<string>();
        assetDict["mat"] = new List<string>();
        // The lambdas below capture this variable itself, not a copy, so waiting for createEnd
        // before the next Front keeps a callback from seeing the next entry.
        WaitForCreateSceneModelInfo wsmi = new WaitForCreateSceneModelInfo();
        // Entries leave the heap in the order the heap yields by priority.
        while (mWaitForCreateSceneModelInfoList.Count > 0 && mWaitForCreateSceneModelInfoList.Front(ref wsmi))
        {
            mWaitForCreateSceneModelInfoList.Remove();
            assetDict["fbx"].Clear();
            assetDict["mat"].Clear();

            GetSceneModelAssetDict(wsmi.smi, assetDict);

            bool createEnd = false;
            BatchLoadSceneAsset(
                "Aux-" + wsmi.smi.name,
                assetDict,
                AssetPRI.DownloadPRI_Superlative,
                () =>
                {
                    // With nothing to load this runs synchronously inside BatchLoadSceneAsset, so
                    // createEnd is already true and no frame is spent waiting.
                    CreateOneMeshGameObject(wsmi.smi, wsmi.parent, null);
                    createEnd = true;
                },
                (b) =>
                {
                    // If a stop was requested while the batch loaded, its assets are not stored
                    // and only the batch reference is released.
                    if (!mStopLoadPrevSceneAuxModel) LoadSceneAssetCallback(b, () =>
                    {
                        CreateOneMeshGameObject(wsmi.smi, wsmi.parent, null);
                    });
                    else if (WWWLoaderBatch.CheckBatchValid(b)) b.BatchRefCount--;
                    // createEnd is set in every case, including when LoadSceneAssetCallback
                    // returns early, so the wait loop always ends once the batch completes.
                    createEnd = true;
                }
            );

            while (!createEnd)
            {
                yield return null;
            }

            if (mStopLoadPrevSceneAuxModel)
            {
                yield break;
            }
        }

        QLog.Log(String.Format("[key-path] [ChangeScene] 7.1 Create Scene Aux Model End, Time:{0}", Time.realtimeSinceStartup));

        QLog.Log(String.Format("[key-path] [ChangeScene] 7.2 Combine Scene Mesh Begin, Time:{0}", Time.realtimeSinceStartup));
        bool is_ios_512m = XDevice.GetInstance().IsIos512M();
        // Batching is skipped on devices matched by IsIos512M; elsewhere each group is combined in
        // its own frame and the stop flag is checked after each.
        if (!is_ios_512m)
        {
            for (int i = 0; i < mCombineGroupList.Count; i++)
            {
                StaticBatchingUtility.Combine(mCombineGroupList[i]);
                yield return null;
                if (mStopLoadPrevSceneAuxModel)
                {
                    yield break;
                }
            }
        }
        QLog.Log(String.Format("[key-path] [ChangeScene] 7.2 Combine Scene Mesh End, Time:{0}", Time.realtimeSinceStartup));

        // This empties the caches that SceneModelAoiManagerr reads on enter, so AOI entities
        // entering afterwards find no prefab and create nothing.
        ClearSceneModelInfo();
        OnSceneAuxModelLoad();

        float loadSceneBeginTime = TerrainHelper.GetInstance().GetLoadSceneBeginTime();
        QLog.Log(String.Format("[key-path] [ChangeScene] 7.3 - Change Scene Done，Used Time:{0}, Time:{1}", Time.realtimeSinceStartup - loadSceneBeginTime, Time.realtimeSinceStartup));
    }

    public void LoadSceneAuxModel(string sceneName)
    {
        QLog.Log(String.Format("[key-path] [ChangeScene] 7 - Load Scene Aux Model {0}, Time:{1}", sceneName, Time.realtimeSinceStartup));
        // The flag is cleared before starting, so a stop requested earlier does not end the new
        // run; the heap is not cleared and holds whatever the base phase deferred.
        mStopLoadPrevSceneAuxModel = false;
        Util.StartCoroutineFunc(CreateSceneAuxModel());
    }

    /// <summary>
    /// 准备加载新场景关掉之前的加载
    /// </summary>
    /// <param name="sceneName"></param>
    public void PrepareLoadSceneModel(string sceneName)
    {
        QLog.Log(String.Format("[key-path] [ChangeScene] PrepareLoadSceneModel {0}，Time:{1}", sceneName, Time.realtimeSinceStartup));
        // The running aux coroutine sees the flag only at its checkpoints, so it stops after its
        // current batch completes, while the caches are emptied at once.
        mStopLoadPrevSceneAuxModel = true;
        ClearSceneModelInfo();
    }

    public void ClearSceneModelInfo()
    {
        // Only the caches and the combine list are cleared; instantiated objects, the heap and
        // both scene info dictionaries are kept.
        mSceneModelDic.Clear();
        mCombineGroupList.Clear();
        mSceneMatDic.Clear();
    }
}
