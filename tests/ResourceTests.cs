// Bundle batches, sync/async loads, model caches, WebP decode, shaders, quality and device
// on the fixture's scene (start A's xClientProxy ticks the managers), plus the rules they rest on
// (3 loads at once, missing bundle, bad WebP).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class ResourceTests
{
	readonly Starts m_B;

	// BatchManager is internal to the client, so the tests reach its instance by reflection.
	static readonly Type BatchManagerType = typeof(WWWLoaderBatch).Assembly.GetType("BatchManager");

	public ResourceTests(Starts b)
	{
		m_B = b;
	}

	static object Batches(string method, params object[] args)
	{
		object instance = BatchManagerType.GetProperty("instance").GetValue(null);
		MethodInfo m = BatchManagerType.GetMethods().First(x => x.Name == method && x.GetParameters().Length == args.Length);
		return m.Invoke(instance, args);
	}

	static WWWLoaderBatch NewBatch(WWWLoaderBatch.BatchComplete done)
	{
		return (WWWLoaderBatch)Batches("CreateBatchLoader", done, null, false);
	}

	static void Add(WWWLoaderBatch batch, string res, AssetPRI pri, List<string> order)
	{
		WWWLoader.LoadCompleteCallBack_UpLayer cb = l => order.Add(res + (l.MainLoader.loadedSuccess ? "" : ":failed"));
		Batches("AddDependentLoaderToBatch", batch, Util.GetAssetPath(res), null, cb, pri, false);
	}

	static bool Loaded(string bundleFile)
	{
		return AssetBundle.GetAllLoadedAssetBundles().Any(b => b.name == bundleFile);
	}

	[Fact]
	public void Job22_BatchLoadsByPriorityWithSharedDependencyAndUnloadsOnRelease()
	{
		var order = new List<string>();
		WWWLoaderBatch done = null, doneDependent = null;
		WWWLoaderBatch batch = NewBatch(b => done = b);
		Add(batch, "texture/res_tex_a.unity3d", AssetPRI.DownloadPRI_Common, order);
		Add(batch, "texture/res_tex_b.unity3d", AssetPRI.DownloadPRI_Common, order);
		Add(batch, "texture/res_tex_c.unity3d", AssetPRI.DownloadPRI_Common, order);
		Add(batch, "texture/res_tex_d.unity3d", AssetPRI.DownloadPRI_Low, order);
		Add(batch, "texture/res_tex_e.unity3d", AssetPRI.DownloadPRI_High, order);
		batch.CmpInsertElementToBatch();
		// A second batch depends on a bundle the first one is still loading: it shares that loader.
		WWWLoaderBatch dependent = NewBatch(b => doneDependent = b);
		Add(dependent, "texture/res_tex_d.unity3d", AssetPRI.DownloadPRI_Common, order);
		dependent.CmpInsertElementToBatch();

		m_B.Frames(1);
		Assert.Equal(3, order.Count);   // at most 3 loads at once
		Assert.Null(done);
		m_B.Frames(3);   // loads end in frame 2; batch callbacks run one per frame after
		// The waiting ones start by priority: High before Low, whatever the order they were added in.
		Assert.Equal(new[] { "texture/res_tex_a.unity3d", "texture/res_tex_b.unity3d", "texture/res_tex_c.unity3d",
			"texture/res_tex_e.unity3d", "texture/res_tex_d.unity3d", "texture/res_tex_d.unity3d" }, order);
		Assert.Same(batch, done);
		Assert.Same(dependent, doneDependent);
		Assert.Equal(32, ((Texture2D)batch.dependentLoaderQueue[4].MainLoader.assetBundle.mainAsset).width);

		// Released by both users, the bundles are unloaded a few per frame.
		batch.BatchRefCount--;
		dependent.BatchRefCount--;
		Assert.True(Loaded("res_tex_d.unity3d"));
		m_B.Frames(6);
		Assert.False(Loaded("res_tex_d.unity3d"));
		Assert.False(Loaded("res_tex_a.unity3d"));
	}

	[Fact]
	public void Job23_LuaLoadsBundlesSyncAndAsync()
	{
		object[] r = m_B.Lua(@"
			local go = SyncResLoader.LoadGameObjectFromBundle('model/res_box.unity3d')
			local tex = SyncResLoader.LoadTextureFromBundle('texture/res_tex_b.unity3d')
			local mat = SyncResLoader.LoadMaterialFromBundle('material/res_mat.unity3d', false)
			local clip = SyncResLoader.LoadAnimationClipFromBundle('idle', 'anim/res_anim.unity3d')
			RES_ASYNC = nil
			AsyncResLoader.AsyncLoadCommTexFromLua({'texture/res_tex_c.unity3d', 'texture/res_tex_b.unity3d'},
				function(texs) RES_ASYNC = texs end)
			return go.name, go.transform:Find('socket') ~= nil, tex.width, mat.shader.name, clip.length, RES_ASYNC == nil");
		Assert.Equal(new object[] { "res_box", true, 8.0, "T1/Default", 1.5, true }, r.Select(Num).ToArray());

		m_B.Frames(8);
		// One texture loaded by the batch, one from the cache that the sync load filled; in request order.
		r = m_B.Lua("return RES_ASYNC.Length, RES_ASYNC[0].width, RES_ASYNC[1].width");
		Assert.Equal(new object[] { 2.0, 16.0, 8.0 }, r.Select(Num).ToArray());
	}

	static object Num(object o)
	{
		return o is int || o is long || o is float || o is double ? Convert.ToDouble(o) : o;
	}

	[Fact]
	public void Job24_ReleasedModelEntryExpiresAndPoolsReuseInstances()
	{
		ModelResourceManager cache = ModelResourceManager.GetInstance();
		var tex = new Texture2D(2, 2);
		cache.SetResCache(tex, ModelResourceManager.ResCacheType.TextureType, "res_model_tex", EntityType.MainRole);
		cache.AddResRefCount(ModelResourceManager.ResCacheType.TextureType, "res_model_tex");
		m_B.Frames(160);   // past the 5 s check: still in use, so kept
		Assert.Same(tex, cache.TryGetCacheTexture2D("res_model_tex"));
		cache.SubResRefCount(ModelResourceManager.ResCacheType.TextureType, "res_model_tex");
		m_B.Frames(160);
		Assert.Null(cache.TryGetCacheTexture2D("res_model_tex"));

		// A template factory makes copies of the loaded prefab; a copy given back to the pool comes out
		// again, active; the unused factory is then released with its pooled copies.
		TemplateFactoryManager templates = TemplateFactoryManager.GetInstance();
		TemplateFactory factory = templates.CreateTemplateFactory("res_model");
		factory.SetTemplateGameObject(SyncResLoader.LoadGameObjectFromBundle("model/res_box.unity3d"));
		factory.AddRefCount(7);
		GameObject made = templates.ProduceFromFactory("res_model");
		Assert.NotNull(made.transform.Find("socket"));
		templates.AddInstaceToPool("res_model", made);
		Assert.False(made.activeSelf);
		Assert.Same(made, templates.GetInstaceFromPool("res_model"));
		Assert.True(made.activeSelf);
		templates.AddInstaceToPool("res_model", made);
		factory.SubRefCount(7);
		templates.ImmediateReleaseAllUnUsedFactory();
		Assert.Null(templates.GetTemplateFactory("res_model"));
		Assert.Null(templates.GetInstaceFromPool("res_model"));
	}

	static byte[] WebPBytes(string asset)
	{
		AssetBundle ab = SyncResLoader.LoadBundle("texture/res_webp.unity3d");
		byte[] bytes = ((TextAsset)ab.LoadAsset(asset)).bytes;
		ab.Unload(false);
		return bytes;
	}

	[Fact]
	public void Job25_WebPDecodesOnTheThreadAndAtOnce()
	{
		byte[] webp = WebPBytes("res_webp");
		var mat = new Material(Shader.Find("T1/Default"));
		mat.name = "res_webp_mat";
		TextureDecoderResponseInfo answer = null;
		TexDecoder.AddMultiDecodeInfo("res_webp", "res_webp", mat, webp, false, TextureCategory.UITexture, (k, info) => answer = info);
		TexDecoder.StartMultiDecode("res_webp", TexDecodeType.WebP);
		for (int i = 0; i < 100 && answer == null; i++) { Thread.Sleep(10); m_B.Frames(1); }

		Assert.NotNull(answer);
		Assert.Equal(6, mat.mainTexture.width);
		Assert.Equal(3, mat.mainTexture.height);
		// Opaque images are decoded as RGB565 (little-endian, as the engine keeps it).
		Assert.Equal(new Color32(255, 0, 82, 255), (Color32)((Texture2D)mat.mainTexture).GetPixel(0, 0));

		Texture2D tex = WebPConvert.ConvertTextureImmediately(webp, false);
		Assert.Equal(new[] { 6, 3 }, new[] { tex.width, tex.height });
		// Left half red, right half green, blue by row (flipped to bottom-up as the engine stores them).
		Assert.Equal(new Color32(255, 0, 80, 255), (Color32)tex.GetPixel(0, 0));
		Assert.Equal(new Color32(0, 255, 80, 255), (Color32)tex.GetPixel(5, 0));
	}

	[Fact]
	public void Job26_ShadersFromTheShaderBundleAndTheDependencyShaders()
	{
		// xClientProxy.Awake ran ShaderManager.Init and Init ran InitAllShader("shaderEX"), which loads
		// the bundle through AllShaderLoadManagerEx, then its dependency shaders (effects, models, scenes).
		object[] r = m_B.Lua(@"
			local sm = ShaderManager.GetInstance()
			local s = sm:FindShader('T1/Scene/Unlit/Texture', true)
			local d = sm:FindShader('T1/Default', true)
			return sm:CheckAllShaderLoadComplete(), s.name, sm:GetTransparentVersion(s).name, sm:GetTransparentVersion(d).name");
		// A shader without a "_Transparent" twin is its own transparent version; unknown names are null.
		Assert.Equal(new object[] { true, "T1/Scene/Unlit/Texture", "T1/Scene/Unlit/Texture_Transparent", "T1/Default" }, r);
		Assert.Null(Shader.Find("T1/NoSuchShader"));
		foreach (string name in new[] { "t1_particles_additive", "t1_character", "t1_diffuse" })
			Assert.True(Loaded(name + ".unity3d"), name);
	}

	[Fact]
	public void Job27_QualityAndDeviceFromLua()
	{
		object[] r = m_B.Lua(@"
			HardWareQuality.SetPlayerQualityLevel(1)
			local x = XDevice.GetInstance()
			x:CopyToClipBoard('res clip')
			return HardWareQuality.GetPlayerQualityLevel(), HardWareQuality.GetTargetFrameRate(), x:getDeviceId(),
				x:GetTextFormClipBoard(), x:GetBatteryLevel(), x:GetPlatForm(), x:isWifiConnected()");
		Assert.Equal(new object[] { 1.0, 30.0, SystemInfo.deviceUniqueIdentifier, "res clip", 100.0, "android", true }, r.Select(Num).ToArray());
		Assert.Equal(1, QualitySettings.GetQualityLevel());

		// A preset set from Lua is the one its level uses.
		HardWareQuality.QualityInfo high = HardWareQuality.mHighQuality;
		try
		{
			Assert.Equal(45.0, Num(m_B.Lua(@"
				local q = HardWareQuality.QualityInfo.New()
				q.mTargetFrameRate = 45
				HardWareQuality.SetHighQualityInfo(q)
				HardWareQuality.SetPlayerQualityLevel(2)
				return HardWareQuality.GetTargetFrameRate()")[0]));
		}
		finally
		{
			HardWareQuality.SetHighQualityInfo(high);
			HardWareQuality.SetPlayerQualityLevel(1);
		}
		QKeyboard.SetUIScreenSize();
		Assert.Equal(Screen.width, QKeyboard.screenWidth);
	}

	[Fact]
	public void SmoothModule_LowFpsLowersQuality()
	{
		// The first average is taken 15 s after start, and none within 10 s of a scene change.
		while (Time.realtimeSinceStartup < 16f || TerrainHelper.changingScenetimeDelayFlag)
		{
			m_B.Frames(1);
			Thread.Sleep(100);
		}
		// A fresh module, ticked by xClientProxy: its first second counts one frame, far below the
		// limits, so a device rated Medium drops to Low.
		HardWareQuality.SetFirstQualityLevel(1);
		HardWareQuality.SetPlayerQualityLevel(1);
		Singleton<SmoothModule>.DestroyInstance();
		SmoothModule.GetInstance().SetSmoothFpsConfig(25, 15);
		m_B.Frames(1);
		Assert.Equal(2, SmoothModule.GetInstance().GetSmoothLevel());
		Assert.Equal(HardWareQuality.QualityLevelType.Low, HardWareQuality.GetPlayerQualityLevel());
	}

	[Fact]
	public void MissingBundle_ReportsFailureAndNeverCompletesItsBatch()
	{
		Assert.Null(m_B.Lua("return SyncResLoader.LoadBundle('texture/res_none.unity3d')")?[0]);

		var order = new List<string>();
		WWWLoaderBatch done = null;
		WWWLoaderBatch batch = NewBatch(b => done = b);
		Add(batch, "texture/res_none.unity3d", AssetPRI.DownloadPRI_Common, order);
		batch.CmpInsertElementToBatch();
		m_B.Frames(3);
		Assert.Equal(new[] { "texture/res_none.unity3d:failed" }, order);
		Assert.Null(done);
		Assert.False(batch.Flag_BatchHasCompleted);
	}

	[Fact]
	public void BadOrOversizedWebP_ComesBackUnderItsKeyWithoutTexture()
	{
		var mat = new Material(Shader.Find("T1/Default"));
		TexDecoder.AddMultiDecodeInfo("res_bad", "res_bad", mat, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, false, TextureCategory.UITexture);
		TexDecoder.AddMultiDecodeInfo("res_big", "res_big", mat, WebPBytes("res_webp_big"), false, TextureCategory.UITexture);
		TexDecoder.StartMultiDecode("res_bad", TexDecodeType.WebP);
		TexDecoder.StartMultiDecode("res_big", TexDecodeType.WebP);
		TexDecoder decoder = Singleton<TexDecoder>.GetInstance();
		for (int i = 0; i < 100 && decoder.ResponseQueue.Count < 2; i++)
			Thread.Sleep(10);

		TexDecoderResult[] results = decoder.ResponseQueue.ToArray();
		Assert.Equal(new[] { "res_bad", "res_big" }, results.Select(x => x.KeyName));
		Assert.All(results, x => Assert.Equal(TexDecodeType.WebP, x.DecodeType));
		Assert.Empty(results[1].Response_list);
		Assert.False(results[1].AllDecodeComplete);
		m_B.Frames(2);
		Assert.Empty(decoder.ResponseQueue);
		Assert.Null(mat.mainTexture);
	}
}
