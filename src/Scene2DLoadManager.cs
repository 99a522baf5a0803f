/*
 * Loads a 2D scene from asset bundles and manages the memory it leaves behind. A scene change runs
 * LoadUnityScene and then LoadUnitySceneBundleComplete. That step instantiates the scene prefab
 * into nowSceneObj and caches the prefab's protobuf component list. The component list, obstacle
 * map data and loose component prefabs can also come from their own bundles, through separate
 * batches whose completion callbacks fill SceneConfigCache or TerrainHelper. Terrain tiles under
 * the prefab's "res" child are shown and hidden per grid cell; their WebP textures are decoded
 * asynchronously into materials held in SceneResCache, which Update trims by release time.
 * Background, minimap ground and scrolling background materials are handled by their own group of
 * methods, which share MatDic, backgroundTex and bHasLoadBackground.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using System.IO;
using ProtoBuf;


//----------------------------------------------------------------------------------------------
// 2D 场景物件加载
//
// 加载场景有三种数据
// 	 1. 装饰性物件(写死在地图上的) key=>值 component_0:11,component_1:12, 数量: 数字
//	 2. 配置物件(可交互的, 比如传送点, npc), 用于通知lua层数据
//	 3. 障碍, 地图数据
//
//----------------------------------------------------------------------------------------------
public class Scene2DLoadManager : Singleton<Scene2DLoadManager>
{
	/// <summary>
	/// Pooled cache entry for one decoded terrain tile material, keyed in SceneResCache by scene
	/// and tile name. A releaseTime of 0 means the tile is shown; a positive value is the moment it
	/// was hidden, and TryClearTileResCache measures the entry's age from it. bUnLoaded marks a
	/// placeholder added when a tile was hidden before its decode finished, so DecodeTileCallback
	/// stores the material without turning the tile back on.
	/// </summary>
	public class TileResCache : IPooledObjSupporter
	{
		/// <summary>
		/// Guards the one-time pool setup, which InitPool runs lazily from both Create and InPool.
		/// </summary>
		static bool mInitPool = false;
		static ObjectPool<TileResCache> mPool = new ObjectPool<TileResCache>();
		
		public bool bUnLoaded = false;
		public float releaseTime = 0;
		public Material material = null;
		
		public void Init(Material mat, bool isUnLoaded)
		{
			this.material = mat;
			this.bUnLoaded = isUnLoaded;
		}
		
		public void Release()
		{
			InPool(this);
		}
		
		/// <summary>
		/// Destroys the material the entry holds, so any renderer still pointing at it loses it. It
		/// then zeroes the timer and the reference so a reused instance starts empty.
		/// </summary>
		public void Reset()
		{
			if (this.material != null)
				GameObject.Destroy(this.material);
			this.releaseTime = 0;
			this.material = null;
		}
		
		/// <summary>
		/// Rents an instance from the shared pool; callers fill it afterwards with Init.
		/// </summary>
		public static TileResCache Create()
		{
			InitPool();
			
			return mPool.RentObject() as TileResCache;
		}
		
		/// <summary>
		/// Returns the instance to the pool, which identifies it by its hash code; a null argument
		/// is ignored.
		/// </summary>
		static void InPool(TileResCache obj)
		{
			if (obj == null)
				return;
			InitPool();
			mPool.GiveBackObject(obj.GetHashCode());
		}
		
		static void InitPool()
		{
			if (Scene2DLoadManager.TileResCache.mInitPool)
				return;
			Scene2DLoadManager.TileResCache.mInitPool = true;
			Scene2DLoadManager.TileResCache.mPool.Initialize(typeof(TileResCache), null, 10, 200);
		}
	}
		
	/// <summary>
	/// Name of the scene most recently requested by LoadUnityScene. It keys component config
	/// lookups and tile resource names, and it drives the stale-batch check in
	/// LoadUnitySceneBundleComplete.
	/// </summary>
	public string 				 		LoadingSceneName = string.Empty;
		
	//    save scene config data
	public Dictionary<string, SceneConfigData> 					SceneConfigCache = new Dictionary<string, SceneConfigData>();
		
	//    save scene tile res data
	public Dictionary<string, TileResCache>  					SceneResCache = new Dictionary<string, TileResCache>();
	/// <summary>
	/// Scratch list of keys to remove, shared by the tile cache sweep, the scene config sweep and
	/// ClearSceneCache. Removal happens after enumeration because a Dictionary throws if it is
	/// changed while being enumerated.
	/// </summary>
	private List<string> 									_releaseResList = new List<string>();
		
	/// <summary>
	/// Prefab instance of the previous scene, destroyed by the next UnloadPreScene call.
	/// </summary>
	private GameObject lastSceneObj;
	/// <summary>
	/// Prefab instance of the scene being shown. Tile, component and decode-callback code all
	/// search its children through its transform, so they depend on LoadSceneBundle having run
	/// first.
	/// </summary>
	private GameObject nowSceneObj;
	/// <summary>
	/// Background materials keyed by GameObject name, filled by CreateBackgroundObj and read by the
	/// alpha and speed setters.
	/// </summary>
	Dictionary<string, Material> MatDic = new Dictionary<string, Material>();
	
	/// <summary>
	/// Time of the last tile cache sweep; TryClearTileResCache compares the time since then with
	/// SceneTileResCheckTime.
	/// </summary>
	float lastCacheTime = 0f;
	float lastSceneConfigCheckTime = 0f;
	/// <summary>
	/// Set when a sweep stopped at its removal cap, so the next Update sweeps again without waiting
	/// for the timer.
	/// </summary>
	bool immediateCheck = false;
	/// <summary>
	/// Edge length of the shared tile quad. The static constructor builds the quad at the default
	/// 16, and SetTileSize rebuilds it.
	/// </summary>
	private static int tileSize = 16;
	public static Mesh sharedHeadLightMesh;
	private static Mesh sharedTileMesh;
	private static Mesh sharedBackgroundMesh;
	private static Mesh shadedMinimapMesh;
	private Color SceneColor = Color.white;
	/// <summary>
	/// Main loader of the current scene bundle, kept alive through its ref count so LoadTerrainTile
	/// can decode more tiles from it later. LoadUnityScene gives that reference back when a new
	/// scene is requested.
	/// </summary>
	private WWWLoader _sceneBundleWWWLoader;
	/// <summary>
	/// Texture of the scene background. It is unloaded before a replacement loads and again in
	/// UnloadPreScene.
	/// </summary>
	private Texture2D backgroundTex;
		
	/// <summary>
	/// Rebuilds the shared meshes only when the size changes, so repeated calls with the same value
	/// keep the existing meshes. On a change, the head light mesh is rebuilt at a fixed 24 by 24,
	/// independent of _size.
	/// </summary>
	public static void SetTileSize(int _size)
	{
		if (_size == Scene2DLoadManager.tileSize)
			return;
		Scene2DLoadManager.tileSize = _size;
		Scene2DLoadManager.sharedHeadLightMesh = Scene2DLoadManager.CreateMesh("HeadLightMesh", 24, 24);
		Scene2DLoadManager.sharedTileMesh = Scene2DLoadManager.CreateMesh("ScriptedMesh", Scene2DLoadManager.tileSize, Scene2DLoadManager.tileSize);
	}
	
	static Scene2DLoadManager() 
	{
		Scene2DLoadManager.sharedTileMesh = Scene2DLoadManager.CreateMesh("SceneTileMesh", (float)Scene2DLoadManager.tileSize, (float)Scene2DLoadManager.tileSize);
	}
	
	/// <summary>
	/// Builds a centred quad in the XZ plane, lifted 0.01 on Y, with UVs spanning the full texture.
	/// For width 16 and height 16 the corners run from (-8, 0.01, -8) to (8, 0.01, 8). The two
	/// triangles share the diagonal from vertex 0 to vertex 2.
	/// </summary>
	public static Mesh CreateMesh(string name, float width, float height)
	{
		Mesh mesh = new Mesh();
		mesh.name = name;
			
		mesh.vertices = new Vector3[] 
		{
			new Vector3(-width / 2.0f, 0.01f, -height / 2.0f),
			new Vector3(width / 2.0f, 0.01f, -height / 2.0f),
			new Vector3(width / 2.0f, 0.01f, height / 2.0f),
			new Vector3(-width / 2.0f, 0.01f, height / 2.0f)
		};
			
		mesh.uv = new Vector2[] 
		{
			new Vector2(0, 0),
			new Vector2(1, 0),
			new Vector2(1, 1),
			new Vector2(0, 1)
		};
			
		mesh.triangles = new int[] 
		{ 
			0, 2, 1,
			0, 3, 2
		};
			
		return mesh;
	}
	
	/// <summary>
	/// Starts a scene change. It releases the hold on the previous scene bundle, records the new
	/// name and queues one batch for the scene bundle; the batch's completion runs
	/// LoadUnitySceneBundleComplete. It also resets bHasLoadBackground and the scene colour, so
	/// SetSceneColor and the background must be applied after this call.
	/// </summary>
	public void LoadUnityScene(string sceneName)
	{
		if (!string.IsNullOrEmpty(sceneName))
		{
			QLog.Log("[key-path] [ChangeScene]load unity scene prefab bundle begin {0}", sceneName);
			if(_sceneBundleWWWLoader != null)
			{
				// Gives back the reference that LoadUnitySceneBundleComplete took on the previous
				// scene bundle's loader.
				_sceneBundleWWWLoader.WWWLoaderRefCount--;
			}
			LoadingSceneName = sceneName;
			WWWLoaderBatch LoaderBatch = BatchManager.instance.CreateBatchLoader(new WWWLoaderBatch.BatchComplete(LoadUnitySceneBundleComplete));
			bHasLoadBackground = false;
			LoaderBatch.SetBatchName("SceneLoad");
			//  load scene bundle
			String bundleName = GetSceneFileBundle(sceneName);
			String full_path = Util.GetAssetPath(bundleName);
			DependentWWWAssetLoader sceneLoader = BatchManager.instance.AddDependentLoaderToBatch(LoaderBatch, full_path);
			// The scene name travels with the loader so the completion callback can tell whether
			// the batch still matches LoadingSceneName.
			sceneLoader.MainLoader.assetParams.Add(sceneName);
			SceneColor = Color.white;
			//  CmpInsert remian force load begin batch
			if (LoaderBatch.totalDependentAssetNumInQueue < 1)
				WWWLoaderBatch.ClearBatch(LoaderBatch);
			else
				LoaderBatch.CmpInsertElementToBatch();
		}
		else
		{
			QLog.LogError("[key-path] [ChangeScene] new scene name is empty");
		}
	}
	
	//--------------------------------------2------------------------------------------
	//  load scene mainLoader then Change 
	//
	public void LoadUnitySceneBundleComplete(WWWLoaderBatch LoaderBatch)
	{
		
		// An invalid batch returns here, without reaching the BatchRefCount decrement at the end.
		if (!WWWLoaderBatch.CheckBatchValid(LoaderBatch))
			return;
		
		QLog.Log("[key-path] [ChangeScene] load unity scene prefab bundle end");
		int dependentCount = LoaderBatch.dependentLoaderQueue.Count;
		
		//遍历所有依赖文件
		for (int dependentIndex = 0; dependentIndex < dependentCount; ++dependentIndex)
		{
			DependentWWWAssetLoader dependentAssetLoader = LoaderBatch.dependentLoaderQueue[dependentIndex];
			
			// A loader without its scene name parameter ends the whole callback, and the batch's
			// ref count is still released.
			if (dependentAssetLoader == null || dependentAssetLoader.MainLoader.assetParams == null || dependentAssetLoader.MainLoader.assetParams.Count < 1)
			{
				LoaderBatch.BatchRefCount--;
				return;
			}
			
			//load scene
			_sceneBundleWWWLoader = dependentAssetLoader.MainLoader;

			// Holds the scene bundle beyond the batch so LoadTerrainTile can decode tiles from it;
			// LoadUnityScene undoes this on the next scene change.
			_sceneBundleWWWLoader.WWWLoaderRefCount++;
			_sceneBundleWWWLoader.assetBundle.name = LoadingSceneName;
			
			//装载场景meta信息
			if (_sceneBundleWWWLoader.assetParams[0].Equals(LoadingSceneName))
			{
				// Only a bundle whose scene name still equals LoadingSceneName is read. A bundle
				// from an earlier request that completes late therefore does not replace the
				// current scene object.
				LoadSceneBundle(_sceneBundleWWWLoader);
				LoadSceneComponent(_sceneBundleWWWLoader);
			}
		}
		
		LoaderBatch.BatchRefCount--;
	}
	
	/// <summary>
	/// Instantiates the scene prefab named after the scene, keeps it across Unity scene loads and
	/// places it at the origin, with its "res" tile root raised to CommonConst.TerrainHeight.
	/// TerrainHelper is told the scene has loaded even when the prefab is missing. The method also
	/// fetches the RainManager that tile loading and unloading report materials to, so tile calls
	/// depend on this having run.
	/// </summary>
	public void LoadSceneBundle(WWWLoader mainAssetLoader)
	{
		QLog.Log("[key-path] [ChangeScene] read unity scene bundle begin {0}", LoadingSceneName);
		UnityEngine.Object prefab = (UnityEngine.Object)mainAssetLoader.Load(LoadingSceneName);
		// A null or non-GameObject asset leaves nowSceneObj null, which the check below handles.
		nowSceneObj = prefab != null ? UnityEngine.Object.Instantiate(prefab) as GameObject : null;
		
		TerrainHelper.GetInstance().mLoadUnitySceneComplete = true;
		
		if (nowSceneObj != null)
		{
			nowSceneObj.name = LoadingSceneName;
			UnityEngine.Object.DontDestroyOnLoad(nowSceneObj);
			
			Transform t = nowSceneObj.transform;
			//  reset position
			t.position = new Vector3(0f, 0f, 0f);

			Transform resT = t.Find("res");
			if(resT != null)
			{
				Vector3 resPos = resT.position;
				resT.position = new Vector3(resPos.x, CommonConst.TerrainHeight, resPos.z);
			}
		}
		
		TerrainHelper.GetInstance().OnLoadSceneUnityComplete();
		QLog.Log("[key-path] [ChangeScene] read unity scene bundle end");
		rain_manager = RainManager.GetInstance();
	}	

	//魔兽里场景的障碍 占点 等等
	public void LoadSceneComponent(WWWLoader mainAssetLoader)
	{
		// Reads the protobuf list of component placements, stored as the "component_info" text
		// asset in the scene bundle, and caches it under LoadingSceneName. The asset is unloaded
		// once parsed, and TerrainHelper is notified whether or not the asset existed.
		TextAsset textAsset = mainAssetLoader.Load("component_info") as TextAsset;
		if (textAsset != null)
		{
			MemoryStream msObject = new MemoryStream(textAsset.bytes);
			List<PrefabTransformInfoProto> componentList = Serializer.Deserialize<List<PrefabTransformInfoProto> >(msObject);
			msObject.Dispose();
			AddSceneComponentConfigToCache(LoadingSceneName, componentList);
			Resources.UnloadAsset(textAsset);
		}
		QLog.Log("[key-path] [ChangeScene]read scene component config end");
		TerrainHelper.GetInstance().Load2DComponentConfigComplete();
	}
	
	/// <summary>
	/// Creates the scene's SceneConfigData on first use, then adds the component list to it. The
	/// same SceneConfigData entry also holds the scene's obstacle config.
	/// </summary>
	private void AddSceneComponentConfigToCache(string sceneName, List<PrefabTransformInfoProto> configInfo)
	{
		SceneConfigData scData;
		if (!SceneConfigCache.TryGetValue(sceneName, out scData) || scData == null)
		{
			scData = new SceneConfigData();
			SceneConfigCache.Add(sceneName, scData);
		}
		
		scData.AddComponentConfig(configInfo);
	}
	
	/// <summary>
	/// Returns null when the scene has no cache entry. A hit refreshes the entry's last use time,
	/// which keeps it from being dropped by TryClearSceneConfigCache.
	/// </summary>
	public List<PrefabTransformInfoProto> GetSceneComponentConfigFromCache(string sceneName)
	{
		List<PrefabTransformInfoProto> config = null;
		
		SceneConfigData scData;
		if (SceneConfigCache.TryGetValue(sceneName, out scData) && scData != null)
		{
			scData.RefreshLastUseTime();
			config = scData.GetComponentConfig();
		}
		
		return config;
	}
	
	private void AddSceneObstacleConfigToCache(string sceneName, byte[] configInfo)
	{
		SceneConfigData scData;
		if (!SceneConfigCache.TryGetValue(sceneName, out scData) || scData == null)
		{
			scData = new SceneConfigData();
			SceneConfigCache.Add(sceneName, scData);
		}
		
		scData.AddObstacleConfig(configInfo);
	}
	
	/// <summary>
	/// Same lookup as for the component config, applied to the obstacle bytes; a hit also refreshes
	/// the last use time.
	/// </summary>
	public byte[] GetSceneObstacleConfigFromCache(string sceneName)
	{
		byte[] config = null;
		
		SceneConfigData scData;
		if (SceneConfigCache.TryGetValue(sceneName, out scData) && scData != null)
		{
			scData.RefreshLastUseTime();
			config = scData.GetObstacleConfig();
		}
		
		return config;
	}
	
	/// <summary>
	/// Skips loading when obstacle bytes are already cached and reports completion at once;
	/// otherwise it queues the "{scene}Data" bundle. The scene name and the load_ui_scene flag are
	/// added in that order because CoroutineLoadSceneObstacleConfig reads them back as parameters 0
	/// and 1. A null scene name leaves the batch empty, so the batch is cleared instead of queued.
	/// </summary>
	public void LoadSceneObstacleConfig(string sceneName, bool load_ui_scene)
	{
		byte[] config = GetSceneObstacleConfigFromCache(sceneName);
		if (config != null)
		{
			QLog.Log("[key-path] [ChangeScene]scene {0} obstacle config assetbundle already in cache, no need to load", sceneName);
			TerrainHelper.GetInstance().OnLoadSceneConfigComplete();
			return;
		}
		
		QLog.Log("[key-path] [ChangeScene]load scene obstacle config bundle begin {0}", sceneName);
		
		WWWLoaderBatch LoaderBatch = BatchManager.instance.CreateBatchLoader(new WWWLoaderBatch.BatchComplete(LoadSceneObstacleConfigComplete));
		LoaderBatch.SetBatchName("SceneConfigLoad");
		//  load scene bundle
		if (sceneName != null)
		{
			String bundleName = GetSceneConfigFileBundle(sceneName);
			String full_path = Util.GetAssetPath(bundleName);
			
			DependentWWWAssetLoader sceneLoader = BatchManager.instance.AddDependentLoaderToBatch(LoaderBatch, full_path);
			
			sceneLoader.MainLoader.assetParams.Add(sceneName);
			sceneLoader.MainLoader.assetParams.Add(load_ui_scene);
		}
		
		if (LoaderBatch.totalDependentAssetNumInQueue < 1)
			WWWLoaderBatch.ClearBatch(LoaderBatch);
		else
			LoaderBatch.CmpInsertElementToBatch();
	}
	
	/// <summary>
	/// Hands parsing to a coroutine so each bundle entry is handled across its own frames.
	/// </summary>
	private void LoadSceneObstacleConfigComplete(WWWLoaderBatch LoaderBatch)
	{
		QLog.Log("[key-path] [ChangeScene]load scene obstacle config assetbundle end");
		xClientProxy.StartCoroutineFunc(CoroutineLoadSceneObstacleConfig(LoaderBatch));
	}
	
	/// <summary>
	/// Reads the map data text asset named after the scene from each loaded bundle. It stores the
	/// asset as "map_data" in a ConfigData under TerrainHelper.SceneConfigFile, replacing any
	/// earlier entry for that scene. It yields a frame before and after each entry and reports
	/// progress from 0 up to 10; with three entries the reports are 0, 3 and 7.
	/// mLoadSceneConfigComplete is set both on an invalid batch and after the loop, so the flag is
	/// raised either way.
	/// </summary>
	IEnumerator CoroutineLoadSceneObstacleConfig(WWWLoaderBatch LoaderBatch)
	{
		if (TerrainHelper.Instance.NotifyTipsStage != null)
		{
			TerrainHelper.Instance.NotifyTipsStage.Call<string>("terrain_init_config");
		}
		if (!WWWLoaderBatch.CheckBatchValid(LoaderBatch))
		{
			TerrainHelper.GetInstance().mLoadSceneConfigComplete = true;
			yield break;
		}
		
		int dependentCount = LoaderBatch.dependentLoaderQueue.Count;
		
		//遍历所有依赖文件
		for (int dependentIndex = 0; dependentIndex < dependentCount; ++dependentIndex)
		{

			if (TerrainHelper.Instance.NotifyProgressStage != null)
			{
				float step_load = 10f; 
				TerrainHelper.Instance.NotifyProgressStage.Call<string, int>("CoroutineLoadSceneConfig",Mathf.RoundToInt(((float)dependentIndex/dependentCount) *step_load));
			}
			yield return null;
			DependentWWWAssetLoader dependentAssetLoader = LoaderBatch.dependentLoaderQueue[dependentIndex];
			
			if (dependentAssetLoader == null || dependentAssetLoader.MainLoader.assetParams == null || dependentAssetLoader.MainLoader.assetParams.Count < 1)
			{
				break;
			}
			
			WWWLoader mainAssetLoader = dependentAssetLoader.GetMainAssetLoader();
			if (mainAssetLoader != null)
			{
				// A fresh ConfigData is stored even when the text asset is missing, leaving its
				// map_config_dic without "map_data".
				ConfigData configObj = new ConfigData();
				string sceneName = (string)mainAssetLoader.assetParams[0];
				bool loadUIScene = (bool)mainAssetLoader.assetParams[1];
				
				// read map proto msg from asset bundle
				TextAsset mapAsyn = mainAssetLoader.assetBundle.LoadAsset( sceneName ) as TextAsset;

				if (mapAsyn != null)
				{
					configObj.map_config_dic.Add("map_data", mapAsyn);
				}
				TerrainHelper.GetInstance().SceneConfigFile[sceneName] = configObj;
			}
			
			
			yield return null;
			
		}
		LoaderBatch.BatchRefCount--;
		QLog.Log("[key-path] [CoroutineLoadSceneObstacleConfig] 2.2.2 - Load scene obstacle end");
		TerrainHelper.GetInstance().mLoadSceneConfigComplete = true;
	}
	
	/// <summary>
	/// Loads the component list from its own "{scene}Component" bundle when it is not yet cached. A
	/// cached list reports completion immediately, as LoadSceneObstacleConfig does for obstacles.
	/// </summary>
	public void LoadSceneComponentConfig(string sceneName)
	{
		// scene component config cached, no need to reload
		List<PrefabTransformInfoProto> config = GetSceneComponentConfigFromCache(sceneName);
		if (config != null)
		{
			QLog.Log("[key-path] [ChangeScene]scene {0} component config assetbundle already in cache, no need to load", sceneName);
			TerrainHelper.GetInstance().Load2DComponentConfigComplete();
			return;
		}
		
		QLog.Log("[key-path] [ChangeScene]load scene component config assetbundle begin {0}", sceneName);
		WWWLoaderBatch LoaderBatch = BatchManager.instance.CreateBatchLoader(new WWWLoaderBatch.BatchComplete(LoadSceneComponentConfigComplete));
		LoaderBatch.SetBatchName("SceneComponentConfigLoad");
		//  load scene bundle
		if (sceneName != null)
		{
			String bundleName = GetSceneComponentConfigFileBundle(sceneName);
			String full_path = Util.GetAssetPath(bundleName);
			DependentWWWAssetLoader sceneLoader = BatchManager.instance.AddDependentLoaderToBatch(LoaderBatch, full_path);
			sceneLoader.MainLoader.assetParams.Add(sceneName);
		}
		
		if (LoaderBatch.totalDependentAssetNumInQueue < 1)
			WWWLoaderBatch.ClearBatch(LoaderBatch);
		else
			LoaderBatch.CmpInsertElementToBatch();
	}
	
	/// <summary>
	/// Parses "component_info" from each loaded bundle and caches it under the scene name carried
	/// with the loader rather than LoadingSceneName, so a config for another scene lands in that
	/// scene's entry. Load2DComponentConfigComplete runs once per parsed entry.
	/// </summary>
	private void LoadSceneComponentConfigComplete(WWWLoaderBatch LoaderBatch)
	{
		QLog.Log("[key-path] [ChangeScene]load scene component config assetbundle end");
		int dependentCount = LoaderBatch.dependentLoaderQueue.Count;
		
		//遍历所有依赖文件
		for (int dependentIndex = 0; dependentIndex < dependentCount; ++dependentIndex)
		{
			DependentWWWAssetLoader dependentAssetLoader = LoaderBatch.dependentLoaderQueue[dependentIndex];
			
			if (dependentAssetLoader == null || dependentAssetLoader.MainLoader.assetParams == null || dependentAssetLoader.MainLoader.assetParams.Count < 1)
			{
				break;
			}
			
			if (dependentAssetLoader != null)
			{
				QLog.Log("[key-path] [ChangeScene]read scene component config begin {0}", LoadingSceneName);
				
				string sceneName = (string)dependentAssetLoader.MainLoader.assetParams[0];
				
				TextAsset textAsset = dependentAssetLoader.MainLoader.Load("component_info") as TextAsset;
				if (textAsset != null)
				{
					MemoryStream msObject = new MemoryStream(textAsset.bytes);
					List<PrefabTransformInfoProto> componentList = Serializer.Deserialize<List<PrefabTransformInfoProto> >(msObject);
					msObject.Dispose();
					AddSceneComponentConfigToCache(sceneName, componentList);
					Resources.UnloadAsset(textAsset);
				}
				QLog.Log("[key-path] [ChangeScene]read scene component config end");
				TerrainHelper.GetInstance().Load2DComponentConfigComplete();
			}
		}
		LoaderBatch.BatchRefCount--;
	}
	
	//--------------------------------------3------------------------------------------
	//  load scene component
	//
	public void LoadComponentAsync()
	{
		// Places each cached component by loading its prefab bundle in a batch of its own. Every
		// batch carries its PrefabTransformInfoProto as parameter 0 for
		// LoadSceneComponentComplete. Without a cached list the method only warns, and an empty
		// list ends it at once.
		List<PrefabTransformInfoProto> config = GetSceneComponentConfigFromCache(LoadingSceneName);
		
		if (config == null)
		{
			QLog.LogWarning("Error: [ChangeScene] Load scene component error {0}!", LoadingSceneName);
			return;
		}
		
		QLog.Log("[key-path] [ChangeScene]load scene component async begin {0}, count {1}", LoadingSceneName, config.Count);
		
		if (config.Count == 0)
		{
			QLog.Log("[key-path] [ChangeScene]load scene component async end {0}", LoadingSceneName);
			return;
		}
		
		for (int i = 0; i < config.Count; i++)
		{
			PrefabTransformInfoProto item = config[i];
			WWWLoaderBatch LoaderBatch = BatchManager.instance.CreateBatchLoader(new WWWLoaderBatch.BatchComplete(LoadSceneComponentComplete));
			LoaderBatch.SetBatchName("SceneComponent");
			//  load scene bundle
			String bundleName = GetSceneComponentBundle(item.name);
			String full_path = Util.GetAssetPath(bundleName);
			DependentWWWAssetLoader sceneLoader = BatchManager.instance.AddDependentLoaderToBatch(LoaderBatch, full_path);
			sceneLoader.MainLoader.assetParams.Add(item);

			if (LoaderBatch != null)
			{
				if (LoaderBatch.totalDependentAssetNumInQueue < 1)
					WWWLoaderBatch.ClearBatch(LoaderBatch);
				else
					LoaderBatch.CmpInsertElementToBatch();
			}
		}
	}
	
	/// <summary>
	/// Instantiates the component prefab under the scene's "component" child on the water layer.
	/// Position, rotation and scale are applied while the object is still at the root. Assigning
	/// Transform.parent keeps the world transform, so the stored values act as world-space values.
	/// </summary>
	void LoadSceneComponentComplete(WWWLoaderBatch LoaderBatch)
	{
		int dependentCount = LoaderBatch.dependentLoaderQueue.Count;
		GameObject nowSceneComponentObj = nowSceneObj.transform.Find("component").gameObject;
		
		if (nowSceneComponentObj != null)
		{
			nowSceneComponentObj.layer = CommonConst.WaterLayer;
			
			//遍历所有依赖文件
			for (int dependentIndex = 0; dependentIndex < dependentCount; ++dependentIndex)
			{
				DependentWWWAssetLoader dependentAssetLoader = LoaderBatch.dependentLoaderQueue[dependentIndex];
				
				PrefabTransformInfoProto item = (PrefabTransformInfoProto)dependentAssetLoader.MainLoader.assetParams[0];
				UnityEngine.Object prefab = dependentAssetLoader.MainLoader.Load(item.name, typeof(GameObject));
				GameObject obj = UnityEngine.Object.Instantiate( prefab ) as GameObject;
				obj.name = item.name;
				obj.layer = CommonConst.WaterLayer;
				Transform t = obj.transform;
				t.position = new Vector3(item.px, item.py, item.pz);
				t.rotation = new Quaternion(item.rx, item.ry, item.rz, item.rw);
				t.localScale = new Vector3(item.sx, item.sy, item.sz);
				t.parent = nowSceneComponentObj.transform;
			}
			
		}
		
		QLog.Log("[key-path] [ChangeScene]load scene component async end");
		LoaderBatch.BatchRefCount--;
	}
	
	//--------------------------------------4------------------------------------------
	//  load terrain file
	//
	private void LoadSceneTileResComplete(WWWLoaderBatch LoaderBatch)
	{
		// Handles batches whose loaders carry the scene name and the tile GameObject as parameters
		// 0 and 1. The cache key is the scene name, an underscore and the tile name, the same form
		// LoadTerrainTile uses. A placeholder left by UnloadTerrainTile is released first, so the
		// decode result is cached as a shown tile.
		int dependentCount = LoaderBatch.dependentLoaderQueue.Count;
		//遍历所有依赖文件
		for (int dependentIndex = 0; dependentIndex < dependentCount; ++dependentIndex)
		{
			DependentWWWAssetLoader dependentAssetLoader = LoaderBatch.dependentLoaderQueue[dependentIndex];
			
			GameObject go = (GameObject)(dependentAssetLoader.MainLoader.assetParams[1]);
			if (go == null)
				continue;
			string texName = go.name;
			
			string sceneName = (string)dependentAssetLoader.MainLoader.assetParams[0];
			
			string resName = string.Format("{0}_{1}", sceneName, texName);
			
			TileResCache resCache;
			if (this.SceneResCache.TryGetValue(resName, out resCache))
				if(resCache.bUnLoaded)
				{
					resCache.Release();
					this.SceneResCache.Remove(resName);
				}
			
			DecodeTextureFromWebP(dependentAssetLoader.MainLoader, go, texName, resName);
		}
		LoaderBatch.BatchRefCount--;
	}
	
	/// <summary>
	/// Gives the tile the shared quad if it has no mesh. If the renderer lacks a material, it
	/// creates one tinted with SceneColor, using the alpha shader when the WebP data has alpha. It
	/// then queues an asynchronous WebP decode keyed by resName, whose result arrives in
	/// DecodeTileCallback. Without the texture asset, only the mesh is changed.
	/// </summary>
	void DecodeTextureFromWebP(WWWLoader mainLoader, GameObject go, string texName, string resName)
	{
		MeshFilter meshFilter = go.GetComponent<MeshFilter>();
		if (meshFilter.sharedMesh == null)
			meshFilter.sharedMesh = Scene2DLoadManager.sharedTileMesh;

		MeshRenderer meshRenderer = go.GetComponent<MeshRenderer>();
		//加载webp，解码需要放到线程中，否则会卡死2~5s不等
		TextAsset texAsset = mainLoader.Load(texName, typeof(TextAsset)) as TextAsset;
		
		//2016/7/21 添加内容 1. 增加部件解析alpha值检测
		
		byte[] texContent = texAsset != null ? texAsset.bytes : null;
		bool bHasAlph = texContent != null && WebPConvert.HaveAlpha(texContent);

		if (texAsset != null)
		{
			Material material;
			if (meshRenderer.sharedMaterial == null)
			{
					if (bHasAlph)
					{
						material = new Material(Singleton<ShaderManager>.Instance.FindShader("T1/Scene/SpriteAlphaOrder5"));
						material.name = texName;
						material.SetColor(ShaderManager.ColorId, SceneColor);
					}
					else
					{
						material = new Material(ShaderManager.GetInstance().FindShader("T1/Scene/SpriteOrder5"));
						material.name = texName;
						material.SetColor(ShaderManager.ColorId, SceneColor);
					}
			}
			else
			{
				material = meshRenderer.sharedMaterial;
			}
		
			// The material is put on the renderer before decoding ends, so UnloadTerrainTile can
			// already see it while no cache entry exists yet.
			meshRenderer.sharedMaterial = material;
		
			// 允许解码后变换gameObject属性
			TexDecoder.AddMultiDecodeInfo(resName, texName, meshRenderer.sharedMaterial, texContent, bHasAlph, TextureCategory.SceneTexture, DecodeTileCallback);
			TexDecoder.StartMultiDecode(resName, TexDecodeType.WebP, TexDecodePriority.SCENE);
			
			if (texAsset != null)
			{
				// The text asset is unloaded once its bytes are queued for decoding.
				Resources.UnloadAsset(texAsset);
			}
		}
	}
	
	// 加载指定部件
	public void LoadTerrainTile(int i, int j)
	{
			
		// Shows the tile at grid cell (i, j); for i = 3 and j = 12 in scene "town" the child is
		// "res/0312" and the cache key is "town_0312". A cached material is reused and marked
		// shown with releaseTime 0. Otherwise any placeholder is dropped and the tile is decoded
		// again from the scene bundle. Negative indices are ignored.
		if (i < 0 || j < 0)
			return;
		
		//	component_ij
		string terrainName = string.Format("{0:D2}{1:D2}", i, j);
		//	sceneName_component_ij
		string resName = string.Format("{0}_{1}", LoadingSceneName, terrainName);
			
		if (LoadingSceneName != null)
		{
			GameObject go = nowSceneObj.transform.Find("res/" + terrainName).gameObject;
			
			TileResCache resInCache = null;
			//检查cache中是否存在
			if (SceneResCache.TryGetValue(resName, out resInCache) && resInCache.material != null)
			{	
				MeshFilter meshFilter = go.GetComponent<MeshFilter>();
				if (meshFilter.sharedMesh == null)
					meshFilter.sharedMesh = Scene2DLoadManager.sharedTileMesh;
				MeshRenderer meshRenderer = go.GetComponent<MeshRenderer>();
				meshRenderer.enabled = true;
				meshRenderer.sharedMaterial = resInCache.material;
				resInCache.releaseTime = 0;
				// Registers the material with RainManager, matching the registration
				// DecodeTileCallback performs for newly decoded tiles.
				AddTileMapMat(terrainName, resInCache.material);
			}
			else if (_sceneBundleWWWLoader)
			{
				if (resInCache != null && resInCache.bUnLoaded)
				{
					resInCache.Release();
					SceneResCache.Remove(resName);
				}
				DecodeTextureFromWebP(_sceneBundleWWWLoader, go, go.name, resName);
			}
		}
	}
	
	/// <summary>
	/// Hides the tile and unregisters it from RainManager. A tile with a cached material gets the
	/// current time as its releaseTime, so a later sweep can free it. Otherwise a placeholder with
	/// bUnLoaded set is added, so a decode that is still running stores its material without
	/// turning the tile back on.
	/// </summary>
	public void UnloadTerrainTile(int i, int j)
	{
		if (i < 0 || j < 0)
			return;
		
		string terrainName = string.Format("{0:D2}{1:D2}", i, j);
		RemoveTileMapMat(terrainName);
		GameObject go = nowSceneObj.transform.Find("res/" + terrainName).gameObject;
		
		MeshRenderer meshRenderer = go.GetComponent<MeshRenderer>();
		if (meshRenderer != null)
		{
			meshRenderer.enabled = false;
			string resName = string.Format("{0}_{1}", LoadingSceneName, terrainName);
			TileResCache resInCache;
			if (meshRenderer.sharedMaterial != null && SceneResCache.TryGetValue(resName, out resInCache))
			{
				resInCache.releaseTime = UnityEngine.Time.realtimeSinceStartup;
			}
			else
			{
				this.AddTileResCache(resName, null, true);
			}
		}
	}


	

	/// <summary>
	/// Both RainManager helpers use rain_manager, which LoadSceneBundle assigns.
	/// </summary>
	void AddTileMapMat(string texName, Material mat)
	{
		rain_manager.AddTileMapMat(texName, mat);
	}
	
	void RemoveTileMapMat(string texName)
	{
		rain_manager.RemoveTileMapMat(texName);
	}

	/// <summary>
	/// Null until LoadSceneBundle fetches the RainManager instance.
	/// </summary>
	private RainManager rain_manager;

	//--------------------------------------5------------------------------------------
	// 卸载场景
	private IEnumerator UnloadPreSceneCoroutine(GameObject obj, float sec)
	{
		// Destroys the object after the delay unless it has already been destroyed, which Unity's
		// null comparison detects.
		yield return new WaitForSeconds(sec);
		if (obj != null)
		{			
			GameObject.DestroyImmediate(obj);
		}
	}
	
	/// <summary>
	/// Destroys the previous scene object and the background texture, then makes the current scene
	/// the previous one. The old scene's tile materials are dropped only when its name differs from
	/// the new one, so reloading the same scene keeps its decoded tiles. Call it after the new
	/// scene prefab is in place, because nowSceneObj becomes the object the next call destroys.
	/// </summary>
	public void UnloadPreScene()
	{
		//  destroy pre scene 
		if (lastSceneObj != null)
		{
			if(lastSceneObj.name != nowSceneObj.name)
			{
				ClearSceneCache(lastSceneObj.name);
			}
			GameObject.DestroyImmediate(lastSceneObj);
		}
		if (backgroundTex != null)
		{
			Resources.UnloadAsset(backgroundTex);
			backgroundTex = null;
		}
		//  swap now scene
		lastSceneObj = nowSceneObj;
	}
	
	//--------------------------------------6------------------------------------------
	// 缓冲管理
	private void AddTileResCache(string key, Material mat, bool isUnLoaded)
	{
		// Adds or replaces a tile cache entry. An existing entry that already holds a material
		// wins: it is marked shown again and the new material is not stored. An entry without a
		// material, such as a placeholder, is returned to the pool and replaced.
		TileResCache resInCache;
		if (SceneResCache.TryGetValue(key, out resInCache))
		{
			if (resInCache.material != null)
			{
				QLog.LogWarning("A same key already in SceneResCache when try to add a material to cache, check it! key = {0}, matertial = {1}, releaseTime = {2}", key, mat, resInCache.releaseTime);
				resInCache.releaseTime = 0;
				return;
			}
			else
			{
				resInCache.Release();
			}
		}
		TileResCache resCache = TileResCache.Create();
		
		resCache.Init(mat, isUnLoaded);
		SceneResCache[key] = resCache;
	}
		
	void DecodeMiniMapCallback(string key, TextureDecoderResponseInfo info)
	{
	}
	
	/// <summary>
	/// Receives a finished decode. For a placeholder, the material is stored and timed from now, so
	/// it is freed after the cache time unless the tile is shown again. Otherwise the renderer is
	/// enabled only when the key belongs to the loading scene; the material is then registered and
	/// cached as shown.
	/// </summary>
	void DecodeTileCallback(string key, TextureDecoderResponseInfo info)
	{
		//判断是否已加载
		TileResCache resInCache;
		if (SceneResCache.TryGetValue(key, out resInCache) && resInCache.bUnLoaded)
		{
			/* 当前地块已加载，直接修改那个地块的meshRenderer.material */
			resInCache.bUnLoaded = false;
			resInCache.material = info.Mat;
			resInCache.releaseTime = Time.realtimeSinceStartup;
		}
		else
		{
			if (key.Equals(LoadingSceneName + "_" + info.Tex_name, StringComparison.Ordinal))
			{
				//  set tilemap meshRenderer enable
				GameObject go = nowSceneObj.transform.Find("res/" + info.Tex_name).gameObject;
				MeshRenderer meshRenderer = go.GetComponent<MeshRenderer>();
				meshRenderer.enabled = true;
			}
			
			AddTileMapMat(info.Tex_name, info.Mat);			
			AddTileResCache(key, info.Mat, false);
		}
	}
	
	/// <summary>
	/// Starts the release timer of every shown tile, so all of them become candidates for the next
	/// sweeps; entries that are already timed keep their time.
	/// </summary>
	public void ResetTileCache()
	{
		var iter = SceneResCache.GetEnumerator();
		while(iter.MoveNext())
		{
			if (iter.Current.Value.releaseTime <= 0)
				iter.Current.Value.releaseTime = UnityEngine.Time.realtimeSinceStartup;
		}
	}
	
	bool CheckExceedCacheLimt()
	{
		return SceneResCache.Count >= CommonConst.SceneTileResMaxCacheCnt;
	}
	
	bool CheckLessMinCacheCount()
	{
		return SceneResCache.Count <= CommonConst.SceneTileResMinCacheCnt;
	}
	
	/// <summary>
	/// Shortens the keep time once the cache has reached its maximum size. With a cache time of 10
	/// seconds, tiles hidden for 4 seconds already qualify.
	/// </summary>
	float GetCacheTime()
	{
		if (SceneResCache.Count >= CommonConst.SceneTileResMaxCacheCnt)
			return CommonConst.SceneTileResCacheTime * 0.4f;
		return CommonConst.SceneTileResCacheTime;
	}
	
	/// <summary>
	/// Must be called every frame from outside, because tile sweeps happen only when Update is
	/// invoked.
	/// </summary>
	public void Update()
	{
		TryClearTileResCache();
	}
	
	//清理缓存
	void TryClearTileResCache()
	{
		// Sweeps only when the cache is above its minimum size, and then only when a sweep was
		// flagged, the maximum is reached or SceneTileResCheckTime has passed. An entry counts as
		// hidden when its releaseTime is at least 0.1, which skips shown tiles at 0.
		if (CheckLessMinCacheCount())
			return;
		float curTime = Time.realtimeSinceStartup;
		// Caps removals per sweep at two. Reaching the cap sets immediateCheck, so the remaining
		// expired entries are taken on the following calls.
		int removeCnt = 2;
		if (immediateCheck || CheckExceedCacheLimt() || curTime - lastCacheTime > CommonConst.SceneTileResCheckTime)
		{
			this.immediateCheck = false;
			this.lastCacheTime = curTime;
			var iter = SceneResCache.GetEnumerator();
			float cacheTime = this.GetCacheTime();
			while(iter.MoveNext())
			{
				var pair = iter.Current;
				TileResCache resCache = pair.Value;
				if (resCache.releaseTime >= 0.1f && (curTime - resCache.releaseTime) >= cacheTime)
				{
					if (resCache.material != null)
					{
						// Main and alpha textures are detached from the material and destroyed
						// explicitly before the entry goes back to the pool.
						Texture2D tex = resCache.material.mainTexture as Texture2D;
						resCache.material.mainTexture = null;
						Texture2D tex2 = null;
						if(resCache.material.HasProperty(ShaderManager.AlphaTexId))
						{
							tex2 = resCache.material.GetTexture(ShaderManager.AlphaTexId) as Texture2D;
							resCache.material.SetTexture(ShaderManager.AlphaTexId, null);
						}
						if (tex != null)
						{
							UnityEngine.Object.Destroy(tex);
						}
						if(tex2 != null)
							UnityEngine.Object.Destroy(tex2);
					}
					_releaseResList.Add(pair.Key);
					removeCnt -= 1;
					if (removeCnt <= 0)
					{
						this.immediateCheck = true;
						break;
					}
				}
			}
			
			// Removal waits until enumeration ends, because changing the dictionary inside the
			// loop would invalidate the enumerator.
			for(int i=0;i<_releaseResList.Count;++i)
			{
				TileResCache resInCache = SceneResCache[_releaseResList[i]];
				resInCache.Release();
				SceneResCache.Remove(_releaseResList[i]);
			}
			_releaseResList.Clear();
			
		}
	}
	
	/// <summary>
	/// Drops scene configs not used for SceneConfigCacheTime, checking at most once per
	/// SceneConfigCheckTime. When fewer than SceneConfigMinCachecCnt entries exist, it returns
	/// before updating the check time, so the count is tested again on every call. Update does not
	/// call it, so it runs only when invoked directly.
	/// </summary>
	public void TryClearSceneConfigCache()
	{
		float curTime = Time.realtimeSinceStartup;
		if (curTime - lastSceneConfigCheckTime >= CommonConst.SceneConfigCheckTime)
		{
			int curCacheCnt = this.SceneConfigCache.Count;
			if (curCacheCnt < CommonConst.SceneConfigMinCachecCnt)
				return;
			// Cleared first because the list is shared with the tile sweeps.
			_releaseResList.Clear();
			this.lastSceneConfigCheckTime = curTime;
			var iter = SceneConfigCache.GetEnumerator();
			while(iter.MoveNext())
			{
				var pair = iter.Current;
				SceneConfigData scData = pair.Value;
				float interval = curTime - scData.GetLastUseTime();
				if (interval >= CommonConst.SceneConfigCacheTime)
				{
					_releaseResList.Add(pair.Key);
				}
			}
			for(int i=0;i<_releaseResList.Count;++i)
			{
				SceneConfigCache.Remove(_releaseResList[i]);
			}
			_releaseResList.Clear();
		}
	}
	
	/// <summary>
	/// Frees every tile entry of one scene. The prefix includes the underscore, so clearing scene
	/// "town" leaves the keys of a scene "town2" alone. Each matching material loses its main
	/// texture, which is destroyed, before the entry returns to the pool.
	/// </summary>
	public void ClearSceneCache(string sceneName)
	{
		var iter = SceneResCache.GetEnumerator();
		while(iter.MoveNext())
		{
			var pair = iter.Current;
			TileResCache resCache = pair.Value;
			// Keys are the scene name, an underscore and the tile name, so the separator is part of the match.
			if (pair.Key.StartsWith(sceneName + "_", StringComparison.Ordinal))
			{
				if (resCache.material != null)
				{
					Texture2D tex = resCache.material.mainTexture as Texture2D;
					resCache.material.mainTexture = null;
					if (tex != null)
						UnityEngine.Object.Destroy(tex);
				}
				_releaseResList.Add(pair.Key);
			}
		}

		for(int i=0;i<_releaseResList.Count;++i)
		{
			TileResCache resInCache = SceneResCache[_releaseResList[i]];
			resInCache.Release();
			SceneResCache.Remove(_releaseResList[i]);
		}
		_releaseResList.Clear();
	}
	
	private IEnumerator ObjShowForSecondsCoroutine(GameObject obj, float sec)
	{
		yield return new WaitForSeconds(sec);
		if (obj != null)
		{			
			obj.SetActive(false);
		}
	}
	
	/// <summary>
	/// Activates the object and deactivates it after the given seconds. Overlapping calls each run
	/// their own timer, so the earliest one to expire hides the object.
	/// </summary>
	public void ObjShowForSeconds(GameObject obj, float seconds)
	{
		if (obj != null)
		{
			obj.SetActive(true);
			xClientProxy.StartCoroutineFunc(ObjShowForSecondsCoroutine(obj, seconds));
		}
	}

	#region SceneBackground

	/// <summary>
	/// Returns the shared minimap ground object at once and fills it in when the bundle at
	/// assetsPath finishes loading. The callback decodes the WebP texture named mapName onto a new
	/// width by height quad, replacing the previous minimap mesh and destroying the old texture,
	/// then calls completeCallback. It does nothing while bHasLoadBackground is set, and it returns
	/// early for an empty mapName.
	/// </summary>
	public GameObject CreateMinimapGround(float width, float height, string assetsPath, string mapName,LuaInterface.LuaFunction completeCallback)
	{
		if (miniObj == null)
		{
			miniObj = new GameObject("minimapground");
			UnityEngine.Object.DontDestroyOnLoad(miniObj);
		}

		WWWLoaderBatch.BatchComplete ce = delegate (WWWLoaderBatch loaderBatch)
		{
			if (WWWLoaderBatch.CheckBatchValid(loaderBatch))
			{
				DependentWWWAssetLoader dependentAssetLoader = loaderBatch.dependentLoaderQueue[0];
				if (dependentAssetLoader != null && !bHasLoadBackground)
				{
					if (string.IsNullOrEmpty(mapName))
					{
						return;
					}
					// The target object travels as parameter 0, the only parameter added further
					// down.
					GameObject go = dependentAssetLoader.MainLoader.assetParams[0] as GameObject;
					TextAsset texAsset = dependentAssetLoader.MainLoader.Load(mapName, typeof(TextAsset)) as TextAsset;
					if (texAsset != null)
					{
						//2016/7/21 添加内容 1. 增加部件解析alpha值检测
						byte[] texContent = texAsset.bytes;
						bool bHasAlph = WebPConvert.HaveAlpha(texContent);

						MeshRenderer meshRenderer = go.GetComponent<MeshRenderer>();

						if (meshRenderer == null)
						{
							meshRenderer = go.AddComponent<MeshRenderer>();
						}
						else
						{
							if (meshRenderer.sharedMaterial.mainTexture)
							{
								GameObject.Destroy(meshRenderer.sharedMaterial.mainTexture);
							}
						}

						MeshFilter meshFilter = go.GetComponent<MeshFilter>();
						if (meshFilter == null)
						{
							meshFilter = go.AddComponent<MeshFilter>();
						}
						if (shadedMinimapMesh)
						{
							UnityEngine.Object.Destroy(shadedMinimapMesh);
						}
						shadedMinimapMesh = CreateMesh("minimap_mesh", width, height);
						meshFilter.mesh = shadedMinimapMesh;

							if (meshRenderer.sharedMaterial == null)
							{
								meshRenderer.sharedMaterial = new Material(Singleton<ShaderManager>.Instance.FindShader("T1/Scene/SpriteAlphaOrder6")) { name = mapName };
							}
							else
							{
								meshRenderer.sharedMaterial.name = mapName;
							}
						TexDecoder.AddMultiDecodeInfo(mapName, mapName, meshRenderer.sharedMaterial, texContent, bHasAlph, TextureCategory.SceneTexture, DecodeMiniMapCallback);
						TexDecoder.StartMultiDecode(mapName, TexDecodeType.WebP, TexDecodePriority.SCENE);
						//迷你地图解析
						if (texAsset != null)
						{
							Resources.UnloadAsset(texAsset);
						}
					}
					completeCallback.Call();
				}
				loaderBatch.BatchRefCount--;
			}
		};

		WWWLoaderBatch LoaderBatch = BatchManager.instance.CreateBatchLoader(ce);
		LoaderBatch.SetBatchName("MinimapGroundLoad");
		// load background
		string full_path = Util.GetAssetPath(assetsPath);
		full_path = Util.NormalizePath(full_path);
		DependentWWWAssetLoader backgroundLoader = BatchManager.instance.AddDependentLoaderToBatch(LoaderBatch, full_path
																				   , downloadpri:AssetPRI.DownloadPRI_Common);
		backgroundLoader.MainLoader.assetParams.Add(miniObj);
		if (LoaderBatch.totalDependentAssetNumInQueue < 1)
			WWWLoaderBatch.ClearBatch(LoaderBatch);
		else
			LoaderBatch.CmpInsertElementToBatch();
		return miniObj;
	}

	/// <summary>
	/// 创建背景
	/// </summary>
	/// <param name="name"></param>
	/// <param name="isDynamicScene"></param>
	/// <returns></returns>
	public GameObject CreateBackgroundObj(string name, bool isDynamicScene)
	{
		// Dynamic scenes get the scrolling-UV shader whose speeds SetBackgroundSpeed sets. The
		// material is registered under the object's name with Dictionary.Add, which throws on a
		// duplicate, so names must stay unique until RemoveBackgroundObj.
		GameObject go = new GameObject(name);
		MeshRenderer renderer = go.AddComponent<MeshRenderer>();
		MeshFilter mesh = go.AddComponent<MeshFilter>();

		Material mat;
		if (isDynamicScene)
		{
			mat = new Material(Singleton<ShaderManager>.Instance.FindShader("T1/Scene/ScrollingUVs"));
		}
		else
		{
			mat = new Material(Singleton<ShaderManager>.Instance.FindShader("T1/Scene/SpriteOrder3"));
		}

		renderer.sharedMaterial = mat;
		MatDic.Add(name, mat);
		return go;
	}

	/// <summary>
	/// 回收背景
	/// </summary>
	/// <param name="go"></param>
	public void RemoveBackgroundObj(GameObject go)
	{
		// Object.Destroy takes effect at the end of the frame, so the name can still be read
		// afterwards to drop the material entry.
		GameObject.Destroy(go);
		MatDic.Remove(go.name);

	}

	/// <summary>
	/// 设置背景的透明度
	/// </summary>
	/// <param name="name"></param>
	/// <param name="value"></param>
	public void SetBackgroundAlpha(string name, float value)
	{
		// The indexer throws KeyNotFoundException for a name never created or already removed; a
		// shader without _alpha is left unchanged.
		Material mat = MatDic[name];

		if (mat != null && mat.HasProperty("_alpha"))
		{
			mat.SetFloat("_alpha", value);
		}
	}

	/// <summary>
	/// 设置背景的滚动速度
	/// </summary>
	/// <param name="name"></param>
	/// <param name="xSpeed"></param>
	/// <param name="ySpeed"></param>
	public void SetBackgroundSpeed(string name, float xSpeed, float ySpeed)
	{

		// Same lookup rule as SetBackgroundAlpha. Each speed is set only if the shader has that
		// property, so static backgrounds ignore the call.
		Material mat = MatDic[name];

		if (mat != null)
		{
			if (mat.HasProperty("_xSpeed"))
			{
				mat.SetFloat("_xSpeed", xSpeed);
			}
			if (mat.HasProperty("_ySpeed"))
			{
				mat.SetFloat("_ySpeed", ySpeed);
			}
		}
	}
	
	/// <summary>
	/// Set once a background finishes loading while the minimap object exists, which makes later
	/// minimap loads skip their work; LoadUnityScene clears it.
	/// </summary>
	private bool bHasLoadBackground = false;
	private GameObject miniObj;
	/// <summary>
	/// 设置背景图片
	/// </summary>
	/// <param name="go"></param>
	public void SetBackgroundImage(GameObject go, string backgroundID, int width, int height)
	{
		if (width <= 0 || height <= 0)
		{
			return;
		}

		// Converts pixels to world units at 32 pixels per unit: 640 by 480 becomes a 20 by 15
		// quad. Zero or negative sizes have already returned without changes.
		float w = (float)width / 32.0f;
		float h = (float)height / 32.0f;

		// One mesh is shared for the background; the previous one is destroyed before the new one
		// replaces it.
		if (sharedBackgroundMesh)
		{
			UnityEngine.Object.Destroy(sharedBackgroundMesh);
		}
		sharedBackgroundMesh = CreateMesh("SceneBackGroundMesh", w, h);
		MeshFilter meshFilter = go.GetComponent<MeshFilter>();
		meshFilter.sharedMesh = sharedBackgroundMesh;

		WWWLoaderBatch LoaderBatch = BatchManager.instance.CreateBatchLoader(new WWWLoaderBatch.BatchComplete(LoadBackgroundComplete));
		LoaderBatch.SetBatchName("SceneBackgroundLoad" + backgroundID);
		// load background
		if (backgroundID != null)
		{
			string bundlePath = string.Format("2dmap/Background/{0}_bg.unity3d", backgroundID);
			string full_path = Util.GetAssetPath(bundlePath);
			DependentWWWAssetLoader backgroundLoader = BatchManager.instance.AddDependentLoaderToBatch(LoaderBatch, full_path
																					   , downloadpri:AssetPRI.DownloadPRI_High);
			// The texture name and the target object are read back as parameters 0 and 1 in
			// LoadBackgroundComplete.
			backgroundLoader.MainLoader.assetParams.Add(backgroundID);
			backgroundLoader.MainLoader.assetParams.Add(go);
		}

		if (LoaderBatch.totalDependentAssetNumInQueue < 1)
			WWWLoaderBatch.ClearBatch(LoaderBatch);
		else
			LoaderBatch.CmpInsertElementToBatch();
	}

	private void LoadBackgroundComplete(WWWLoaderBatch LoaderBatch)
	{
		// Loads the texture named by the background ID onto the target's existing material. The
		// previous background texture is unloaded first, since backgroundTex tracks only one. A
		// target without a MeshRenderer is logged and skipped.
		int dependentCount = LoaderBatch.dependentLoaderQueue.Count;
		for (int dependentIndex = 0; dependentIndex < dependentCount; ++dependentIndex)
		{
			DependentWWWAssetLoader dependentAssetLoader = LoaderBatch.dependentLoaderQueue[dependentIndex];

			if (dependentAssetLoader == null || dependentAssetLoader.MainLoader.assetParams == null || dependentAssetLoader.MainLoader.assetParams.Count < 1)
			{
				break;
			}

			if (dependentAssetLoader != null)
			{
				string backgroundName = (string)dependentAssetLoader.MainLoader.assetParams[0];

				GameObject go = dependentAssetLoader.MainLoader.assetParams[1] as GameObject;
				if (go != null)
				{
					MeshRenderer meshRenderer = go.GetComponent<MeshRenderer>();
					if (meshRenderer == null)
					{
						QLog.LogError("LoadBackgroundComplete: The background gameObject can't find meshRenderer component !");
						continue;
					}

					if (backgroundTex != null)
					{
						Resources.UnloadAsset(backgroundTex);
					}
					backgroundTex = dependentAssetLoader.MainLoader.Load(backgroundName) as Texture2D;
					meshRenderer.sharedMaterial.mainTexture = backgroundTex;
				}
				else
				{
					QLog.LogError("LoadBackgroundComplete: The background gameObject is null !");
				}
			}
		}

		// Records the background load only when the minimap object exists; this then blocks the
		// minimap callback until the next scene change.
		if (miniObj != null)
		{
			bHasLoadBackground = true;
		}
		LoaderBatch.BatchRefCount--;
	}
	#endregion

	#region GetFileBundleName
	/// <summary>
	/// The bundle path helpers share CommonConst.StringBuffer, resetting its length first and
	/// returning the text through ToString; GetSceneFileBundle("1001") gives "2dmap/1001.unity3d".
	/// </summary>
	public string GetSceneFileBundle(string scene_id)
	{
		CommonConst.StringBuffer.Length = 0;
		CommonConst.StringBuffer.AppendFormat("2dmap/{0}.unity3d", scene_id);
		return CommonConst.StringBuffer.ToString();
	}
	
	public string GetSceneConfigFileBundle(string scene_id)
	{
		CommonConst.StringBuffer.Length = 0;
		CommonConst.StringBuffer.AppendFormat("2dmap/{0}Data.unity3d", scene_id);
		return CommonConst.StringBuffer.ToString();
	}
	
	public string GetSceneComponentConfigFileBundle(string scene_id)
	{
		CommonConst.StringBuffer.Length = 0;
		CommonConst.StringBuffer.AppendFormat("2dmap/{0}Component.unity3d", scene_id);
		return CommonConst.StringBuffer.ToString();
	}
	
	/// <summary>
	/// The scene ID appears twice in the path: scene "1001" and image "0312" give
	/// "2dmap/1001/1001_0312.unity3d".
	/// </summary>
	public string GetSceneTileResBundle(string sceneID, string img)
	{
		CommonConst.StringBuffer.Length = 0;
		CommonConst.StringBuffer.AppendFormat("2dmap/{0}/{1}_{2}.unity3d", sceneID, sceneID, img);
		return CommonConst.StringBuffer.ToString();
	}
		
	public string GetSceneComponentBundle(string component)
	{
		CommonConst.StringBuffer.Length = 0;
		CommonConst.StringBuffer.AppendFormat("2dmap/Component/{0}.unity3d", component);
		return CommonConst.StringBuffer.ToString();
	}
	#endregion
	
	/// <summary>
	/// Affects only tile materials that DecodeTextureFromWebP creates afterwards. LoadUnityScene
	/// resets the colour to white, so set it after starting the scene load.
	/// </summary>
	public void SetSceneColor(Color color)
	{
		SceneColor = color;
	}
}
