/*
 * Shows one UI 3D model at a time, loaded from a prefab bundle plus the dependency bundles listed
 * for it in ui3d_conf.json, and caches each loaded model by name for reuse. LoadDependConf fills
 * m_DependConf. LoadUI3D either reactivates a cached root, retargets a pending request, or queues
 * a batch. The batch's completion, LoadUIResComplete, instantiates the prefab, caches it and calls
 * the Lua callback. DestroyUI3D hides or destroys the shown root and cancels delivery through
 * m_LoadingStatus. Update, throttled by checkInterval, destroys cached roots that have stayed
 * hidden longer than CommonConst.UI3DResCacheTime.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using LuaInterface;
using System.IO;

///
///!!!!!注意加载regist的资源 单例销毁清除缓存!!!!
///
public class UI3DLoadManager : Singleton<UI3DLoadManager>
{
    private class UI3DResCache
    {
        /// <summary>
        /// Zero while the root is shown; otherwise the realtime at which it was hidden.
        /// </summary>
        public float releaseTime;
        public GameObject root;
    }
    /// <summary>
    /// Maps a model name to its dependency bundle names; the "Shader" key serves
    /// GetDependencyConfig.
    /// </summary>
    public Dictionary<string, List<string>> m_DependConf = new Dictionary<string, List<string>>();

    private GameObject m_Root;
    private LuaFunction m_LuaCallback;
    private string m_requestIng_res;
    private bool m_LoadingStatus;
    private Dictionary<string, UI3DResCache> m_ResCacheMap = new Dictionary<string, UI3DResCache>();

    private static Mesh m_ShadedWaterMesh;

    private const float checkInterval = 1f;
    private float lastCheckTime;

    public static UI3DLoadManager GetInstance()
    {
        return Singleton<UI3DLoadManager>.GetInstance();
    }

    [DoNotToLua]
    public void LoadDependConf()
    {
        QLog.Log("Load UI3D DependConf");
        m_DependConf.Clear();
        try
        {
            // On a read or parse failure the map stays empty, since it was cleared above, so
            // LoadUI3D then refuses every model.
            string ui3d_conf_str = System.Text.Encoding.UTF8.GetString(Singleton<ResService>.Instance.ReadFileWithVersion("/misc/" + ClientInfo.GetOsType() + "/ui3d_conf.json"));
            m_DependConf = JsonMapper.ToObject<Dictionary<string, List<string>>>(ui3d_conf_str);
        }
        catch (System.Exception e)
        {
            QLog.Log("Load File ui3d_conf.json error: {0}", e.Message);
        }
    }

    [DoNotToLua]
    public List<string> GetDependencyConfig()
    {
        // The file is read again on every call.
        LoadDependConf();
        List<string> output_list;
        if (m_DependConf.TryGetValue("Shader", out output_list))
        {
            return output_list;
        }
        return null;
    }

    static Mesh CreateMesh(string name, float width, float height)
    {
        // Builds a flat quad centred on the origin at height 0.01; width 4 and height 2 give
        // corners at x ±2, z ±1.
        Mesh m_ShadedWaterMesh = new Mesh
        {
            name = name,
            vertices = new Vector3[]{
			new Vector3( -width / 2f, 0.01f, -height / 2f),
			new Vector3( width / 2f, 0.01f, -height / 2f),
			new Vector3( width / 2f, 0.01f, height / 2f),
			new Vector3(-width / 2f, 0.01f, height / 2f),
		},
            uv = new Vector2[]{
			new Vector2 (0, 0),
			new Vector2 (1, 0),
			new Vector2 (1, 1),
			new Vector2 (0, 1)
		},
            triangles = new int[]{
			0, 2, 1,
			0, 3, 2
		},
        };
        return m_ShadedWaterMesh;
    }

    [DoNotToLua]
    public void Update()
    {
        float now = Time.realtimeSinceStartup;
        if (now - lastCheckTime > checkInterval)
        {
            Dictionary<string, UI3DResCache>.Enumerator it = m_ResCacheMap.GetEnumerator();
            while (it.MoveNext())
            {
                UI3DResCache cache = it.Current.Value;
                // Example: a root hidden at 100 s with a cache time of 30 s is destroyed at the
                // first check after 130 s. Its entry stays with a null root, so GetResCache misses
                // and the model loads again.
                if (cache != null && cache.releaseTime > 0 && now > cache.releaseTime + CommonConst.UI3DResCacheTime && cache.root)
                {
                    MonoBehaviour.Destroy(cache.root);
                    cache.root = null;
                }
            }
            it.Dispose();
            lastCheckTime = now;
        }
    }

    public void LoadUI3D(string ui_res, LuaFunction luaCallback)
    {
        UI3DResCache cache;
        if (GetResCache(ui_res, out cache))
        {
            // The shown root is hidden or destroyed first. DestroyUI3D also clears
            // m_LoadingStatus, so a pending batch's completion drops its result.
            DestroyUI3D();
            cache.root.SetActive(true);
            cache.releaseTime = 0;
            m_Root = cache.root;
            if (luaCallback != null)
            {
                luaCallback.Call(m_Root);
                luaCallback.Dispose();
            }
            DisposeCallback();
            m_requestIng_res = string.Empty;
            return;
        }

        // A repeat request for the same model while it is still loading replaces the callback that
        // will fire, and takes back a cancel made by DestroyUI3D.
        if (m_requestIng_res == ui_res)
        {
            DisposeCallback();
            m_LuaCallback = luaCallback;
            m_LoadingStatus = true;
            return;
        }
        List<string> list;
        m_DependConf.TryGetValue(ui_res, out list);
        int count = list != null ? list.Count : 0;
        // A model with no entry or an empty list is not loaded, even though it may need no
        // dependencies.
        if (count == 0)
        {
            QLog.LogError("there is no depend info {0}", ui_res);
            return;
        }
        DisposeCallback();
        m_LuaCallback = luaCallback;
        m_requestIng_res = ui_res;
        m_LoadingStatus = true;
        List<string> resList = new List<string>();
        for (int i = 0; i < count; i++)
        {
            CommonConst.StringBuffer.Length = 0;
            // "shaders/common" gives "assetbundle/<os>/shaders/common.unity3d".
            CommonConst.StringBuffer.AppendFormat("assetbundle/{0}/{1}.unity3d", ClientInfo.GetOsType(), list[i]);
            resList.Add(CommonConst.StringBuffer.ToString());
        }

        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("/gui/UI3D/Prefab/{0}_prefab.unity3d", ui_res);
        string requestFile = Util.GetAssetPath(CommonConst.StringBuffer.ToString());
        WWWLoaderBatch batch = BatchManager.instance.CreateBatchLoader(LoadUIResComplete, requestFile, resList);
        // The batch name is the model name, which completion compares with m_requestIng_res.
        batch.SetBatchName(ui_res);
        batch.batchParams.Add(ui_res);
        // The prefab is added before the dependencies; completion takes its main asset from the
        // queue's first entry.
        DependentWWWAssetLoader prefab_asset = BatchManager.instance.AddDependentLoaderToBatch(batch, requestFile, null, null, AssetPRI.DownloadPRI_High);
        for (int i = 0; i < resList.Count; i++)
        {
            DependentWWWAssetLoader shader = BatchManager.instance.AddDependentLoaderToBatch(batch, resList[i], null, null, AssetPRI.DownloadPRI_High);
            // Only the file name is kept, so "shaders/common" becomes "common".
            shader.MainLoader.assetParams.Add(Path.GetFileNameWithoutExtension(list[i]));
        }
        batch.CmpInsertElementToBatch();
    }

    public void DestroyUI3D()
    {
        // This cancels delivery of a pending load unless LoadUI3D asks for the same model again
        // before the load completes.
        m_LoadingStatus = false;
        if (m_Root != null)
        {
            UI3DResCache cache;
            if (GetResCache(m_Root.name, out cache))
            {
                cache.root.SetActive(false);
                cache.releaseTime = Time.realtimeSinceStartup;
            }
            else
            {
                GameObject.Destroy(m_Root);
            }
            m_Root = null;
        }
    }

    public void CreateWaterMesh(string name, float width, float height)
    {
        // One static mesh is shared. A new name replaces it, while the same name reuses it even
        // when width or height differ.
        if (m_ShadedWaterMesh && m_ShadedWaterMesh.name != name)
        {
            MonoBehaviour.Destroy(m_ShadedWaterMesh);
            m_ShadedWaterMesh = null;
        }
        if (m_ShadedWaterMesh == null)
        {
            m_ShadedWaterMesh = CreateMesh(name, width, height);
        }
        if (m_Root)
        {
            Transform find = m_Root.transform.Find(name);
            if (find == null || find.gameObject == null)
            {
                // With no child of that name, the mesh is still created but not assigned.
                return;
            }
            GameObject go = find.gameObject;
            MeshFilter filter = go.GetComponent<MeshFilter>();
            if (filter == null)
            {
                filter = go.AddComponent<MeshFilter>();
            }
            filter.mesh = m_ShadedWaterMesh;
        }
    }

    void LoadUIResComplete(WWWLoaderBatch LoaderBatch)
    {
        if (!WWWLoaderBatch.CheckBatchValid(LoaderBatch))
            return;
        for (int i = 0, imax = LoaderBatch.dependentLoaderQueue.Count; i < imax; ++i)
        {
            DependentWWWAssetLoader subLoaderBatch = LoaderBatch.dependentLoaderQueue[i];
            if (subLoaderBatch == null || subLoaderBatch.MainLoader.assetParams == null)
            {
                LoaderBatch.BatchRefCount--;
                return;
            }
        }
        // A load cancelled by DestroyUI3D also clears the pending request name.
        if (m_LoadingStatus == false)
        {
            m_requestIng_res = string.Empty;
            LoaderBatch.BatchRefCount--;
            return;
        }
        // A load replaced by a request for another model is dropped; the newer load goes on.
        if (m_requestIng_res != LoaderBatch.GetBatchName())
        {
            LoaderBatch.BatchRefCount--;
            return;
        }

        WWWLoader mainLoader = LoaderBatch.dependentLoaderQueue[0].GetMainAssetLoader();
        if (m_Root != null)
        {
            DestroyUI3D();
        }
        m_Root = mainLoader.Instantiate() as GameObject;
        ObjectCommon.SetObjectAndChildrenLayer(m_Root, CommonConst.UI3DLayer);
        // The root survives scene loads; only DestroyUI3D, AddResCache or Update removes it.
        Object.DontDestroyOnLoad(m_Root);
        AddResCache(m_Root.name, m_Root);
        // If the instance name differs from the requested name, the callback is neither called nor
        // released and the request name stays set.
        if (m_requestIng_res == m_Root.name)
        {
            m_requestIng_res = string.Empty;
            if (m_LuaCallback != null)
            {
                m_LuaCallback.Call(m_Root);
                m_LuaCallback.Dispose();
                m_LuaCallback = null;
            }
        }
        m_LoadingStatus = false;
        LoaderBatch.BatchRefCount--;
    }

    private void AddResCache(string key, GameObject root)
    {
        UI3DResCache cache;
        // The only caller passes m_Root.name as the key. An existing entry's old root is destroyed
        // and replaced.
        if (m_ResCacheMap.TryGetValue(m_Root.name, out cache))
        {
            if (cache.root != null)
            {
                GameObject.Destroy(cache.root);
            }
            cache.root = root;
            cache.releaseTime = 0;
        }
        else
        {
            cache = new UI3DResCache();
            cache.releaseTime = 0;
            cache.root = root;
            m_ResCacheMap.Add(key, cache);
        }
    }

    private bool GetResCache(string key, out UI3DResCache resCache)
    {
        // Entries whose root Update has destroyed count as misses.
        if (m_ResCacheMap.TryGetValue(key, out resCache) && resCache.root!=null)
        {
            return true;
        }
        return false;
    }

    private void DisposeCallback()
    {
        if (m_LuaCallback != null)
        {
            m_LuaCallback.Dispose();
            m_LuaCallback = null;
        }
    }

	public void SetShadowParams( Color shadowColor, Vector4 lightDir ,ModelData model)
	{
		Shader.SetGlobalColor("_ShadowColor", shadowColor);

		Shader.SetGlobalVector("_LightDirection", lightDir);
        // The receiver matrix is the model root's world-to-local transform.
        Shader.SetGlobalMatrix("_World2Receiver", model.GetRootObj().transform.worldToLocalMatrix);
	}
}
