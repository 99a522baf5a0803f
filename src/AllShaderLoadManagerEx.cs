/*
 * Loads shader asset bundles through BatchManager batches in two ways. LoadIndependentShader
 * queues one named bundle. When that batch finishes, LoadAllShaderComplete pulls every object out
 * of the bundle into AllShader and passes them to OnIndependentShaderLoad. LoadDependencyShader
 * merges shader name lists from the effect, model, UI3D and scene configs and queues one bundle
 * per unique name. LoadDependencyShaderComplete registers the first asset of each bundle with
 * ShaderManager and keeps the bundle in mAllDependencyShaderBundle until
 * ClearAllDependencyShaderBundle unloads it. Paths are built in the shared
 * CommonConst.StringBuffer, which is reset before each use.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using LitJson;


public class AllShaderLoadManagerEx:Singleton<AllShaderLoadManagerEx>
{
    public delegate void IndependentShaderLoad(UnityEngine.Object[] AllShader);
    public delegate void AllShaderDownloadComplete();

    /// <summary>
    /// Holds the objects from the last LoadShaderAsset call; each completed independent load
    /// replaces it.
    /// </summary>
    public UnityEngine.Object[] AllShader = null;

    /// <summary>
    /// Invoked with AllShader after the bundle loads, without a null check, so a handler must be
    /// attached before the batch completes.
    /// </summary>
    public IndependentShaderLoad OnIndependentShaderLoad;
    public AllShaderDownloadComplete OnAllShaderDownloadComplete;

    /// <summary>
    /// Bundles kept loaded after LoadDependencyShaderComplete so their shaders stay usable; only
    /// ClearAllDependencyShaderBundle empties this list.
    /// </summary>
    List<AssetBundle> mAllDependencyShaderBundle = new List<AssetBundle>();

    #region 资源释放相关
    /// <summary>
    /// 释放所有加载到场景中的依赖Shader，要在场景最后释放
    /// </summary>
    public void ClearAllDependencyShaderBundle()
    { 
        for(int i = 0; i < mAllDependencyShaderBundle.Count; ++i)
        {
            AssetBundle bundle = mAllDependencyShaderBundle[i];
            if(bundle != null)
            {
                // Unload(false) releases the bundle data but leaves already loaded shader objects
                // alive, so shaders registered with ShaderManager survive this call.
                bundle.Unload(false);
            }
        }
        // Emptying the list means a second call does not unload the same bundles again, and the
        // next LoadDependencyShader starts fresh.
        mAllDependencyShaderBundle.Clear();
    }
    #endregion

    /// <summary>
    /// 读取指定的独立shader
    /// </summary>
    /// <param name="shaderAssetName"></param>
    #region  加载对应shader
    public void LoadIndependentShader(string shaderAssetName)
    {
        WWWLoaderBatch.BatchComplete batchCompleteFunc = null;
        batchCompleteFunc += LoadAllShaderComplete;
        // The batch calls LoadAllShaderComplete once all of its queued loaders finish.
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(batchCompleteFunc);
        batch.SetBatchName("LoadIndependentShader");
        if (createShaderAsset(ref shaderAssetName, ref batch))
        {
            // An empty batch is cleared instead of started, so the completion callback does not
            // run in that case.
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
    private bool createShaderAsset(ref string shaderAssetName, ref WWWLoaderBatch batch)
    {

        AssetPRI assetType = AssetPRI.DownloadPRI_High;
        string assetName = shaderAssetName;
        CommonConst.StringBuffer.Length = 0;
        // For shaderAssetName Water the relative path becomes shader/Water.unity3d, which
        // Util.GetAssetPath then resolves.
        CommonConst.StringBuffer.AppendFormat("shader/{0}.unity3d", assetName);
        assetName = CommonConst.StringBuffer.ToString();
        if (assetName != null)
        {
            string strFilePath = Util.GetAssetPath(assetName);
            DependentWWWAssetLoader dependentLoader = BatchManager.instance.AddDependentLoaderToBatch(batch, strFilePath, null, null, assetType);//把所有shader放入batch中		
            // The plain shader name becomes the only asset parameter; LoadAllShaderComplete stops
            // when this list is empty.
            dependentLoader.MainLoader.assetParams.Clear();
            dependentLoader.MainLoader.assetParams.Add(shaderAssetName);


            return true;
        }

        return false;
    }
    #endregion

    #region  读取指定Shader完毕后的回调
    public void LoadAllShaderComplete(WWWLoaderBatch LoaderBatch)
    {
        // An invalid batch returns without touching BatchRefCount.
        if (!WWWLoaderBatch.CheckBatchValid(LoaderBatch))
        {
            return;
        }

        int dependentLoaderCount = LoaderBatch.dependentLoaderQueue.Count;

        for (int i = 0; i < dependentLoaderCount; ++i)
        {
            DependentWWWAssetLoader dependentLoader = LoaderBatch.dependentLoaderQueue[i];
            // A missing loader or empty parameter list ends the callback. The reference count is
            // still dropped once, and the loaders after it are not processed.
            if (dependentLoader == null || dependentLoader.MainLoader.assetParams == null ||
                dependentLoader.MainLoader.assetParams.Count < 1)
            {
                LoaderBatch.BatchRefCount--;
                return;
            }

            WWWLoader loader = dependentLoader.GetMainAssetLoader();

            if (loader != null)
            {
                LoadShaderAsset(ref loader);
            }
        }

        // Reached only when every loader passed the check, so the count drops exactly once per
        // valid batch on either exit path.
        LoaderBatch.BatchRefCount--;

    }
    #endregion

    public void LoadShaderAsset(ref WWWLoader mainAssetLoader)
    {
        QLog.Log("[keypath] AllShaderLoadManagerEx mainAssetLoader.LoadAll Begin: {0}", Time.realtimeSinceStartup);
        // LoadAll returns every object in the bundle, not only shaders. Each call overwrites
        // AllShader, so with several loaders the handler sees each set in turn.
        AllShader = mainAssetLoader.LoadAll();
        QLog.Log("[keypath] AllShaderLoadManagerEx mainAssetLoader.LoadAll End: {0}", Time.realtimeSinceStartup);
        OnIndependentShaderLoad(AllShader);
    }

    public void LoadDependencyShader()
    {
        QLog.Log("GetEffectDependencyShader config");
        // The effect list is the base that AddRange extends, so the list object returned by
        // GetShaderDependencyConfig is itself modified.
        List<string> effetShaderDependencyConfig = FxManager.GetInstance().GetShaderDependencyConfig();
        // The effect, model and scene configs are required: a null list from any of them logs an
        // error and returns before any bundle is queued. The UI3D list is optional.
        if (effetShaderDependencyConfig == null)
        {
            QLog.LogError("Effect dependency shader config is null !");
            return;
        }

        QLog.Log("GetModelDependencyShader config");
        List<string> modelShaderDependencyConfig = LoadModelDependencyShaderConfig();
        if (modelShaderDependencyConfig == null)
        {
            QLog.LogError("Model dependency shader config is null !");
            return;
        }

        effetShaderDependencyConfig.AddRange(modelShaderDependencyConfig);

        QLog.Log("GetUI3DDependencyShader config");
        List<string> ui3dShaderDependencyConfig = UI3DLoadManager.GetInstance().GetDependencyConfig();
        if(ui3dShaderDependencyConfig != null)
        {
            effetShaderDependencyConfig.AddRange(ui3dShaderDependencyConfig);
        }

        QLog.Log("GetSceneDependencyShader config");
        List<string> sceneShaderDependencyConfig = LoadSceneDependencyShaderConfig();
        if (sceneShaderDependencyConfig == null)
        {
            QLog.LogError("Scene dependency shader config is null !");
            return;
        }

        effetShaderDependencyConfig.AddRange(sceneShaderDependencyConfig);

        // Distinct keeps the first occurrence of each name, so a shader listed by several configs
        // is loaded once.
        effetShaderDependencyConfig = effetShaderDependencyConfig.Distinct().ToList();

        List<string> shaderNames = new List<string>(effetShaderDependencyConfig.Count);
        List<string> shaderPath = new List<string>(effetShaderDependencyConfig.Count);

        for(int i = 0; i < effetShaderDependencyConfig.Count; ++i)
        {
            string shaderName = effetShaderDependencyConfig[i];
            if(!shaderNames.Contains(shaderName))
            {
                shaderNames.Add(shaderName);
                CommonConst.StringBuffer.Length = 0;
                // A shader named Water gives assetbundle/<os>/shader/Water.unity3d, where <os> is
                // the string from ClientInfo.GetOsType().
                CommonConst.StringBuffer.AppendFormat("assetbundle/{0}/shader/{1}.unity3d",ClientInfo.GetOsType(), shaderName);
                shaderPath.Add(CommonConst.StringBuffer.ToString());
            }
        }
        // All bundles share one batch, so LoadDependencyShaderComplete runs once after every
        // shader has loaded.
        AddWWWLoaderQueueToBatch(shaderPath, LoadDependencyShaderComplete, "EffectShader", AssetPRI.DownloadPRI_Superlative_Sync);
    }
    void LoadDependencyShaderComplete(WWWLoaderBatch LoaderBatch)
    {

        if (!WWWLoaderBatch.CheckBatchValid(LoaderBatch))
        {
            return;
        }

        QLog.Log("KeyPath: LoadDependencyShaderComplete");

        int dependentLoaderCount = LoaderBatch.dependentLoaderQueue.Count;
        for (int i = 0; i < dependentLoaderCount; ++i)
        {
            DependentWWWAssetLoader dependentLoader = LoaderBatch.dependentLoaderQueue[i];
            if (dependentLoader == null)
            {
                LoaderBatch.BatchRefCount--;
                return;
            }
            WWWLoader loader = dependentLoader.GetMainAssetLoader();
            
            // Each dependency bundle must hold the shader as its first asset name; the loader and
            // its assetBundle are used without null checks.
            Shader shader = loader.Load(loader.assetBundle.GetAllAssetNames()[0]) as Shader;
            ShaderManager.GetInstance().AddShader(shader);
            // The bundle is kept instead of unloaded so that the registered shader stays valid.
            mAllDependencyShaderBundle.Add(loader.assetBundle);
        }
        LoaderBatch.BatchRefCount--;

        // The batch is released after its count is dropped; the bundle references are already held
        // in mAllDependencyShaderBundle.
        BatchManager.instance.TryReleaseBatchImmediateNoUnload(LoaderBatch);
    }
    void AddWWWLoaderQueueToBatch(List<string> dependes, WWWLoaderBatch.BatchComplete fun, string name, AssetPRI assetPRIType)
    {
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(fun, null, true);
        batch.SetBatchName(name);

        if (dependes != null && dependes.Count > 0)
        {
            for (int j = 0; j < dependes.Count; ++j)
            {
                BatchManager.instance.AddDependentLoaderToBatch(batch, dependes[j], null, null, assetPRIType);
            }
        }

        // The batch is started even when dependes is null or empty.
        batch.CmpInsertElementToBatch();
    }

    /// <summary>
    /// 从本地预先解析的文件列表中加载配置表
    /// </summary>
    /// <returns></returns>
    List<string> LoadModelDependencyShaderConfig()
    {

        // The dictionary starts empty, and a read or parse failure is only logged. In that case,
        // or when the JSON has no shader key, TryGetValue finds nothing and null is returned,
        // which makes LoadDependencyShader stop.
        Dictionary<string, List<string>> modelShaderInfo = new Dictionary<string, List<string>>();
        try
        {
            string mJsonString = System.Text.Encoding.UTF8.GetString(Singleton<ResService>.Instance.ReadFileWithVersion("/misc/" + ClientInfo.GetOsType() + "/model_shader.json"));
            modelShaderInfo = JsonMapper.ToObject<Dictionary<string, List<string>>>(mJsonString);
        }
        catch (Exception exp)
        {
            QLog.Log("Load File model_shader.json error: {0}", exp.Message);
        }
        List<string> shaderList = null;
        modelShaderInfo.TryGetValue("shader", out shaderList);
        return shaderList;
    }

    /// <summary>
    /// 从本地预先解析的文件列表中加载配置表
    /// </summary>
    /// <returns></returns>
    List<string> LoadSceneDependencyShaderConfig()
    {

        // Behaves like the model config reader: a failed read or a missing shader key returns null
        // and aborts LoadDependencyShader.
        Dictionary<string, List<string>> sceneShaderInfo = new Dictionary<string, List<string>>();
        try
        {
            string mJsonString = System.Text.Encoding.UTF8.GetString(Singleton<ResService>.Instance.ReadFileWithVersion("/misc/" + ClientInfo.GetOsType() + "/scene_shader.json"));
            sceneShaderInfo = JsonMapper.ToObject<Dictionary<string, List<string>>>(mJsonString);
        }
        catch (Exception exp)
        {
            QLog.Log("Load File scene_shader.json error: {0}", exp.Message);
        }
        List<string> shaderList = null;
        sceneShaderInfo.TryGetValue("shader", out shaderList);
        return shaderList;
    }
}
