/*
 * Loads a scene's configuration text assets from one bundle and caches them for terrain setup,
 * either for a UI scene or for a regular scene. LoadSceneConfig calls the matching callback at
 * once when the config is already cached. Otherwise it queues a batch whose loader carries the
 * scene name, map data name and UI flag as parameters. On completion a coroutine reads those
 * parameters back, loads the named text assets, caches the result and fires the callback. Both
 * callbacks are invoked directly, so they must be assigned before loading.
 */
using System;
using System.Collections;
using UnityEngine;

public class SceneConfigLoadManager : Singleton<SceneConfigLoadManager>
{
    public delegate void SceneConfigLoadComplete();                                             // 载入完成。
    public SceneConfigLoadComplete OnSceneConfigLoad;
    public delegate void UISceneConfigLoadComplete();
    public UISceneConfigLoadComplete OnUISceneConfigLoad;

    /// <summary>
    /// 分类
    /// </summary>
    public void LoadSceneConfig(string sceneName, string mapDataName, bool loadUIScene)
    {
        if (loadUIScene)
        {
            QLog.Log(string.Format("[key-path] [LoadUIScene] Load Scene Config {0}, Time:{1}",sceneName, Time.realtimeSinceStartup));
            if (TerrainHelper.GetInstance().UISceneConfigFile.ContainsKey(sceneName))
            {
                // 已经加载
                OnUISceneConfigLoad();
                return;
            }
        }
        else
        {
            QLog.Log(string.Format("[key-path] [ChangeScene] 2.2.1 - Load Scene Config Begin {0} {1}, Time:{2}", sceneName, mapDataName, Time.realtimeSinceStartup));
            if (TerrainHelper.GetInstance().SceneConfigFile.ContainsKey(mapDataName))
            {
                // 已经加载
                OnSceneConfigLoad();
                return;
            }
        }

        // 这里直接drp到coroutine,效果就是UpdateScene不会立刻执行。
        // 用于保证加载SceneConfig文件前不会立刻初始化地形。减小init地形被主线程卡的概率。
        StatManager.PerformanceModule.Instance.ProccessMemMark("[ChangeScene]  LoadSceneConfig Begin: ");
        // Work goes through a batch whose completion starts a coroutine, so config parsing is
        // spread over frames instead of done in this call.
        WWWLoaderBatch LoaderBatch =
            BatchManager.instance.CreateBatchLoader(LoadSceneConfigComplete);
        LoaderBatch.SetBatchName("SceneConfigLoad");
        // With a null sceneName no loader is added and the batch is cleared below, so neither
        // callback fires.
        if (sceneName != null)
        {
            // 小厂使用共同的配置目录，
            string fileBundle = TerrainHelper.GetInstance().GetSceneDataFileBundle(sceneName);
            string url = Util.GetAssetPath(fileBundle);
            var asset = BatchManager.instance.AddDependentLoaderToBatch(LoaderBatch, url, null, null, AssetPRI.DownloadPRI_Superlative_Sync);
            // The coroutine reads these back by index in this order: scene name, map data name, UI
            // flag.
            asset.MainLoader.assetParams.Add(sceneName);
            asset.MainLoader.assetParams.Add(mapDataName);
            asset.MainLoader.assetParams.Add(loadUIScene);
        }
        if (LoaderBatch.totalDependentAssetNumInQueue < 1)
        {
            WWWLoaderBatch.ClearBatch(LoaderBatch);
            return;
        }
        LoaderBatch.CmpInsertElementToBatch();
    }

