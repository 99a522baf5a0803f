/*
 * Loads one prefab bundle asynchronously and makes its main asset the template for the spawn's
 * factory. The constructor fixes id, scene key, entity type, dummy flag and rapid-create flag.
 * CreateWithConfig looks up the factory from the template key, then either loads the dummy or
 * starts LoadAsset. The batch from LoadAsset calls back into AssetLoadingComplete, or into the
 * base not-found handler on failure.
 */
using DG.Tweening;
using UnityEngine;

public sealed class PrefabObjctSpawn : ObjectSpawn
{
    private string mPrefabName;         // Asset名称（需要根据此名称构造出Unity实例）

    public PrefabObjctSpawn(int id,int sceneKey,EntityType eType,bool useDummyRes, bool rapidCreate)
    {
        // Reset runs before the assignments so it cannot undo them; it clears mRapidCreate, among
        // other fields.
        Reset();
        mId = id;
        mSceneKey = sceneKey;
        mEntityType = eType;
        mIsUseDummyRes = useDummyRes;
        mRapidCreate = rapidCreate;
    }

    /// <summary>
    /// 对象池的重置方法
    /// </summary>
    public override void Reset()
    {
        base.Reset();
        mPrefabName = string.Empty;
    }

    //load config
    public override void CreateWithConfig(VisualPropertyInfo vpi)
    {
        // Refreshes the factory from mTemplateKey, so the key has to be set before this call.
        mTemplateFactory = TemplateFactoryManager.GetInstance().GetTemplateFactory(mTemplateKey);
        
        // dummy使用球体占位
        if (TryUseDummyRes(vpi))
            return;

        if (!vpi.CheckIsValidPrefab())
        {
            QLog.LogWarning("Create prefab object Spawn failed:invalid VisualPropertyInfo");
            return;
        }
        LoadAsset(vpi.prefabName);
    }

    public void LoadAsset(string prefabName)
    {
        mPrefabName = prefabName;
        // The prefab name goes straight to CommonProxy.GetAssetPath, not through the entity-type
        // path map in GetResPath.
        string url = CommonProxy.GetAssetPath(mPrefabName);

        // 载入模型资源
        WWWLoaderBatch tLoaderBatch =
            BatchManager.instance.CreateBatchLoader(AssetLoadingComplete,
                                                    AssetNotFoundHandle,false);
        tLoaderBatch.SetBatchName("ItemPrefabObjectSpawn");
        BatchManager.instance.AddDependentLoaderToBatch(tLoaderBatch, url, null, null, AssetPRI.DownloadPRI_Common);
        // The batch starts only after its single dependent loader has been added.
        tLoaderBatch.CmpInsertElementToBatch();
    }

    /// <summary>
    /// Asset载入完成处理
    /// 1.FxManager中当全部资源加载完毕，会触发对象的LoadCompleteEvent事件
    /// </summary>
    /// <param name="batch"></param>
    private void AssetLoadingComplete(WWWLoaderBatch batch)
    {
        // 在对象被销毁的情况下，则果断返回
        if (CheckAlreadyDestroyed(batch))
            return;

        // 检查批次是否有效。
        if (!WWWLoaderBatch.CheckBatchValid(batch))
            return;

        // The batch holds one loader here, so index 0 is the prefab bundle.
        GameObject go = batch.dependentLoaderQueue[0].MainLoader.Instantiate() as GameObject;
        SetFinishedLoadAsset(true);                                 // 模型已下载完成
        SetTemplateGameObject(go);                                  // 向TemplateFactory载入一个预制体
        SetTemplateFactoryReady();                                  // 设置依赖后续创建的条件
        // Releases this spawn's hold on the batch once the template has been handed over; the
        // destroyed path releases it inside CheckAlreadyDestroyed instead.
        batch.BatchRefCount--;
    }
}
