/*
 * Loads common textures for a Lua caller, handing back already cached ones and batch-loading the
 * rest. AsyncLoadCommTexFromLua puts the Lua callback in batchParams[0], then adds one entry per
 * requested name in request order. Cached names get an "incache:" prefix, and only uncached names
 * get a dependent loader. AssetLoadingCommTexComplete walks the same params. It refetches cached
 * textures from ModelResourceManager, takes the others from dependentLoaderQueue in the order they
 * were added, caches them, and calls the Lua callback with the full array. Each path lowers
 * BatchRefCount by one when it finishes.
 */
using System;

using System.Security.Cryptography;


using System.Xml.Serialization;
using UnityEngine;
using DG.Tweening;
using GameClient;
using LuaInterface;

public class AsyncResLoader
{
    public static void AsyncLoadCommTexFromLua(string[] resList, LuaFunction loadCallBack)
    {
        if (resList == null || resList.Length <= 0 || loadCallBack == null)
        {
            return;
        }

        WWWLoaderBatch loadBatch = BatchManager.instance.CreateBatchLoader(AssetLoadingCommTexComplete, null, false);

        loadBatch.SetBatchName("AsyncLoadResFromLua");
        loadBatch.batchParams.Clear();
        // Index 0 must stay the callback: the completion handler reads it from there and treats
        // indices 1 and up as resource names.
        loadBatch.batchParams.Add((object)loadCallBack);
        
        Texture2D[] cachedTex = new Texture2D[resList.Length];
        int cachedCnt = 0;
        for(int i=0; i<resList.Length; i++)
        {
            Texture2D tex = ModelResourceManager.GetInstance().GetCommTexture2D(resList[i]);
            // 已经缓存的直接传过去
            if(tex != null)
            {
                loadBatch.batchParams.Add((object)("incache:"+resList[i]));
                cachedTex[cachedCnt] = tex;
                cachedCnt++;
                continue;
            }
            loadBatch.batchParams.Add((object)resList[i]);

            string assetPath = Util.GetAssetPath(resList[i]);
            DependentWWWAssetLoader loader = BatchManager.instance.AddDependentLoaderToBatch(loadBatch, assetPath, null, null, AssetPRI.DownloadPRI_Common);
        }

        // When every texture is cached, the callback runs synchronously and the batch is never
        // inserted, so its reference count is released here rather than in the completion handler.
        if(cachedCnt == resList.Length)
        {
            loadCallBack.Call(cachedTex);
            loadBatch.BatchRefCount -= 1;
        }
        else
        {
            loadBatch.CmpInsertElementToBatch();
        }
        cachedTex = null;
    }

    public static void AssetLoadingCommTexComplete(WWWLoaderBatch batch)
    {
        if(!WWWLoaderBatch.CheckBatchValid(batch))
        {
            return;
        }
        int batchParamCnt = batch.batchParams.Count;
        if(batchParamCnt <= 1)
        {
            batch.BatchRefCount -= 1;
            QLog.LogWarning("AssetLoadingCommTexComplete: Invalid param count !!!");
            return;
        }
        LuaFunction luaCallBack = batch.batchParams[0] as LuaFunction;
        if(luaCallBack==null)
        {
            batch.BatchRefCount -= 1;
            QLog.LogWarning("AssetLoadingCommTexComplete: luaCallBack is Null !!!");
            return;
        }
        // The result has one slot per requested name, in request order.
        Texture2D[] loadedTexArr = new Texture2D[batchParamCnt-1];
        int depLoaderIndex = 0;
        for(int i=1; i<batchParamCnt; i++)
        {
            string resPath = batch.batchParams[i] as string;
            // Example: request {"a","b"} with "a" cached gives params [callback, "incache:a",
            // "b"]. At i=1 "a" comes from the cache; at i=2 "b" comes from
            // dependentLoaderQueue[0]. depLoaderIndex advances only on uncached entries, which
            // keeps it aligned with the loaders.
            if(resPath.StartsWith("incache:"))
            {
                resPath = resPath.Replace("incache:", string.Empty);
                Texture2D tempTex = ModelResourceManager.GetInstance().GetCommTexture2D(resPath);
                loadedTexArr[i-1] = tempTex;
                continue;
            }
            DependentWWWAssetLoader temploader = batch.dependentLoaderQueue[depLoaderIndex];
            Texture2D tex = temploader.MainLoader.assetBundle.mainAsset as Texture2D;
            ModelResourceManager.GetInstance().AddCommTexture2D(resPath, tex);
            loadedTexArr[i-1] = tex;
            depLoaderIndex++;
        }
        luaCallBack.Call(loadedTexArr);
        loadedTexArr = null;
        //处理完成引用计数应减1
        batch.BatchRefCount -= 1;
    }
}
