// Models and effects: Lua scripts through the registered wraps, the managers ticked by
// start A's xClientProxy (the NGUI effect clipping, screen grab and screen effect in start B, run by
// Player as its own process); then the rules they rest on (placeholder for a missing model, a failed
// effect load tried again, refusals).
using System;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class ModelFxTests
{
	readonly Starts B;
	readonly GameObject m_Camera;

	public ModelFxTests(Starts b)
	{
		B = b;
		// Start A's Main Camera, which the screen effects and shadows work on.
		m_Camera = Camera.main.gameObject;
		B.Lua(@"function MfxRole(key, sucCb)
				local v = VisualPropertyInfo.New()
				v.boneName = 'testrole_bone'; v.animName = 'testrole_anim'; v.partCount = 2
				v.partName = {'body', 'head'}
				v.meshName = {'testrole_body_mesh', 'testrole_head_mesh'}
				v.materialName = {'testrole_body_mat', 'testrole_head_mat'}
				return ModelDataManager.GetInstance():CreateModelData(key, 1, sucCb, v)
			end");
	}

	// Runs frames until the Lua expression is true (or 300 frames).
	bool Until(string luaCondition)
	{
		for (int i = 0; i < 300; i++)
		{
			object[] r = B.Lua("return " + luaCondition);
			if (r.Length > 0 && r[0] is bool && (bool)r[0])
				return true;
			B.Frames(1);
		}
		return false;
	}

	object Val(string luaExpr)
	{
		return B.Lua("return " + luaExpr)[0];
	}

	// Builds a multi-part role from Lua under the given global name and waits for its callback.
	void Role(string name, int key)
	{
		B.Lua(name + "_ok = false; " + name + " = MfxRole(" + key + ", function() " + name + "_ok = true end)");
		Assert.True(Until(name + "_ok"));
	}

	[Fact]
	public void Job36_LuaBuildsModelsUnderInstanceRootWithCallback()
	{
		B.Lua(@"j36 = {}
			local v = VisualPropertyInfo.New()
			v.prefabName = 'model/prefab/testbox_prefab.unity3d'
			j36.box = ModelDataManager.GetInstance():CreateModelData(3601, 2, function() j36.boxDone = true end, v)
			j36.role = MfxRole(3602, function() j36.roleDone = true end)");
		Assert.True(Until("j36.boxDone and j36.roleDone"));

		GameObject box = (GameObject)Val("j36.box:GetInstanceObj()");
		GameObject role = (GameObject)Val("j36.role:GetInstanceObj()");
		Assert.Equal("ModelInstanceRoot", box.transform.parent.name);
		Assert.Equal("ModelInstanceRoot", role.transform.parent.name);
		Assert.Equal("NPC", LayerMask.LayerToName(box.layer));
		Assert.Equal("Player", LayerMask.LayerToName(role.layer));
		// The role's parts are merged onto the skeleton: one submesh per material, bones bound.
		SkinnedMeshRenderer smr = role.GetComponent<SkinnedMeshRenderer>();
		Assert.Equal(2, smr.sharedMaterials.Length);
		Assert.NotEmpty(smr.bones);
		Assert.NotNull(role.GetComponent<Animator>().runtimeAnimatorController);
		// Its click box is sized from the skinned mesh's bounds.
		Assert.True(role.GetComponent<BoxCollider>().size.y > 0f);
	}

	[Fact]
	public void Job37_ChangeElementMergesNewPartAndCallsLua()
	{
		Role("j37", 3701);
		B.Lua(@"local nv = VisualPropertyInfo.New()
			nv.partCount = 1; nv.partName = {'body'}
			nv.meshName = {'testrole_body2_mesh'}; nv.materialName = {'testrole_body2_mat'}
			j37:ChangeElement(nv, function() j37_changed = true end)");
		Assert.True(Until("j37_changed == true"));

		SkinnedMeshRenderer smr = ((GameObject)Val("j37:GetInstanceObj()")).GetComponent<SkinnedMeshRenderer>();
		Assert.EndsWith(MultiSkinObjectSpawn.ChangeElemetMeshName, smr.sharedMesh.name);
		Assert.Contains(smr.sharedMaterials, m => m.name == "testrole_body2");
		Assert.Contains(smr.sharedMaterials, m => m.name == "testrole_head");
		Assert.True((bool)Val("j37:HaveChangedFashion()"));
	}

	[Fact]
	public void Job38_AnimationCallsLuaAtNormalizedTime()
	{
		Role("j38", 3801);
		B.Lua(@"j38_key = j38:RegisterAnimCallback('attack', function() j38_at = j38:GetCurrentAnimationNormalizedTime() end, 1, 0.5)
			j38_played = j38:SetAnimation('attack', 1, 0, 0)");
		Assert.StartsWith("attack#", (string)Val("j38_key"));
		Assert.True((bool)Val("j38_played"));
		Assert.True(Until("j38_at ~= nil"));

		double at = (double)Val("j38_at");
		Assert.InRange(at, 0.5, 1.0);
		Assert.Equal("attack", Val("j38:GetCurrentAnimationName()"));
		Assert.Equal(0.5, (double)Val("j38:GetAnimateLength('attack')"), 3);
	}

	[Fact]
	public void Job39_LooksPlacementAndCopies()
	{
		Role("j39", 3901);
		Role("j39m", 3902);
		B.Lua("j39:ChangeMaterialColor('_Color', {r=1,g=0,b=0,a=1})");
		Assert.Equal(new Color(1, 0, 0, 1), ((ModelData)Val("j39")).GetCopyMaterials()[0].GetColor("_Color"));
		B.Lua("j39m:SetPosition({x=3,y=0,z=4})");
		Assert.Equal(new Vector3(3, 0, 4), ((GameObject)Val("j39m:GetInstanceObj()")).transform.position);
		B.Lua(@"local white, red = {r=1,g=1,b=1,a=1}, {r=1,g=0,b=0,a=1}
			j39:OpenFlashEffect(white, red, 2)
			j39:SetBlinkEffect(0.5, 0, 1)
			j39:ConstantHighLightOn(red)
			j39:OpenWeaponTrail()
			j39:SetDynamicDissloveEffect(0.5, 0, 1, {x=0,y=0,z=0,w=0}, 'model/prefab/dissolve_mat.unity3d', function() j39_dissolved = true end)
			j39:OpenMotionGhost(false, white, 0.02, 3, 0.5)
			j39:OpenGenGuSystem('Bip001#NoSuchBone#Bip001 Spine', 'fx_test', 'fx_test', 'fx_test', 'fx_test', 'fx_test', 0.1, 1, 3)
			j39:SetScale(2)
			j39:BindMount(j39m, {x=0,y=0,z=0}, 'ride')
			j39m:SetFadeOutEffect(1, 0, 0.1, function() j39_faded = true end)");
		Assert.True(Until("j39_dissolved == true and j39_faded == true"));

		GameObject go = (GameObject)Val("j39:GetInstanceObj()");
		Assert.True(go.GetComponent<FlashObject>().enabled);
		Assert.NotNull(go.GetComponent<HighlightingSystem.Highlighter>());
		Assert.NotNull(go.GetComponent<Xft.XWeaponTrail>());
		Assert.NotNull(go.GetComponent<GenGuLightFx>());
		// A bone the model lacks leaves a gap in the chain; lighting past it goes on.
		B.Lua("j39:LightenByLevel(2)");
		Assert.True(GameObject.Find("TempGameObjectRoot").transform.childCount > 0);   // ghost copies
		Assert.Equal("ride", go.transform.parent.name);
		Assert.Equal(2f, go.transform.localScale.x, 3);
		B.Lua("j39:CloseMotionGhost(); j39:CloseGenGuSystem(); j39:UnBindMount(); j39:CloseFlashEffect()");
		Assert.False(go.GetComponent<FlashObject>().enabled);
	}

	[Fact]
	public void Job40_EffectsAttachLoadPoolAndPlayInScene()
	{
		Role("j40", 4001);
		B.Lua(@"local bi = AttachFxBuildInfo.New()
			bi:Reset()
			bi.PSName = 'fx_test'; bi.FxType = 1; bi.ForceCreate = true
			bi.StickMode:Set(1, 'Bip001 Spine', {x=0,y=0.5,z=0})
			bi.SucCallBack = function() j40_loaded = true end
			j40_fx = j40:AttachFx(bi)
			local sb = SceneFxBuildInfo.New()
			sb.fxName = 'fx_test'; sb.spawnPos = {x=3,y=0,z=4}; sb.fxType = 0; sb.forceCreate = true; sb.hideFxStrategy = 2
			sb.destroyCallBack = function() j40_sceneDone = true end
			CSceneFxManager.GetInstance():CreateSceneFx():Create(sb)");
		Assert.True(Until("j40_loaded == true"));

		GameObject fx = (GameObject)Val("j40_fx:GetGameobject()");
		Assert.Equal("fx_test", fx.name);
		// Its renderer's material comes from the material bundle it depends on, with the texture FxManager set.
		Material mat = fx.GetComponent<ParticleSystemRenderer>().sharedMaterial;
		Assert.Equal("fx_test_mat", mat.name);
		Assert.Equal("fx_test_tex", mat.mainTexture.name);
		Assert.Equal("Bip001 Spine", fx.transform.parent.name);
		Assert.True((bool)Val("j40:RemoveStaticFx(j40_fx)"));
		Assert.Equal("FxInstancePool", fx.transform.parent.name);
		// The play-once scene effect plays its length, then frees itself.
		Assert.True(Until("j40_sceneDone == true"));
	}

	[Fact]
	public void Job41_PortraitRendersModelIntoTextureAndTurnsOnDrag()
	{
		Role("j41", 4101);
		var image = new GameObject("portrait").AddComponent<UILib.RawImage>();
		var show = (LuaInterface.LuaFunction)B.Lua(@"return function(img)
			j41_avatar = AvatarManager.GetInstance():CreateAvatar(j41, 256, 128, 30, true, true)
			j41_avatar:SetUiSprite(img, true)
			j41_avatar:OnPress(nil, true)
			j41_avatar:OnDrag(nil, {x=30, y=0})
		end")[0];
		show.Call(image);

		RenderTexture rt = (RenderTexture)image.texture;
		Assert.Equal(256, rt.width);
		Assert.Equal(128, rt.height);
		Camera cam = (Camera)Val("j41_avatar:GetCamera()");
		Assert.Same(rt, cam.targetTexture);
		// The clone (not the model itself) is placed far below the scene and turned by the drag.
		GameObject own = (GameObject)Val("j41:GetInstanceObj()");
		GameObject avatar = GameObject.Find("avatar");
		Assert.NotSame(own, avatar);
		Assert.True(avatar.transform.position.y <= -2060f);
		Assert.Equal(330f, avatar.transform.eulerAngles.y, 2);
		Assert.Equal(CommonConst.AvatarLayer, avatar.layer);
		B.Lua("j41_avatar:DestroyFromMgr()");
	}

	[Fact]
	public void Job42_ShadowsAndUiParticleClipping()
	{
		Role("j42", 4201);
		B.Lua(@"j42_cs = CharacterShadow.CreateProjectShadow(); j42_cs.ShadowCullingMask = 256
			j42_cs:SetTarget(j42, {x=0,y=1,z=0}, 0)
			j42_ps = CharacterPlaneShadow.CreatePlaneShadow()
			j42_plane = j42_ps:OpenPlaneShadow(true, {r=0,g=0,b=0,a=0.5}, {x=1,y=-1,z=0,w=0}, 256, j42)");
		B.Frames(2);
		Assert.Equal(256L, Convert.ToInt64(Val("j42_cs.ShadowCullingMask")));
		Projector projector = GameObject.Find("ChildCamProjector").GetComponent<Projector>();
		Assert.NotNull(projector.material.GetTexture("_ShadowTex"));
		Assert.True((bool)Val("j42_plane"));
		Assert.NotNull(Val("CharacterPlaneShadow.GetPlaneShadowCamera()"));
		B.Lua("j42_ps:OpenPlaneShadow(false, {r=0,g=0,b=0,a=0}, {x=1,y=-1,z=0,w=0}, 256, j42); j42_cs:SetActive(false)");

		// Start B: a UI effect inside a soft-clipped NGUI panel of a window gets the panel's area
		// (ParticleSystemClipperUIFx); moved with the panel, it follows.
		string output = Starts.RunStartB(NguiTests.Windows + @"
open(101, function(w)
	local clipper = w:getControl('fx_clip'):GetComponent('ParticleSystemClipperUIFx')
	local a = clipper.clipArea
	print('clip area: ' .. tostring(a.z > a.x and a.w > a.y))
	local p = w:getControl('clip_panel').transform
	local pos = p.position
	p.position = {x = pos.x + 1, y = pos.y, z = pos.z}
	clipper:PanelChangePos()
	print(string.format('moved by: %.3f', clipper.clipArea.x - a.x))
end)");
		Assert.Contains("clip area: true", output);
		Assert.Contains("moved by: 1.000", output);
	}

	[Fact]
	public void Job43_ScreenEffectsTurnOnAndOff()
	{
		B.Lua(@"ImageEffectManager.RedScreenEffect(true)
			ImageEffectManager.GrayScreenEffect(true)
			ImageEffectManager.waterWaveEffect()
			ImageEffectManager.ScreenWaveEffect(true, 2, {x=0.5,y=0.5}, 1, 1, 1, 0.1)
			ImageEffectManager.ScreenDistortionEffect2(true, {x=0.5,y=0.5}, 0.1, 1, 0.1, 0.05, function() j43_distEnd = true end)
			ImageEffectManager.MotionBlurScreenEffect(true, 2, 1, 2, 0.1, 0.05, function() j43_blurEnd = true end)");
		Assert.True(m_Camera.GetComponent<RedScreenEffect>().enabled);
		Assert.True(m_Camera.GetComponent<GrayScreenEffect>().enabled);
		Assert.Equal(3, m_Camera.GetComponents<TwirlEffect>().Length);
		Assert.True(m_Camera.GetComponent<ScreenWaveEffect>().enabled);
		Assert.True(Until("j43_distEnd == true and j43_blurEnd == true"));

		B.Lua("ImageEffectManager.RedScreenEffect(false); ImageEffectManager.GrayScreenEffect(false); ImageEffectManager.ScreenWaveEffect(false, 2, {x=0,y=0}, 1, 1, 1, 1)");
		Assert.False(m_Camera.GetComponent<RedScreenEffect>().enabled);
		Assert.False(m_Camera.GetComponent<GrayScreenEffect>().enabled);
		Assert.False(m_Camera.GetComponent<ScreenWaveEffect>().enabled);
		B.Lua("ImageEffectManager.clearEffect()");
		B.Frames(1);
		Assert.Null(m_Camera.GetComponent<ImageEffectBase>());

		// Start B's scene: its Main Camera's picture, blurred on the NGUI root; a Lua screen effect on
		// the NGUI camera, ticked each frame.
		string output = Starts.RunStartB(@"
local tex = BlurScreen.GrepScene(2, 1, 2)
print('grep scene: ' .. tostring(tex.Blur) .. ' ' .. tostring(tex.mainTexture ~= nil))
local ticks = 0
ScreenEffectBase.Create({}, nil, nil, nil, nil, nil, function(t) ticks = ticks + 1 if ticks == 2 then print('screen effect ticked') end end, nil)", 5);
		Assert.Contains("grep scene: true true", output);
		Assert.Contains("screen effect ticked", output);
	}

	[Fact]
	public void Job44_SoundPlaysMusicAndUiSoundsFromBundles()
	{
		B.Lua(@"local sm = soundManager.GetInstance()
			sm:SetBGMusicVolume(0.5)
			sm:PlayBGMusic('bgm_test', true)
			sm:PlayUISound('ui/click', false, 0)");
		AudioSource bgm = GameObject.Find("BackGroundMusic").GetComponent<AudioSource>();
		AudioSource ui = GameObject.Find("UISound").GetComponents<AudioSource>()[0];
		for (int i = 0; i < 300 && !bgm.isPlaying; i++)
			B.Frames(1);
		Assert.True(bgm.isPlaying);
		B.Frames(2);
		Assert.Equal("bgm_test", bgm.clip.name);
		Assert.True(bgm.loop);
		Assert.Equal(0.5f, bgm.volume, 3);
		Assert.Equal("click", ui.clip.name);

		// A second play of a cached UI sound starts at once, without a load.
		ui.Stop();
		B.Lua("soundManager.GetInstance():PlayUISound('ui/click', false, 0)");
		Assert.True(ui.isPlaying);
		B.Lua("soundManager.GetInstance():StopBGMusic()");
		Assert.False(bgm.isPlaying);
	}

	[Fact]
	public void Job45_DeviceBridgesAnswerWithoutDevice()
	{
		object[] loc = B.Lua(@"local ls = LocationService.GetInstance()
			ls:startUpdatingLocation()
			local p = ls:getGPSLocation()
			ls:SetCallBack(function(la, lo) j45_loc = la end)
			ls:update()
			return p.x, ls:calcGPSDistance({x=0,y=0}, {x=0,y=1})");
		Assert.Equal(0.0, Convert.ToDouble(loc[0]));
		Assert.Equal(111195, Convert.ToDouble(loc[1]), 0);
		Assert.Equal(0.0, (double)Val("j45_loc"));

		B.Lua(@"local sr = SoundRecorder.GetInstance()
			j45_started = sr:StartRecord(function(ok, path, sec) j45_rec = path .. '@' .. sec end, function(v) j45_vol = v end)
			sr:nativeOnVolumeChanged('7')
			j45_stopped = sr:StopRecord()
			sr:nativeOnRecordFinish('local/a.amr@3')");
		Assert.True((bool)Val("j45_started and j45_stopped"));
		Assert.True(System.IO.Directory.Exists(System.IO.Path.Combine(Application.persistentDataPath, "record", "local")));
		Assert.Equal("local/a.amr@3", Val("j45_rec"));
		Assert.Equal(7.0, Convert.ToDouble(Val("j45_vol")));
		Assert.True((bool)Val("ImagePicker.GetInstance():OpenPhotoLibrary(function() end)"));
		Assert.Equal("Not Found", Val("MiPushHelper.GetInstance():GetMiPushRegID()"));
	}

	[Fact]
	public void Rule_MissingModelShowsCircleShadowPlaceholder()
	{
		// Asked with the placeholder, a model whose bundle is missing shows the circle shadow and
		// still calls back; asked without, it gives no object and no callback.
		B.Lua(@"local v = VisualPropertyInfo.New(); v.prefabName = 'model/prefab/missing_prefab.unity3d'
			r1 = ModelDataManager.GetInstance():CreateModelData(9101, 2, function() r1_ok = true end, v, true)
			local w = VisualPropertyInfo.New(); w.prefabName = 'model/prefab/missing2_prefab.unity3d'
			r2 = ModelDataManager.GetInstance():CreateModelData(9102, 2, function() r2_ok = true end, w)");
		Assert.True(Until("r1_ok == true"));
		B.Frames(5);
		// The placeholder is the instance, though GetInstanceObj keeps answering nil for it.
		GameObject dummy = ((ModelData)Val("r1")).GetInstance().InstanceObject;
		Assert.Null(Val("r1:GetInstanceObj()"));
		Assert.Contains("circleshadow", dummy.name);
		Assert.Equal("ModelInstanceRoot", dummy.transform.parent.name);
		Assert.True((bool)Val("r1:IsUsingDummy()"));
		Assert.Null(Val("r2_ok"));
		Assert.Null(Val("r2:GetInstanceObj()"));
	}

	[Fact]
	public void Rule_FailedEffectLoadCallsBackAndCanBeTriedAgain()
	{
		// fx_nomat's material is not in effect_mat.txt: the load fails, the waiting script is told,
		// and the name is not left marked as loading.
		B.Lua(@"r3_first = FxManager.GetInstance():PreLoadFxTemplate('fx_nomat', function() r3_done = (r3_done or 0) + 1 end, 0, true)");
		Assert.True((bool)Val("r3_first"));
		Assert.True(Until("r3_done == 1"));
		Assert.Null(Singleton<FxManager>.Instance.CloneFromTemplate("fx_nomat"));
		Assert.True((bool)Val("FxManager.GetInstance():PreLoadFxTemplate('fx_nomat', function() r3_done = r3_done + 1 end, 0, true)"));
		Assert.True(Until("r3_done == 2"));
	}

	[Fact]
	public void Rule_UnusedEffectTemplateExpires()
	{
		B.Lua(@"FxManager.GetInstance():PreLoadFxTemplate('fx_expire', function() r4_done = true end, 0, true)");
		Assert.True(Until("r4_done == true"));
		HardWareQuality.QualityInfo q = HardWareQuality.GetQualityInfo();
		float live = q.mFxTemplateLiveTime, every = q.mFxUpdateFrequency;
		try
		{
			q.mFxTemplateLiveTime = 0;
			q.mFxUpdateFrequency = 0;
			System.Threading.Thread.Sleep(5);
			Singleton<FxManager>.Instance.PoolUpdate();
		}
		finally
		{
			q.mFxTemplateLiveTime = live;
			q.mFxUpdateFrequency = every;
		}
		Assert.Null(Singleton<FxManager>.Instance.CloneFromTemplate("fx_expire"));
	}

	[Fact]
	public void Rule_OutfitChangeAndAnimationCallbackRefusals()
	{
		// An outfit change before the model has loaded, and a callback on an unknown clip, are refused.
		B.Lua(@"r5 = MfxRole(9501, function() r5_ok = true end)
			local nv = VisualPropertyInfo.New(); nv.partCount = 1; nv.partName = {'body'}
			nv.meshName = {'testrole_body2_mesh'}; nv.materialName = {'testrole_body2_mat'}
			r5:ChangeElement(nv, function() r5_changed = true end)");
		Assert.True(Until("r5_ok == true"));
		B.Frames(5);
		Assert.Null(Val("r5_changed"));
		Assert.False((bool)Val("r5:HaveChangedFashion()"));
		Assert.Null(Val("r5:RegisterAnimCallback('fly', function() end, 1, 1)"));
	}
}