    IEnumerator CoroutineLoadSceneConfig(WWWLoaderBatch LoaderBatch)
    {
        QLog.Log(string.Format("[key-path] [ChangeScene] 2.2.2 - Load Scene Config End, Start Coroutine LoadAsset, Time:{0}"
            , Time.realtimeSinceStartup));
        while (true)
        {
            // The outer loop runs once, since every path through it ends in break; it exists so
            // one break can leave it.
            if(TerrainHelper.Instance.NotifyTipsStage!=null)
                TerrainHelper.Instance.NotifyTipsStage.Call<string>("terrain_init_config");
            if (!WWWLoaderBatch.CheckBatchValid(LoaderBatch))
            {
                break;
            }
            int count = LoaderBatch.dependentLoaderQueue.Count; 
            for (int i = 0; i < count; i++)
            {
                if (TerrainHelper.Instance.NotifyProgressStage != null)
                    TerrainHelper.Instance.NotifyProgressStage.Call<string, int>("CoroutineLoadSceneConfig", Mathf.RoundToInt((float)i / count * 10));
                // Yields a frame before each loader so that loading the assets does not stall a
                // single frame.
                yield return null;
                DependentWWWAssetLoader dependentWWWAssetLoader = LoaderBatch.dependentLoaderQueue[i];
                if (dependentWWWAssetLoader == null)
                {
                    // A null loader or missing parameters stops the remaining loaders, but control
                    // still reaches the batch release below.
                    break;
                }
                if (dependentWWWAssetLoader.MainLoader.assetParams == null ||
                    dependentWWWAssetLoader.MainLoader.assetParams.Count < 1)
                {
                    break;
                }

                WWWLoader tMainAssetLoader = dependentWWWAssetLoader.GetMainAssetLoader();
                if (tMainAssetLoader != null)
                {
                    ConfigData ConfigData = new ConfigData();
                    string sceneName = (string)tMainAssetLoader.assetParams[0];
                    string mapDataName = (string)tMainAssetLoader.assetParams[1];
                    bool loadUIScene = (bool)tMainAssetLoader.assetParams[2];

                    // The map data asset is named by mapDataName, and the other files by sceneName
                    // plus a suffix. For scene city these are city_info, city_fbx_mat_info and
                    // city_prefab_info. A missing asset is left out of the dictionary.
                    TextAsset map_config = tMainAssetLoader.assetBundle.LoadAsset(mapDataName) as TextAsset;
                    if (map_config != null)
                    {
                        ConfigData.map_config_dic.Add("map_data", map_config);
                    }
                    // 载入 sceneName_info.bytes
                    CommonConst.StringBuffer.Length = 0;
                    CommonConst.StringBuffer.AppendFormat("{0}{1}", sceneName, "_info");
                    TextAsset map_info_config = tMainAssetLoader.assetBundle.LoadAsset(CommonConst.StringBuffer.ToString()) as TextAsset;
                    if (map_info_config != null)
                    {
                        ConfigData.map_config_dic.Add("map_info", map_info_config);
                    }
                    // 载入 sceneName_fbx_mat_info.bytes
                    CommonConst.StringBuffer.Length = 0;
                    CommonConst.StringBuffer.AppendFormat("{0}{1}", sceneName, "_fbx_mat_info");
                    TextAsset map_fbx_mat_info_config = tMainAssetLoader.assetBundle.LoadAsset(CommonConst.StringBuffer.ToString()) as TextAsset;
                    if (map_fbx_mat_info_config != null)
                    {
                        ConfigData.map_config_dic.Add("map_fbx_mat_info", map_fbx_mat_info_config);
                    }
                    // The effect info file is skipped on devices the IsIos512M check reports.
                    if (!XDevice.GetInstance().IsIos512M())
                    {
                        CommonConst.StringBuffer.Length = 0;
                        CommonConst.StringBuffer.AppendFormat("{0}{1}", sceneName, "_effect_info");
                        TextAsset map_effect_info_config = tMainAssetLoader.assetBundle.LoadAsset(CommonConst.StringBuffer.ToString()) as TextAsset; // 加载模型特效信息文件
                        if (map_effect_info_config != null)
                        {
                            ConfigData.map_config_dic.Add("map_effect_info", map_effect_info_config);
                        }
                    }
                    // 载入 sceneName_prefab_info.bytes
                    CommonConst.StringBuffer.Length = 0;
                    CommonConst.StringBuffer.AppendFormat("{0}{1}", sceneName, "_prefab_info");
                    TextAsset map_prefab_info_config = tMainAssetLoader.assetBundle.LoadAsset(CommonConst.StringBuffer.ToString()) as TextAsset; // 加载键值匹配表信息文件
                    if (map_prefab_info_config != null)
                    {
                        ConfigData.map_config_dic.Add("map_prefab_info", map_prefab_info_config);
                    }

                    if (loadUIScene)
                    {
                        // The UI cache is emptied once it holds more than three entries, so after
                        // a clear it holds only the new one; the regular scene cache below has no
                        // such limit.
                        if (TerrainHelper.GetInstance().UISceneConfigFile.Count > 3)
                            TerrainHelper.GetInstance().UISceneConfigFile.Clear();
                        TerrainHelper.GetInstance().UISceneConfigFile[mapDataName] = ConfigData;
                        OnUISceneConfigLoad(); // set event flag          
                    }
                    else
                    {
                        TerrainHelper.GetInstance().SceneConfigFile[mapDataName] = ConfigData;
                        OnSceneConfigLoad(); // set event flag                
                    }
                }
                yield return null;
            }
            // Releases the batch after the loaders, then leaves the outer loop; an invalid batch
            // exits earlier without this release or the memory mark.
            LoaderBatch.BatchRefCount--;
            StatManager.PerformanceModule.Instance.ProccessMemMark("[ChangeScene]  LoadSceneConfig End: ");
            break;
        }
    }

    void LoadSceneConfigComplete(WWWLoaderBatch LoaderBatch)
    {
        // Starts the coroutine through a helper, so the batch callback returns at once.
        Util.StartCoroutineFunc(CoroutineLoadSceneConfig(LoaderBatch));
    }
}
