/*
 * Builds a UI scene from asset bundles. ReLoad parses per-material shader and texture settings
 * into mSceneMatTexInfoDic. LoadUIScene queues the scene lightmap bundle plus a _mats and a _mesh
 * bundle for every key in UISceneFbxMatInfo; callers fill that dictionary and UISceneModelInfoList
 * beforehand. When the batch completes, LoadUISceneComplete registers materials with
 * SceneModelLoadManager, collects mesh prefabs in mSceneModelDic and installs the lightmap.
 * CreateMeshGameObject then instantiates the node tree under UISceneRoot, and empty group nodes
 * are static-batched. After OnUISceneModelLoad fires, the prefab and group lists are cleared for
 * the next load.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;

public class UISceneLoadManager : Singleton<UISceneLoadManager>
{
    public delegate void UISceneModelLoadComplete();
    /// <summary>
    /// Invoked after the scene tree is built, without a null check, so a handler must be attached
    /// before LoadUIScene completes.
    /// </summary>
    public UISceneModelLoadComplete OnUISceneModelLoad;

    /// <summary>
    /// A new root is created on every completion callback; an earlier root is not reused.
    /// </summary>
    public GameObject UISceneRoot;

    /// <summary>
    /// ModelInfo
    /// </summary>
    public List<SceneModelInfoProto> UISceneModelInfoList = new List<SceneModelInfoProto>();

    /// <summary>
    /// FbxMatInfoParam
    /// </summary>
    public Dictionary<string, Dictionary<string ,List<string>>> UISceneFbxMatInfo = new Dictionary<string, Dictionary<string ,List<string>>>();

    /// <summary>
    /// Keyed by bundle group, then material name, then a setting such as shader, texture or
    /// allinbundle. LoadUISceneMatAsset reads only the components_mats group.
    /// </summary>
    public Dictionary<string, Dictionary<string, Dictionary<string, string>>> mSceneMatTexInfoDic = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
    /// <summary>
    /// Mesh prefabs by name, filled from the _mesh bundles and read by CreateMeshGameObject;
    /// cleared after each load.
    /// </summary>
    public Dictionary<string, GameObject> mSceneModelDic = new Dictionary<string, GameObject>();
    //用于Sence模型的动态合批对象
    public List<GameObject> mCombineGroupList = new List<GameObject>();

    /// <summary>
    /// The last character is parsed as the lightmap slot index, so the name must end in a single
    /// digit, e.g. uiscene2 gives slot 2.
    /// </summary>
    public static string now_uiscene_name = "uiscene";

    public void ReLoad()
    {
        QLog.Log("UISceneLoadManager Reload");
        mSceneMatTexInfoDic.Clear();
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("/misc/{0}/SceneMatInfo.txt", ClientInfo.GetOsType());
        string mJsonString;

        // If the versioned read or the parse fails, the StreamingAssets copy is parsed instead; a
        // failure there is not caught and reaches the caller.
        try
        {
            mJsonString = System.Text.Encoding.UTF8.GetString(Singleton<ResService>.Instance.ReadFileWithVersion(CommonConst.StringBuffer.ToString()));
            mSceneMatTexInfoDic = JsonMapper.ToObject<Dictionary<string, Dictionary<string, Dictionary<string, string>>>>(mJsonString);
        }
        catch (Exception exp)
        {
            QLog.Log("Error: Load File SceneMatInfo.txt : {0}", exp.Message);
            QLog.Log("Reloading SceneMatInfo.txt from streamingasset");
            mJsonString = System.Text.Encoding.UTF8.GetString(FileHelperEx.Instance.ReadAllBytesInStreamingAsset("misc/" + ClientInfo.GetOsType() + "/SceneMatInfo.txt"));
            mSceneMatTexInfoDic = JsonMapper.ToObject<Dictionary<string, Dictionary<string, Dictionary<string, string>>>>(mJsonString);
        }
    }

    
    public void LoadUIScene()
    {
        // Settings are parsed once and then reused; calling ReLoad directly refreshes them.
        if (mSceneMatTexInfoDic.Count == 0) ReLoad();

        WWWLoaderBatch.BatchComplete batchCompleteFunc = null;
        batchCompleteFunc = LoadUISceneComplete;
        // 场景模型加载
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(batchCompleteFunc);
        batch.SetBatchName("UISceneLoad");
        if (createUISceneAsset(ref batch))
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

    private bool createUISceneAsset(ref WWWLoaderBatch batch)
    {

        // The lightmap bundle is queued first under the parameter lightmap, which
        // LoadUISceneComplete matches case-insensitively.
        string strLightMapFile = TerrainHelper.GetInstance().GetLightMapFileBundle(now_uiscene_name);
        string strFilePath = Util.GetAssetPath(strLightMapFile);

        // 解析lightmap文件
        DependentWWWAssetLoader dependentLoader = BatchManager.instance.AddDependentLoaderToBatch(batch, strFilePath );
        dependentLoader.MainLoader.assetParams.Add("lightmap");




        foreach (var item in UISceneFbxMatInfo)
        {
            CommonConst.StringBuffer.Length = 0;
            // For key rock this queues components/rock_mats.unity3d and
            // components/rock_mesh.unity3d. Their parameters are rock_mats and rock_mesh, the file
            // names without extension.
            CommonConst.StringBuffer.AppendFormat("components/{0}_mats.unity3d", item.Key);

            string strMatsBundleFilePath = Util.GetAssetPath(CommonConst.StringBuffer.ToString());

            // 解析_mats文件
            dependentLoader = BatchManager.instance.AddDependentLoaderToBatch(batch, strMatsBundleFilePath);
            dependentLoader.MainLoader.assetParams.Add(Path.GetFileNameWithoutExtension(strMatsBundleFilePath));

            // 解析_mesh文件
            CommonConst.StringBuffer.Length = 0;
            CommonConst.StringBuffer.AppendFormat("components/{0}_mesh.unity3d", item.Key);

            string strMeshBundleFilePath = Util.GetAssetPath(CommonConst.StringBuffer.ToString());

            dependentLoader = BatchManager.instance.AddDependentLoaderToBatch(batch, strMeshBundleFilePath);
            dependentLoader.MainLoader.assetParams.Add(Path.GetFileNameWithoutExtension(strMeshBundleFilePath));
        }
        


        // Always returns true, so LoadUIScene always either clears or starts the batch.
        return true;
    }


    public void LoadUISceneComplete(WWWLoaderBatch LoaderBatch)
    {
        // Created before the validity check, so an invalid batch still leaves an empty UIScene
        // object.
        UISceneRoot = new GameObject("UIScene");
        if (!WWWLoaderBatch.CheckBatchValid(LoaderBatch))
        {
            return;
        }
        int dependentLoaderCount = LoaderBatch.dependentLoaderQueue.Count;
        for (int i = 0; i < dependentLoaderCount; ++i)
        {
            DependentWWWAssetLoader dependentLoader = LoaderBatch.dependentLoaderQueue[i];
            // A bad loader ends the callback early: the reference count drops, but no objects are
            // built and OnUISceneModelLoad is not invoked.
            if (dependentLoader == null || dependentLoader.MainLoader.assetParams == null ||
                dependentLoader.MainLoader.assetParams.Count < 1)
            {
                LoaderBatch.BatchRefCount--;
                return;
            }

            WWWLoader loader = dependentLoader.GetMainAssetLoader();
            if (loader != null)
            {
                string assetName = loader.assetParams[0].ToString();

                // The checks run in this order, so a parameter containing _mats is treated as
                // materials even if it also contains _mesh.
                if (assetName.Contains("_mats"))
                {
                    LoadUISceneMatAsset(ref loader);
                }
                else if (assetName.Contains("_mesh"))
                {
                    // The FBX key is the text before the first underscore, so rock_mesh gives rock
                    // and keys must not contain underscores. Indexing throws if the key or its fbx
                    // entry is missing; the null check only covers a null list.
                    string fileName = assetName.Split('_')[0];
                    if (UISceneFbxMatInfo[fileName]["fbx"] != null)
                    {
                        List<string> meshNameList = UISceneFbxMatInfo[fileName]["fbx"];
                        for (int meshIndex = 0; meshIndex < meshNameList.Count; meshIndex++)
                        {
                            // A prefab name not found in the bundle is stored as null, and
                            // CreateMeshGameObject skips such entries.
                            mSceneModelDic[meshNameList[meshIndex]] =
                                loader.assetBundle.LoadAsset(meshNameList[meshIndex]) as GameObject;
                        }
                    }
                }
                else if (assetName.Equals("lightmap", StringComparison.OrdinalIgnoreCase))
                {
                    // Only the asset LightmapFar-0 is read; if it is absent, LightmapSettings
                    // stays unchanged.
                    Texture2D lightmap = loader.assetBundle.LoadAsset("LightmapFar-0") as Texture2D;
                    if (lightmap != null)
                    {
                        LightmapData lightmapData = new LightmapData();
                        lightmapData.lightmapColor = lightmap;

                        int now_uiscene_index = int.Parse(now_uiscene_name.Substring(now_uiscene_name.Length - 1));//根据uiscene的名字获得对应场景编号

                        //uiscene场景的lightmap是单独加载的，需要和正常main场景的lightmap合并到一个LightmapData集合中
                        LightmapData[] mainScene_uiScene_lightmaps = new LightmapData[now_uiscene_index + 1];
                        mainScene_uiScene_lightmaps[0] = TerrainHelper.mainscene_lightmap_data;//main场景lightmap
                        for (int j = 1; j < mainScene_uiScene_lightmaps.Length; j++)
                        {
                            mainScene_uiScene_lightmaps[j] = new LightmapData();//uiscene_lightmap
                        }

                        mainScene_uiScene_lightmaps[now_uiscene_index] = lightmapData;
                        LightmapSettings.lightmaps = mainScene_uiScene_lightmaps;
                    }
                    else
                    {
                        QLog.LogWarning("Error : cann't load lightmap file!");
                    }
                }
            }
        }

        // 加载Mesh
        LoadUISceneMesh();
        OnUISceneModelLoad();
        LoaderBatch.BatchRefCount--;
        // Drops the prefab references and groups so a later load starts empty; the instantiated
        // objects stay in the scene.
        mSceneModelDic.Clear();
        mCombineGroupList.Clear();
        QLog.Log("[key-path] [ui_scene] Load success !  {0}", now_uiscene_name);
    }



   

    public void LoadUISceneMesh()
    {
        CreateMeshGameObject(UISceneModelInfoList, UISceneRoot.transform);
        //用Unity自带的Combine 函数合并所有相同Material的Mesh，（很耗CPU）
        for (int i = 0; i < mCombineGroupList.Count; ++i)
        {
            // Combine merges the renderers below each group root. Nested groups come before their
            // parents because the recursion adds them first.
            StaticBatchingUtility.Combine(mCombineGroupList[i]);
        }
    }


    /// <summary>
    /// Creates one GameObject per node and recurses into each node's child list, passing the new
    /// object as the parent.
    /// </summary>
    public void CreateMeshGameObject(List<SceneModelInfoProto> SceneInfoList, Transform parent)
    {

        Vector3 posTemp = Vector3.zero;
        Quaternion RotTemp = Quaternion.identity;
        Vector3 scaleTemp = Vector3.zero;
        Vector4 vectorTemp = Vector4.zero;

        int sceneModelCount = SceneInfoList.Count;
        for (int i = 0; i < sceneModelCount; i++)
        {
            SceneModelInfoProto SceneModel = SceneInfoList[i];

            List<SceneModelInfoProto> infoListTemp = SceneModel.sceneModelInfoList;
            // These temporaries are reused for every node in this call; each recursive call has
            // its own set.
            posTemp.Set(SceneModel.px, SceneModel.py, SceneModel.pz);
            RotTemp.Set(SceneModel.rx, SceneModel.ry, SceneModel.rz, SceneModel.rw);
            scaleTemp.Set(SceneModel.sx, SceneModel.sy, SceneModel.sz);
            vectorTemp.Set(SceneModel.loffsetx, SceneModel.loffsety, SceneModel.loffsetz, SceneModel.loffsetw);

            GameObject go = null;
            // Only Model and EmptyGameObject are handled; any other type leaves go null, and the
            // name assignment below then throws.
            if (SceneModel.type.Equals("Model", StringComparison.OrdinalIgnoreCase))
            {
                GameObject meshTemp;                                //读取
                // A Model node whose prefab is missing or null is skipped together with all of its
                // children.
                if (mSceneModelDic.TryGetValue(SceneModel.name, out meshTemp) && meshTemp != null)
                {
                    go = GameObject.Instantiate(meshTemp) as GameObject;       //复制模型

                    MeshRenderer meshRenderer = go.GetComponent<MeshRenderer>();

                    if(meshRenderer != null)
                    {
                        
                        // The material comes from the SceneModelLoadManager cache filled by
                        // LoadUISceneMatAsset. The lightmap index is the same slot
                        // LoadUISceneComplete filled.
                        meshRenderer.sharedMaterial = Singleton<SceneModelLoadManager>.GetInstance().GetSceneMaterial(SceneModel.mat);    //设置材质
                        meshRenderer.lightmapIndex = int.Parse(now_uiscene_name.Substring(now_uiscene_name.Length - 1));                  //设置光照贴图索引
                        meshRenderer.lightmapScaleOffset = vectorTemp;
                    }

                    

                    Animation anim = go.GetComponent<Animation>();              //删掉动画
                    if (anim != null)
                    {
                        // Removed at once rather than at frame end, so the clone has no Animation
                        // or MeshCollider by the time LoadUISceneMesh batches it.
                        GameObject.DestroyImmediate(anim, true);
                    }

                    MeshCollider mc = go.GetComponent<MeshCollider>();          //删掉碰撞
                    if (mc != null)
                    {
                        GameObject.DestroyImmediate(mc, true);
                    }
                }
                else
                {
                    continue;
                }
            }
            else if (SceneModel.type.Equals("EmptyGameObject", StringComparison.OrdinalIgnoreCase))
            {
                go = new GameObject(SceneModel.name);
            }

            //设置场景属性
            go.name = SceneModel.name;
            Transform pTransform = go.transform;
            pTransform.localPosition = posTemp;
            pTransform.localRotation = RotTemp;
            pTransform.localScale = scaleTemp;
            // The pose is set while the object has no parent, and assigning Transform.parent keeps
            // the world pose. As a result the stored values end up as world values, not values
            // relative to parent.
            pTransform.parent = parent;

            if (infoListTemp != null && infoListTemp.Count != 0)
            {
                CreateMeshGameObject(infoListTemp, pTransform);
                if (SceneModel.type.Equals("EmptyGameObject", StringComparison.OrdinalIgnoreCase))
                {
                    // Only empty nodes that have children become batching groups; model nodes with
                    // children are not added.
                    mCombineGroupList.Add(go);
                }
            }
        }
    }


    public void LoadUISceneMatAsset(ref WWWLoader mainAssetLoader)
    {

        Dictionary<string, Texture2D> loadedTexDic = new Dictionary<string, Texture2D>();
        //文件名
        string fileName = mainAssetLoader.assetParams[0].ToString().Split('_')[0];
        // Every material reads its settings from the components_mats group; a missing group or
        // material entry throws KeyNotFoundException.
        Dictionary<string, Dictionary<string, string>> matTexInfoList = mSceneMatTexInfoDic["components_mats"];

        if (UISceneFbxMatInfo[fileName]["mat"] != null)
        {
            List<string> matNameList = UISceneFbxMatInfo[fileName]["mat"];

            for (int i = 0; i < matNameList.Count; ++i)
            {
                string matName = matNameList[i];

                Material mat = Singleton<SceneModelLoadManager>.GetInstance().GetSceneMaterial(matName);
                // Materials already in the cache, for example from an earlier load, are reused and
                // not rebuilt.
                if (mat == null)
                {
                    Shader shader = Singleton<ShaderManager>.Instance.FindShader("T1/Scene/Unlit/Texture");
                    Shader lightMapShader = shader;

                    string shaderName = string.Empty;

                    string bSingleBundle = string.Empty;
                    // When allinbundle is true, the finished material is taken from the bundle as
                    // it is and no shader or texture setup runs.
                    if (matTexInfoList[matName].TryGetValue("allinbundle", out bSingleBundle) && bSingleBundle == "true")
                    {
                        Material materialTemp = mainAssetLoader.assetBundle.LoadAsset(matName, typeof(Material)) as Material;
                        Singleton<SceneModelLoadManager>.GetInstance().AddSceneMaterial(matName, materialTemp);
                        continue;
                    }

                    // Without a shader entry the default unlit shader is kept and shaderName is
                    // empty, so LoadTextureDirect never sets an alpha texture.
                    if (matTexInfoList[matName].TryGetValue("shader", out shaderName))
                    {
                        lightMapShader = Singleton<ShaderManager>.Instance.FindShader(shaderName);
                    }
                    else
                    {
                        shaderName = string.Empty;
                    }
                    mat = new Material(lightMapShader);
                    CommonConst.StringBuffer.Length = 0;
                    CommonConst.StringBuffer.AppendFormat("scene_{0}", matName);
                    mat.name = CommonConst.StringBuffer.ToString();

                    string textureName = string.Empty;
                    matTexInfoList[matName].TryGetValue("texture", out textureName);
                    // On ios the bundle holds Texture2D assets directly; other platforms keep the
                    // image as TextAsset bytes, which LoadTextureDirect decodes.
                    if (XDevice.GetInstance().GetPlatForm() == "ios")
                    {
                        Texture2D texture = mainAssetLoader.assetBundle.LoadAsset(textureName, typeof(Texture2D)) as Texture2D;
                        mat.mainTexture = texture;
                    }
                    else
                    {
                        LoadTextureDirect(mainAssetLoader, shaderName, mat, loadedTexDic, textureName, shader);
                    }

                    Singleton<SceneModelLoadManager>.GetInstance().AddSceneMaterial(matName, mat);
                }
                
            }
        }
        // The texture cache is shared only among the materials of this one bundle.
        loadedTexDic.Clear();
    }

    /// <summary>
    /// Decodes the main texture and, for shaders whose name contains Alpha, the texture with the _a
    /// suffix. Each decoded texture is cached by name in loadedDic, so materials that share a
    /// texture reuse one object.
    /// </summary>
    private void LoadTextureDirect(WWWLoader mainAssetLoader, string shaderName, Material mat, Dictionary<string, Texture2D> loadedDic, string textureName, Shader defaultSceneShader)
    {
        // android和win 平台的贴图资源做了secure处理，需要从源码解析
        CommonConst.StringBuffer.Length = 0;
        // For texture wall the alpha asset is named wall_a.
        CommonConst.StringBuffer.AppendFormat("{0}_a", textureName);
        string alphaTexName = CommonConst.StringBuffer.ToString();
        TextAsset texture2d = mainAssetLoader.assetBundle.LoadAsset(textureName, typeof(TextAsset)) as TextAsset;
        TextAsset texture2d_a = mainAssetLoader.assetBundle.LoadAsset(alphaTexName, typeof(TextAsset)) as TextAsset;
        // Without the main texture the material gets no texture, but the caller still registers
        // it.
        if (texture2d == null)
        {
            QLog.LogWarning("Error: Scene Texture is null !!! mat = {0}", mat.name);
            return;
        }
        Texture2D tex = new Texture2D(1, 1);

        if (!loadedDic.TryGetValue(textureName, out tex))
        {
            tex = new Texture2D(1, 1);
            // LoadImage decodes the PNG or JPG bytes and resizes the 1x1 placeholder. Apply(false,
            // true) uploads the texture without recalculating mipmaps and makes it no longer
            // readable from script.
            tex.LoadImage(texture2d.bytes);
            tex.Apply(false, true);

            CommonConst.StringBuffer.Length = 0;
            CommonConst.StringBuffer.AppendFormat("uiscene_{0}", textureName);
            tex.name = CommonConst.StringBuffer.ToString();

            mat.mainTexture = tex;
            loadedDic.Add(textureName, tex);
        }
        else
        {
            mat.mainTexture = tex;
        }


        // A missing alpha asset only logs a warning, even for shaders that use none; the main
        // texture is already set by this point.
        if (texture2d_a == null)
        {
            QLog.LogWarning("Error: {0} Scene alpha Texture is null !!!", mat.name);
            return;
        }


        // Only shaders with Alpha in their name receive _AlphaTex.
        if (!shaderName.Contains("Alpha"))
        {
            return;
        }

        Texture2D alphaTex = new Texture2D(1, 1);
        if (loadedDic.TryGetValue(alphaTexName, out alphaTex))
        {
            mat.SetTexture("_AlphaTex", alphaTex);
        }
        else
        {
            alphaTex = new Texture2D(1, 1);
            alphaTex.LoadImage(texture2d_a.bytes);
            alphaTex.Apply(false, true);

            CommonConst.StringBuffer.Length = 0;
            CommonConst.StringBuffer.AppendFormat("uiscene_{0}", alphaTexName);
            alphaTex.name = CommonConst.StringBuffer.ToString();

            mat.SetTexture("_AlphaTex", alphaTex);
            loadedDic.Add(alphaTexName, alphaTex);
        }
    }
}
