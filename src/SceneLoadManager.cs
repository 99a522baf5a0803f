/*
 * Loads a Unity scene in two stages. LoadSceneAsset queues the scene's AssetBundle, whose path
 * TerrainHelper resolves, at the highest sync priority. Its completion callback checks the batch
 * and, when the first loader carries loadingSceneName, starts LoadSceneAsync as a coroutine. Once
 * SceneManager finishes, mOnSceneLoad runs, TerrainHelper's completion flag is set and the batch
 * reference is released.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;

public class SceneLoadManager:Singleton<SceneLoadManager>
{
    //加载完成之后的回调
    public delegate void SceneLoadComplete();
    /// <summary>
    /// Invoked directly when the scene finishes loading, so it has to be assigned before
    /// LoadSceneAsset is called.
    /// </summary>
    public SceneLoadComplete mOnSceneLoad = null;

    /// <summary>
    /// 将要加载的场景名字
    /// </summary>
    public string loadingSceneName = string.Empty;
    
    public void LoadSceneAsset(string sceneName)
    {
        QLog.Log(string.Format("[key-path] [ChangeScene] 2.1.1 - Load Scene Asset Begin {0}, Time:{1}", sceneName, Time.realtimeSinceStartup));
        StatManager.PerformanceModule.Instance.ProccessMemMark("[ChangeScene]  LoadUnityScene Begin:");
        loadingSceneName = sceneName;
        WWWLoaderBatch.BatchComplete OnComplete = LoadSceneAssetComplete;
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(OnComplete);
        batch.SetBatchName("SceneLoad");
        // A null name queues nothing, and the batch is neither started nor cleared.
        if (CreateSceneAsset(sceneName, batch))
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

    //创建场景资源
    private bool CreateSceneAsset(string sceneName, WWWLoaderBatch batch)
    {
        if (sceneName != null)
        {
            string fileBundlePath = TerrainHelper.GetInstance().GetSceneFileBundle(sceneName);
            string sceneModelAssetPath = Util.GetAssetPath(fileBundlePath);

            DependentWWWAssetLoader wlhelper = BatchManager.instance.AddDependentLoaderToBatch(batch, sceneModelAssetPath, null, null, AssetPRI.DownloadPRI_Superlative_Sync, false);
            wlhelper.MainLoader.assetParams.Clear();
            // The scene name is the loader's only param; the completion callback goes on only when
            // it equals loadingSceneName.
            wlhelper.MainLoader.assetParams.Add(sceneName);
            return true;
        }
        return false;
    }

    public void LoadSceneAssetComplete(WWWLoaderBatch loaderBatch)
    {
        QLog.Log(string.Format("[key-path] [ChangeScene] 2.1.2 - Load Scene Asset End, Time:{0}", Time.realtimeSinceStartup));
        if (!WWWLoaderBatch.CheckBatchValid(loaderBatch))
        {
            return;
        }
        
        // A loader lacking params releases one batch reference and abandons the load.
        for (int i = 0; i < loaderBatch.dependentLoaderQueue.Count; i++)
        {
            DependentWWWAssetLoader dependentLoader = loaderBatch.dependentLoaderQueue[i];
            if (dependentLoader == null || dependentLoader.MainLoader.assetParams == null || dependentLoader.MainLoader.assetParams.Count < 1)
            {
                loaderBatch.BatchRefCount--;
                return;
            }
        }
        // Only the first loader is compared with loadingSceneName.
        WWWLoader mainAssetLoader = loaderBatch.dependentLoaderQueue[0].GetMainAssetLoader();
        if (mainAssetLoader != null && mainAssetLoader.assetParams[0].Equals(loadingSceneName))
        {
            LoadScene(ref mainAssetLoader, loaderBatch);
        }
    }

    //加载场景
    public void LoadScene(ref WWWLoader mainAssetLoader, WWWLoaderBatch loaderBatch)
    {
        QLog.Log(string.Format("[key-path] [ChangeScene] 2.1.3 - Load Scene Begin, Time:{0}", Time.realtimeSinceStartup));
        //这是加载Unity的场景
        Util.StartCoroutineFunc(LoadSceneAsync(loadingSceneName, loaderBatch));
        // This memory mark is taken right after the coroutine starts, before the scene has loaded.
        StatManager.PerformanceModule.Instance.ProccessMemMark("[ChangeScene]  LoadUnityScene End: ");
    }

    //异步加载
    IEnumerator LoadSceneAsync(string scene, WWWLoaderBatch loaderBatch)
    {
        AsyncOperation async = SceneManager.LoadSceneAsync(scene);
        yield return null;
        while (true)
        {
            // isDone is polled once per frame; the callback and the reference release happen in
            // the frame the load completes.
            if (async.isDone)
            {
                mOnSceneLoad();
                TerrainHelper.GetInstance().mLoadUnitySceneComplete = true;
                QLog.Log(string.Format("[key-path] [ChangeScene] 2.1.4 - Load Scene Async End, Time:{0}", Time.realtimeSinceStartup));
                loaderBatch.BatchRefCount--;
                break;
            }
            else
            {
                yield return null;
            }
        }
    }

    //同步加载
    void LoadSceneSync(string scene, WWWLoaderBatch loaderBatch)
    {
        // Performs the same completion steps as the async path within the call to
        // SceneManager.LoadScene.
        SceneManager.LoadScene(scene);
        mOnSceneLoad();
        TerrainHelper.GetInstance().mLoadUnitySceneComplete = true;
        QLog.Log(string.Format("[key-path] [ChangeScene] 2.1.4 - Load Scene Sync End, Time:{0}", Time.realtimeSinceStartup));
        loaderBatch.BatchRefCount--;
    }
}
