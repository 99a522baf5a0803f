/*
 * Loads a scene's obstacle map text asset from an asset bundle once and caches it in
 * TerrainHelper's SceneConfigFile under the map data name, then invokes OnSceneObstacleLoad.
 * LoadSceneObstacle invokes the delegate at once when that name is already cached. Otherwise it
 * queues a batch holding one dependent loader that carries the map data name as its asset
 * parameter. LoadSceneObstacleComplete reads that parameter back to pick the asset out of the
 * bundle. Both paths invoke OnSceneObstacleLoad directly, so it has to be assigned before
 * LoadSceneObstacle is called.
 */
using UnityEngine;

public class SceneObstacleLoadManager : Singleton<SceneObstacleLoadManager>
{
    public delegate void SceneObstacleLoadComplete();

    public SceneObstacleLoadComplete OnSceneObstacleLoad;

    //加载场景阻挡数据,已加载过则直接回调
    public void LoadSceneObstacle(string sceneName, string mapDataName)
    {
        if (TerrainHelper.GetInstance().SceneConfigFile.ContainsKey(mapDataName))
        {
            OnSceneObstacleLoad();
            return;
        }

        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(LoadSceneObstacleComplete, null, true);
        batch.SetBatchName("SceneObstacleLoad");

        if (sceneName != null)
        {
            string bundleName = TerrainHelper.GetInstance().GetSceneDataFileBundle(sceneName);
            string filePath = Util.GetAssetPath(bundleName);
            DependentWWWAssetLoader block = BatchManager.instance.AddDependentLoaderToBatch(batch, filePath, null, null, AssetPRI.DownloadPRI_Superlative_Sync, false);
            // The completion handler receives only the batch, so the asset name travels on the
            // main loader's assetParams.
            block.MainLoader.assetParams.Add(mapDataName);
        }

        // With a null sceneName nothing is queued, so the batch is cleared and the callback never
        // fires.
        if (batch.totalDependentAssetNumInQueue < 1)
            WWWLoaderBatch.ClearBatch(batch);
        else
            batch.CmpInsertElementToBatch();
    }

    void LoadSceneObstacleComplete(WWWLoaderBatch LoaderBatch)
    {
        if (!WWWLoaderBatch.CheckBatchValid(LoaderBatch))
            return;

        int count = LoaderBatch.dependentLoaderQueue.Count;
        if (count > 0)
        {
            DependentWWWAssetLoader subLoaderBatch = LoaderBatch.dependentLoaderQueue[0];
            if (subLoaderBatch == null || subLoaderBatch.MainLoader.assetParams == null || subLoaderBatch.MainLoader.assetParams.Count < 1)
            {
                return;
            }

            WWWLoader mainLoader = subLoaderBatch.GetMainAssetLoader();
            if (mainLoader != null)
            {
                ConfigData configData = new ConfigData();
                string mapDataName = (string)mainLoader.assetParams[0];
                TextAsset mapData = mainLoader.assetBundle.LoadAsset(mapDataName) as TextAsset;
                if (mapData != null)
                {
                    configData.map_config_dic.Add("map_data", mapData);
                }
                // An entry is stored even when the asset is missing, so later calls treat the name
                // as loaded; map_data is then absent from the config.
                TerrainHelper.GetInstance().SceneConfigFile[mapDataName] = configData;
                OnSceneObstacleLoad();
            }
        }
        LoaderBatch.BatchRefCount--;
    }
}
