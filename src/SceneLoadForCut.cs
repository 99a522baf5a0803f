/*
 * Loads a scene through a chain of asynchronous batches, each started from the previous batch's
 * completion callback. LoadScene queues the scene bundle, and its completion queues the scene's
 * data bundle. That completion reads the map info and fbx material text assets, plus the shared
 * SceneMatInfo.txt material table. LoadSceneModelInfo parses both text assets with protobuf, and
 * LoadSceneModel queues a material and a mesh bundle per component type plus the scene prefab
 * bundle. The last completion assigns shaders and decoded textures to materials, loads listed
 * meshes, instantiates the prefab under a new root and calls OnSceneLoad. sceneKey,
 * LoadingSceneName and the shared string buffer carry state between steps; DestroyScene clears
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LitJson;
using ProtoBuf;
using UnityEngine;
using UnityEngine.Rendering;

public class SceneLoadForCut : Singleton<SceneLoadForCut>
{
    static GameObject mMainUISceneRoot = null;
    static Transform mMainUISceneTransform = null;

    /// <summary>
    /// Root created when the model batch completes; the prefab instance is parented under it, and
    /// DestroyScene destroys it.
    /// </summary>
    GameObject mSceneModelRoot = null;
    Transform mSceneModelRootTransform = null;

    public bool isLoadSuccess = false;

    //加载完成之后的回调
    public delegate void SceneLoadComplete();

    /// <summary>
    /// Invoked directly after the prefab instance is placed, so a delegate has to be assigned
    /// before the model step finishes.
    /// </summary>
    public SceneLoadComplete OnSceneLoad;

    private Dictionary<string, UnityEngine.Object> map_config_dic = new Dictionary<string, UnityEngine.Object>();

    /// <summary>
    /// Config text assets per scene name, filled by LoadSceneConfigComplete and read by
    /// LoadSceneModelInfo.
    /// </summary>
    private Dictionary<string, ConfigData> SceneConfigFile = new Dictionary<string, ConfigData>();
    /// <summary>
    /// Parsed map info per scene, cleared as a whole once it holds more than five entries.
    /// </summary>
    public Dictionary<string, SceneModelInfo> SceneInfoList = new Dictionary<string, SceneModelInfo>();

    /// <summary>
    /// Per scene, then per component type, asset name lists under the keys "mat" and "fbx" that
    /// name what to take from that type's bundles.
    /// </summary>
    public Dictionary<string, Dictionary<string, Dictionary<string, List<string>>>> mSceneFbxMatInfoDic = new Dictionary<string, Dictionary<string, Dictionary<string, List<string>>>>();

    /// <summary>
    /// Set only by LoadSceneModel; completion callbacks compare each loader's first asset param
    /// with it to recognise the scene loader.
    /// </summary>
    private string LoadingSceneName = string.Empty;

    public static SceneLoadForCut GetInstance()
    {
        return Singleton<SceneLoadForCut>.GetInstance();
    }

    /// <summary>
    /// Scene name of the current LoadScene request; each completion callback passes it on to the
    /// next step.
    /// </summary>
    private string sceneKey = string.Empty;

    /// <summary>
    /// Table read from SceneMatInfo.txt: bundle key, then material name, then properties such as
    /// "shader" and "texture".
    /// </summary>
    private Dictionary<string, Dictionary<string, Dictionary<string, string>>> mSceneMatTexInfoDic = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();

    public void LoadScene(string sceneName)
    {
        sceneKey = sceneName;
        WWWLoaderBatch.BatchComplete OnComplete = null;
        OnComplete += LoadSceneComplete;
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(OnComplete);
        batch.SetBatchName("SceneLoad");
        // createSceneAsset fails only on a null name; then no loader is queued and the batch is
        // neither started nor cleared.
        if (createSceneAsset(ref sceneName, ref batch))
        {
            // A batch with nothing queued is cleared instead of being started.
            if (batch.totalDependentAssetNumInQueue < 1)
            {
                WWWLoaderBatch.ClearBatch(batch);
            }
            else
            {
                batch.CmpInsertElementToBatch();
            }
        }
    }

    #region scene asset
    private bool createSceneAsset(ref string sceneName, ref WWWLoaderBatch batch)
    {
        AssetPRI weight = AssetPRI.DownloadPRI_High;
        string ABName = sceneName;
        if (ABName != null)
        {
            // For the name "town" this resolves "scene/town.unity3d" through Util.GetAssetPath.
            string sceneModelAssetPath = Util.GetAssetPath(string.Concat("scene/", ABName, ".unity3d"));

            DependentWWWAssetLoader wlhelper = BatchManager.instance.AddDependentLoaderToBatch(batch, sceneModelAssetPath, null, null, weight, false);
            // The scene name becomes the loader's only asset param; completion callbacks tell
            // loaders apart by this first param.
            wlhelper.MainLoader.assetParams.Clear();
            wlhelper.MainLoader.assetParams.Add(ABName);
            return true;
        }
        return false;
    }

    private void LoadSceneComplete(WWWLoaderBatch LoaderBatch)
    {
        // An incomplete, failed or invalid batch ends the chain here without releasing a batch
        // reference or starting the config step.
        if (LoaderBatch == null || !LoaderBatch.Flag_BatchHasCompleted || LoaderBatch._isErrorLoaderExist || LoaderBatch.dependentLoaderQueue == null)
        {
            return;
        }
        if (!WWWLoaderBatch.CheckBatchValid(LoaderBatch))
        {
            return;
        }
        int dependentCnt = LoaderBatch.dependentLoaderQueue.Count;

        for (int i = 0; i < dependentCnt; ++i)
        {
            DependentWWWAssetLoader dependentLoader = LoaderBatch.dependentLoaderQueue[i];
            // A loader without params releases one batch reference and ends the step; later
            // loaders and the config load are skipped.
            if (dependentLoader == null || dependentLoader.MainLoader.assetParams == null || dependentLoader.MainLoader.assetParams.Count < 1)
            {
                LoaderBatch.BatchRefCount--;
                return;
            }
            WWWLoader mainAssetloader = dependentLoader.GetMainAssetLoader();
            // The match is against LoadingSceneName, which holds the name recorded by the most
            // recent LoadSceneModel call.
            if (mainAssetloader != null && mainAssetloader.assetParams[0].Equals(LoadingSceneName))
            {
                LoadSceneAsset(ref mainAssetloader);
            }
        }
        // One reference is released for this batch, then the config bundle for the same sceneKey
        // is queued.
        LoaderBatch.BatchRefCount--;
        LoadSceneConfig(sceneKey);
    }

    private void LoadSceneAsset(ref WWWLoader mainAssetLoader)
    {
        StatHelper.Instance().BeginTimer("LoadSceneAsset");
        mainAssetLoader.LoadAll();
    }
    #endregion

    #region scene config
    /// Load config file
    /// Path: "map/data/"
    private void LoadSceneConfig(string sceneName)
    {
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(LoadSceneConfigComplete);
        batch.SetBatchName("SceneConfigLoad");

        if (sceneName != null)
        {
            string ABName = sceneName;
            CommonConst.StringBuffer.Length = 0;
            // For "town" this resolves "map/data/townData.unity3d"; the name is again the loader's
            // only param, read back by LoadSceneConfigComplete as both the asset name and the key.
            CommonConst.StringBuffer.AppendFormat("map/data/{0}Data.unity3d", ABName);
            string modelAssetPath = Util.GetAssetPath(CommonConst.StringBuffer.ToString());
            DependentWWWAssetLoader wwwHelper = BatchManager.instance.AddDependentLoaderToBatch(batch, modelAssetPath, null, null, AssetPRI.DownloadPRI_High);
            wwwHelper.MainLoader.assetParams.Clear();
            wwwHelper.MainLoader.assetParams.Add(ABName);
        }

        if (batch.totalDependentAssetNumInQueue < 1)
        {
            WWWLoaderBatch.ClearBatch(batch);
        }
        else
        {
            batch.CmpInsertElementToBatch();
        }
    }

    private void LoadSceneConfigComplete(WWWLoaderBatch LoaderBatch)
    {
        if (LoaderBatch == null || !LoaderBatch.Flag_BatchHasCompleted || LoaderBatch._isErrorLoaderExist || LoaderBatch.dependentLoaderQueue == null)
        {
            return;
        }
        if (!WWWLoaderBatch.CheckBatchValid(LoaderBatch))
        {
            return;
        }
        ConfigData config = new ConfigData();
        // Only the first loader is used: its param names the main asset and prefixes the two text
        // asset names.
        string ABName = (string)LoaderBatch.dependentLoaderQueue[0].MainLoader.assetParams[0];

        // The main asset only has to exist; if it is missing the chain stops with a warning and
        // the batch reference is not released.
        UnityEngine.Object obj = LoaderBatch.dependentLoaderQueue[0].MainLoader.assetBundle.LoadAsset(ABName);
        if (obj == null)
        {
            QLog.LogWarning("no scene data file!!!");
            return;
        }
        CommonConst.StringBuffer.Length = 0;
        // For "town" this loads "town_info"; a missing text asset is not added, and
        // LoadSceneModelInfo later warns and stops.
        CommonConst.StringBuffer.AppendFormat("{0}{1}", ABName, "_info"); 
        TextAsset textAsset = LoaderBatch.dependentLoaderQueue[0].MainLoader.assetBundle.LoadAsset(CommonConst.StringBuffer.ToString()) as TextAsset;

        if (textAsset != null)
        {
            config.map_config_dic.Add("map_info", textAsset);
        }
        //fbx matinfo
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("{0}{1}", ABName, "_fbx_mat_info");
        TextAsset textAssetp = LoaderBatch.dependentLoaderQueue[0].MainLoader.assetBundle.LoadAsset(CommonConst.StringBuffer.ToString()) as TextAsset;

        if (textAssetp != null)
        {
            config.map_config_dic.Add("map_fbx_mat_info", textAssetp);
        }
        // The indexer replaces an earlier config for the same name instead of throwing.
        SceneConfigFile[ABName] = config;

        mSceneMatTexInfoDic.Clear();

        // The versioned copy of the material table is read first; if reading or parsing it throws,
        // the copy in StreamingAssets is parsed instead.
        string sceneDataInfoJs;
        try
        {
            sceneDataInfoJs = System.Text.Encoding.UTF8.GetString(Singleton<ResService>.Instance.ReadFileWithVersion("/misc/" + ClientInfo.GetOsType() + "/SceneMatInfo.txt"));
            mSceneMatTexInfoDic = JsonMapper.ToObject<Dictionary<string, Dictionary<string, Dictionary<string, string>>>>(sceneDataInfoJs);
        }
        catch (Exception ex)
        {
            QLog.Log("Load File SceneMatInfo.txt error: {0}", ex.Message);
            sceneDataInfoJs = System.Text.Encoding.UTF8.GetString(FileHelperEx.Instance.ReadAllBytesInStreamingAsset("misc/" + ClientInfo.GetOsType() + "/SceneMatInfo.txt"));
            mSceneMatTexInfoDic = JsonMapper.ToObject<Dictionary<string, Dictionary<string, Dictionary<string, string>>>>(sceneDataInfoJs);
        }

        // The reference is released only after both tables are read, and then the model info step
        // runs for sceneKey.
        LoaderBatch.BatchRefCount--;
        LoadSceneModelInfo(sceneKey);

    }
    #endregion
    #region load scene model
    private void LoadSceneModelInfo(string sceneID)
    {
        TextAsset textAsset = new TextAsset();

        // The indexer throws KeyNotFoundException if the config step stored nothing under this
        // name; both names come from sceneKey.
        if (SceneConfigFile[sceneID].map_config_dic.TryGetValue("map_info", out textAsset))
        {

            MemoryStream ms = new MemoryStream(textAsset.bytes);
            SceneModelInfo sm = Serializer.Deserialize<SceneModelInfo>(ms);
            // With six scenes cached, the next parse clears all of them and keeps only the new
            // one; the fbx table below uses the same bound.
            if (SceneInfoList.Count > 5)
            {
                SceneInfoList.Clear();
            }
            SceneInfoList[sceneID] = sm;
        }
        else
        {
            QLog.LogWarning("no scene map_info data!!  sceneID: {0}", sceneID);
            return;
        }

        //fbx mat info

        TextAsset textAssetp;

        if (SceneConfigFile[sceneID].map_config_dic.TryGetValue("map_fbx_mat_info", out textAssetp))
        {

            MemoryStream msp = new MemoryStream(textAssetp.bytes);
            Dictionary<string, Dictionary<string, List<string>>> sp = Serializer.Deserialize<Dictionary<string, Dictionary<string, List<string>>>>(msp);
            if (mSceneFbxMatInfoDic.Count > 5)
            {
                mSceneFbxMatInfoDic.Clear();
            }
            mSceneFbxMatInfoDic[sceneID] = sp;
        }
        else
        {
            QLog.LogWarning("no scene map_fbx_mat_info data!!  sceneID: {0}", sceneID);
            return;
        }

        LoadSceneModel(sceneID + string.Empty, false);
    }

    private void LoadSceneModel(string scenekey, bool is_uiscene)
    {
        // Set before queuing, so the completion callback can tell the prefab loader from the
        // material and mesh loaders.
        LoadingSceneName = scenekey;
        WWWLoaderBatch.BatchComplete OnComplete = null;
        OnComplete += LoadSceneModelComplete;
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(OnComplete);
        batch.SetBatchName(scenekey);
        if (createSceneModelAsset(scenekey, ref batch))
        {
            if (batch.totalDependentAssetNumInQueue < 1)
            {
                WWWLoaderBatch.ClearBatch(batch);
            }
            else
            {
                batch.CmpInsertElementToBatch();
            }
        }
    }

    #region scene model asset
    private bool createSceneModelAsset(string scenekey, ref WWWLoaderBatch batch)
    {
        AssetPRI weight = AssetPRI.DownloadPRI_High;
        // Without parsed map info for the key, nothing is queued and the batch is not started.
        if (SceneInfoList.ContainsKey(scenekey))
        {
            SceneModelInfo smInfo = SceneInfoList[scenekey];

            DependentWWWAssetLoader wlhelper = new DependentWWWAssetLoader();

            // Two loaders are queued per component type. For type "tree" these are
            // "components/tree_mats.unity3d" and "components/tree_mesh.unity3d", with params
            // "tree_mats" and "tree_mesh". The completion callback recognises them by those
            // "_mats" and "_mesh" endings.
            for (int i = 0; i < smInfo.modelDependType.Count; i++)
            {
                CommonConst.StringBuffer.Length = 0;
                CommonConst.StringBuffer.AppendFormat("components/{0}_mats.unity3d", smInfo.modelDependType[i]);
                string path = Util.GetAssetPath(CommonConst.StringBuffer.ToString());
                wlhelper = BatchManager.instance.AddDependentLoaderToBatch(batch, path, null, null, weight);
                wlhelper.MainLoader.assetParams.Add(Path.GetFileNameWithoutExtension(path));

                CommonConst.StringBuffer.Length = 0;
                CommonConst.StringBuffer.AppendFormat("components/{0}_mesh.unity3d", smInfo.modelDependType[i]);
                string fpath = Util.GetAssetPath(CommonConst.StringBuffer.ToString());
                wlhelper = BatchManager.instance.AddDependentLoaderToBatch(batch, fpath, null, null, weight);
                wlhelper.MainLoader.assetParams.Add(Path.GetFileNameWithoutExtension(fpath));

            }

            CommonConst.StringBuffer.Length = 0;
            // The prefab loader's param is the plain scene key, which marks it for
            // LoadSceneModelAsset.
            CommonConst.StringBuffer.AppendFormat("map/prefab/{0}_prefab.unity3d", scenekey);
            string modelAssetPath = Util.GetAssetPath(CommonConst.StringBuffer.ToString());
            wlhelper = BatchManager.instance.AddDependentLoaderToBatch(batch, modelAssetPath, null, null, weight);
            wlhelper.MainLoader.assetParams.Add(scenekey);
            return true;
        }
        return false;
    }

    private void LoadSceneModelComplete(WWWLoaderBatch LoaderBatch)
    {
        mSceneModelRoot = new GameObject(LoaderBatch.GetBatchName());
        mSceneModelRootTransform = mSceneModelRoot.transform;

        if (LoaderBatch == null || !LoaderBatch.Flag_BatchHasCompleted || LoaderBatch._isErrorLoaderExist || LoaderBatch.dependentLoaderQueue == null)
        {
            return;
        }
        if (!WWWLoaderBatch.CheckBatchValid(LoaderBatch))
        {
            return;
        }
        int dependentCnt = LoaderBatch.dependentLoaderQueue.Count;

        for (int i = 0; i < dependentCnt; ++i)
        {
            DependentWWWAssetLoader dependentLoader = LoaderBatch.dependentLoaderQueue[i];
            if (dependentLoader == null || dependentLoader.MainLoader.assetParams == null || dependentLoader.MainLoader.assetParams.Count < 1)
            {
                LoaderBatch.BatchRefCount--;
                return;
            }
            WWWLoader mainAssetloader = dependentLoader.GetMainAssetLoader();
            if (mainAssetloader != null)
            {
                // The scene key check comes first, so the prefab loader is matched before the
                // "_mats" and "_mesh" tests.
                if (mainAssetloader.assetParams[0].Equals(LoadingSceneName))
                {
                    LoadSceneModelAsset(ref mainAssetloader);
                }
                else if (mainAssetloader.assetParams[0].ToString().Contains("_mats"))
                {
                    Dictionary<string, Texture2D> texDic = new Dictionary<string, Texture2D>();
                    string textype = mainAssetloader.assetParams[0].ToString();
                    // The text before the first underscore is the component type: "tree_mats"
                    // gives "tree", used to pick this scene's "mat" list.
                    string MatfuncType = mainAssetloader.assetParams[0].ToString().Split('_')[0];
                    string ab_key = "components_mats";
                    if (mSceneFbxMatInfoDic[LoadingSceneName][MatfuncType]["mat"] != null)
                    {
                        List<string> Mats = mSceneFbxMatInfoDic[LoadingSceneName][MatfuncType]["mat"];
                        for (int j = 0; j < Mats.Count; j++)
                        {
                            string matstr = Mats[j];
                            // Each listed material is loaded by name and skipped when the bundle
                            // lacks it.
                            Material matasset = mainAssetloader.assetBundle.LoadAsset(matstr, typeof(Material)) as Material;

                            if (matasset != null)
                            {
                                string shader_str = string.Empty;
                                Shader shaderPath;
                                // The material's entry under "components_mats" picks the shader,
                                // and a material absent from that table throws
                                // KeyNotFoundException. Without a "shader" key the scene texture
                                // shader is used and shader_str stays empty, so the alpha branch
                                // below is not taken.
                                if (mSceneMatTexInfoDic[ab_key][matstr].TryGetValue("shader", out shader_str))
                                {
                                    shaderPath = Singleton<ShaderManager>.Instance.FindShader(shader_str, true);
                                }
                                else
                                {
                                    shaderPath = Singleton<ShaderManager>.Instance.SceneTexShader;
                                    shader_str = string.Empty;
                                }
                                matasset.shader = shaderPath;

                                string texfile = string.Empty;
                                // The texture name comes from the same entry, and the alpha
                                // texture is that name plus "_a", e.g. "bark" and "bark_a"; both
                                // are raw image bytes stored as TextAssets.
                                mSceneMatTexInfoDic[ab_key][matstr].TryGetValue("texture", out texfile);
                                string texalpha = texfile + "_a";

                                TextAsset texBytes = mainAssetloader.assetBundle.LoadAsset(texfile, typeof(TextAsset)) as TextAsset;

                                TextAsset texalphabytes = mainAssetloader.assetBundle.LoadAsset(texfile + "_a", typeof(TextAsset)) as TextAsset;

                                if (texBytes == null)
                                {
                                    QLog.Log((matasset.name + " Scene Texture is null !!!"));
                                }
                                else
                                {
                                    Texture2D tex_org = new Texture2D(1, 1);
                                    // texDic lets materials of this bundle that name the same file
                                    // share one Texture2D. LoadImage resizes the 1x1 placeholder
                                    // to the image size. Apply(false, true) uploads the pixels
                                    // without recalculating mipmaps and makes the texture no
                                    // longer readable.
                                    if (!texDic.TryGetValue(texfile, out tex_org))
                                    {
                                        tex_org = new Texture2D(1, 1);
                                        tex_org.LoadImage(texBytes.bytes);
                                        tex_org.Apply(false, true);
                                        tex_org.name = texfile;
                                        texDic.Add(texfile, tex_org);
                                    }
                                    matasset.mainTexture = tex_org;

                                    if (texalphabytes == null)
                                    {
                                        QLog.Log((matasset.name + " Scene alpha Texture is null !!!"));
                                    }
                                    else if (shader_str.Contains("Alpha"))
                                    {
                                        Texture2D tex_alphaorg;
                                        if (texDic.TryGetValue(texalpha, out tex_alphaorg))
                                        {
                                            matasset.SetTexture("_AlphaTex", tex_alphaorg);
                                        }
                                        else
                                        {
                                            tex_alphaorg = new Texture2D(1, 1);
                                            tex_alphaorg.LoadImage(texalphabytes.bytes);
                                            tex_alphaorg.Apply(false, true);
                                            tex_alphaorg.name = texalpha;
                                            matasset.SetTexture("_AlphaTex", tex_alphaorg);
                                            texDic.Add(texalpha, tex_alphaorg);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The texture cache lives for one bundle, so decoded textures are not shared
                    // across component types.
                    texDic.Clear();

                }
                else if (mainAssetloader.assetParams[0].ToString().Contains("_mesh"))
                {
                    string MeshfuncType = mainAssetloader.assetParams[0].ToString().Split('_')[0];

                    if (mSceneFbxMatInfoDic[LoadingSceneName][MeshfuncType]["fbx"] != null)
                    {
                        List<string> Fbxs = mSceneFbxMatInfoDic[LoadingSceneName][MeshfuncType]["fbx"];
                        for (int j = 0; j < Fbxs.Count; j++)
                        {
                            // Each asset named in the type's "fbx" list is loaded from the mesh
                            // bundle; the returned object is not kept here.
                            mainAssetloader.assetBundle.LoadAsset(Fbxs[j]);
                        }
                    }
                }
            }
            // One batch reference is released for each loader handled, including the prefab
            // loader.
            LoaderBatch.BatchRefCount--;
        }
    }

    private void LoadSceneModelAsset(ref WWWLoader mainAssetLoader)
    {
        string scenekey = (string)mainAssetLoader.assetParams[0];

        GameObject go = mainAssetLoader.Instantiate() as GameObject;

        go.transform.parent = mSceneModelRootTransform;

        // Each child of the prefab instance is statically batched, except those whose lower-cased
        // name contains "zudang".
        for (int i = 0; i < go.transform.childCount; i++)
        {
            if (!go.transform.GetChild(i).gameObject.name.ToLower().Contains("zudang"))
            {
                GameObject child = go.transform.GetChild(i).gameObject;
                StaticBatchingUtility.Combine(child);
            }
        }
        string goName = go.name;
        SceneModelInfo smInfo = SceneInfoList[scenekey];
        // 200 is added to the stored x and z: a model at (10, 0, -5) is placed at (210, 0, 195)
        // under the root.
        go.transform.localPosition = new Vector3((200 + smInfo.modelPosition_x), smInfo.modelPosition_y, 200 + smInfo.modelPosition_z);
        go.transform.localRotation = new Quaternion(smInfo.modelRotation_x, smInfo.modelRotation_y, smInfo.modelRotation_z, smInfo.modelRotation_w);
        go.transform.localScale = new Vector3(smInfo.modelScale_x, smInfo.modelScale_y, smInfo.modelScale_z);

        // Only the instance root's own renderer, if it has one, is changed; child renderers keep
        // their shadow settings.
        if (go.GetComponent<Renderer>() != null)
        {
            go.GetComponent<Renderer>().castShadows = false;
            go.GetComponent<Renderer>().receiveShadows = true;
        }
        OnSceneLoad();
    }
    #endregion
    #endregion

    #region clear up
    public void DestroyScene()
    {
        // Destroys the root with everything instantiated under it and empties the per-scene
        // caches, so the next LoadScene rebuilds them from the bundles.
        GameObject.DestroyImmediate(mSceneModelRoot);
        mSceneModelRootTransform = null;
        SceneConfigFile.Clear();
        mSceneFbxMatInfoDic.Clear();
        SceneInfoList.Clear();
        sceneKey = string.Empty;
        mSceneMatTexInfoDic.Clear();
    }
    #endregion


}
