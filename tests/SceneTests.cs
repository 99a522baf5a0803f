// Scenes and map: Lua scripts through the registered wraps; the managers are ticked
// each frame by start A's xClientProxy.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[Collection("Engine")]
public class SceneTests
{
	readonly Starts B;

	public SceneTests(Starts b)
	{
		B = b;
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

	string Str(string luaExpr)
	{
		return (string)B.Lua("return " + luaExpr)[0];
	}

	// Changes scene from Lua and waits for its end; the stages heard are in scene_stages.
	void ChangeTo901()
	{
		ChangeTo("901", false);
	}

	void ChangeTo(string scene, bool is2D)
	{
		B.Lua(@"
			scene_stages = {}
			scene_done = false
			local th = TerrainHelper.GetInstance()
			th:SetIs2DMap(" + (is2D ? "true" : "false") + @")
			th:ChangeScene('" + scene + "', '" + scene + @"', {x = 0, y = 0, z = 0},
				function() end,
				function()
					table.insert(scene_stages, 'config')
					th:DownloadSceneRes(function(ok) table.insert(scene_stages, 'download:' .. tostring(ok)) end)
				end,
				function(stage) table.insert(scene_stages, stage)
					if stage == 'TerrainLoadSuccess' then scene_done = true end
				end,
				function(tip) end)");
		Assert.True(Until("scene_done"), "stages: " + Str("table.concat(scene_stages, ',')"));
		B.Lua("TerrainHelper.GetInstance():loadingEnd()");
	}

	[Fact]
	public void Job28_ChangeSceneRunsEveryStageToLua()
	{
		ChangeTo901();
		Assert.Equal("ChangerScene,OnLoadSceneUnityComplete,CoroutineLoadSceneConfig,OnLoadSceneConfigComplete,"
			+ "OnLoadSceneAllConfigComplete,config,DownloadSceneRes,DownloadSceneResComplete,LoadMapComplete,"
			+ "LoadSceneMesh,LoadSceneMeshEnd,SceneModelLoadEnd,LoadSceneModelComplete,TerrainLoadSuccess,download:true",
			Str("table.concat(scene_stages, ',')"));
		// The Unity scene, its lightmaps, the model under the scene root and the gear prop.
		Assert.Equal("901", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Assert.Equal(2, LightmapSettings.lightmaps.Length);
		GameObject rock = GameObject.Find("901/group/rock");
		Assert.Equal(new Vector3(2, 0, 3), rock.transform.position);
		Assert.Equal("stone", rock.GetComponent<MeshRenderer>().sharedMaterial.name);
		Assert.NotNull(GameObject.Find("901/gear_door"));
		Assert.False((bool)B.Lua("return TerrainHelper.GetInstance():IsLoadingScene()")[0]);
	}

	[Fact]
	public void Job30_MapDataGivesZonesAreasAndPathAroundBlock()
	{
		ChangeTo901();
		// map_data 901 (12x8 cells): area 1 left of the wall x=6, area 2 right of it; in area 1 a
		// wall x=3 (y 0..5); a safe cell at (1,7). A* inside area 1 passes the wall at its open end,
		// and goes round a gear's block set on its way.
		B.Lua(@"
			local map = MapInstance.GetInstance()
			local function way()
				local pts = {}
				map_found = map:FindWay({x = 1, y = 1}, {x = 5, y = 1}, 0)
				local path = map:getPath()
				for i = path.Length - 1, 0, -1 do pts[#pts + 1] = path[i].x .. ',' .. path[i].y end
				return table.concat(pts, ' ')
			end
			map_path = way()
			map:SetGearBlock({x = 2, y = 5}, true)
			map_path_gear = way()
			map:SetGearBlock({x = 2, y = 5}, false)
			map_zone = tostring(map:IsBlock({x = 3, y = 2})) .. tostring(map:IsSafeArea({x = 1, y = 7}))
				.. map:GetAreaNoOfPosition(1, 1) .. map:GetAreaNoOfPosition(8, 1)");
		Assert.True((bool)B.Lua("return map_found")[0]);
		Assert.Equal("1,1 2,2 2,5 3,6 5,4 5,1", Str("map_path"));
		Assert.Equal("1,1 1,5 2,6 3,6 5,4 5,1", Str("map_path_gear"));
		Assert.Equal("truetrue12", Str("map_zone"));
	}

	// Teleports as the scene config gives them: entry (5,4) in area 1, exit (8,4) in area 2.
	// (Vector3.New where the Lua side has ToLua's Vector3 class, else the stand-in's {x,y,z} tables.)
	const string Jumps = @"
			local V3 = Vector3 and Vector3.New or function(x, y, z) return {x = x, y = y, z = z} end
			MapInstance.GetInstance():InitSceneJumps(
				{ { IsSpecialJump = false, StartPoint = V3(5, 0, 4), EndPoint = V3(8, 0, 4), PointEffect = '', ContinuesPoint = {} } },
				{ [1] = { [2] = { weight = 3.0, path_list = PATH_LIST } } },
				{ [1] = { [2] = { { sindex = 1, eindex = 1, weight = 3.0 } } } })";
	const string DoorStep = "{ { start_point = {x = 5, z = 4}, end_point = {x = 8, z = 4}, move_type = 4, way_config = 1 } }";

	// Asks the path worker for a route; the answer arrives in the global named by result.
	void AskRoute(string result, string from, string to)
	{
		B.Lua(result + @" = nil
			MapInstance.GetInstance():FindPathListAsync(" + from + ", " + to + @", 0, function(ok, path, len)
				local steps = {}
				for i = 0, len - 1 do
					local m = path[i]
					steps[#steps + 1] = m.start_point.x .. ',' .. m.start_point.y .. '>' .. m.end_point.x .. ',' .. m.end_point.y .. ':' .. m.type
				end
				" + result + @" = tostring(ok) .. (len > 0 and ' ' or '') .. table.concat(steps, ' ')
			end)");
		Assert.True(Until(result + " ~= nil"));
	}

	[Fact]
	public void Job30_RouteAcrossAreasThroughTeleport()
	{
		ChangeTo901();
		// From area 1 around the inner wall to the teleport, through it, then on to the end in area 2.
		// (DijFindPath.InitSceneJumps reads the points as (Vector3)table["StartPoint"]: the Lua bridge
		// has to hand a Lua Vector3 over as a Vector3, as ToLua does.)
		B.Lua(Jumps.Replace("PATH_LIST", DoorStep));
		AskRoute("route", "{x = 1, y = 1}", "{x = 10, y = 6}");
		Assert.Equal("true 1.0,1.0>2.0,2.0:0 2.0,2.0>2.0,5.0:0 2.0,5.0>3.0,6.0:0 3.0,6.0>5.0,4.0:0 5.0,4.0>8.0,4.0:4 8.0,4.0>10.0,6.0:0",
			Str("route"));
	}

	[Fact]
	public void Job31_AoiSendsEnterAndLeaveToLua()
	{
		B.Lua(@"
			aoi_log = {}
			local aoi = Aoi.GetInstance()
			aoi:SetEnable(true)
			aoi:RegisterEnterCallBack(2, function(t, id) table.insert(aoi_log, 'enter ' .. t .. ':' .. id) end)
			aoi:RegisterLeaveCallBack(2, function(t, id) table.insert(aoi_log, 'leave ' .. t .. ':' .. id) end)
			aoi_watcher = aoi:AddEntity(true, 1, 1, {x = 0, y = 0})
			aoi:AddEntity(false, 2, 7, {x = 100, y = 0})");
		B.Frames(2);
		Assert.Equal("", Str("table.concat(aoi_log, ',')"));
		B.Lua("Aoi.GetInstance():EntityUpdate(aoi_watcher, {x = 90, y = 0})");
		B.Frames(2);
		Assert.Equal("enter 2:7", Str("table.concat(aoi_log, ',')"));
		B.Lua("Aoi.GetInstance():EntityUpdate(aoi_watcher, {x = 0, y = 0})");
		B.Frames(2);
		Assert.Equal("enter 2:7,leave 2:7", Str("table.concat(aoi_log, ',')"));
		B.Lua("Aoi.GetInstance():ClearAll()");

		// Scene effects and props listen through C# delegates: the main role near scene 901's fire (at
		// x 2, z 3, AOI point 6,4) spawns it under the scene's effect root; walking away removes it. Its
		// lamp (x 70, z 20, AOI 40,140) loads when the role comes near, from the scene's config, which
		// Lua keeps cached past the change.
		B.Lua("TerrainHelper.GetInstance():SetNeedCacheConfigFileSceneList({'901'})");
		ChangeTo901();
		B.Lua("TerrainHelper.GetInstance():SetNeedCacheConfigFileSceneList({})");
		B.Lua("Aoi.GetInstance():SetEnable(true); aoi_role = Aoi.GetInstance():AddEntity(true, 1, 5, {x = 6, y = 4})");
		B.Frames(2);
		Transform effects = GameObject.Find("901/901_effect").transform;
		Assert.Equal(1, effects.childCount);
		Assert.Equal(new Vector3(2, 0, 3), effects.GetChild(0).position);
		B.Lua("Aoi.GetInstance():EntityUpdate(aoi_role, {x = 40, y = 140})");
		B.Frames(2);
		Assert.Equal(0, effects.childCount);
		Assert.True(Until("UnityEngine.GameObject.Find('901/lamp') ~= nil"));
		Assert.Equal(new Vector3(70, 0, 20), GameObject.Find("901/lamp").transform.position);
		B.Lua("Aoi.GetInstance():ClearAll()");
	}

	[Fact]
	public void Job29_Map2DLoadsTilesComponentsBackgroundAndMinimap()
	{
		ChangeTo("2001", true);
		B.Lua(@"
			local th = TerrainHelper.GetInstance()
			th:LoadComponentAsync()
			th:LoadTerrainTile(0, 0)
			mini_done = false
			th:CreateMinimapGround(16, 16, '2dmap/2001_mini.unity3d', 'mini_2001', function() mini_done = true end)");
		Assert.True(Until("mini_done"));
		// Once a background has loaded, the minimap ground is no longer loaded for the scene.
		B.Lua(@"
			local th = TerrainHelper.GetInstance()
			local bg = th:CreateBackgroundObj('bg_2001', false)
			th:SetBackgroundImage(bg, '1', 256, 128)");
		B.Frames(3);
		Scene2DLoadManager m = Singleton<Scene2DLoadManager>.Instance;
		GameObject tile = GameObject.Find("2001/res/0000");
		Assert.NotNull(GameObject.Find("2001/component/tree01"));
		for (int i = 0; i < 100 && !tile.GetComponent<MeshRenderer>().enabled; i++)
			B.Frames(1);
		// The tile shows its decoded WebP texture and sits in the cache; the other tile is not loaded.
		Texture tex = tile.GetComponent<MeshRenderer>().sharedMaterial.mainTexture;
		Assert.Equal(4, tex.width);
		Assert.True(m.SceneResCache.ContainsKey("2001_0000"));
		Assert.False(GameObject.Find("2001/res/0001").GetComponent<MeshRenderer>().enabled);
		Assert.Equal(8, GameObject.Find("bg_2001").GetComponent<MeshRenderer>().sharedMaterial.mainTexture.width);
		// Unloaded, the tile's cache entry expires after the cache time.
		float cacheTime = CommonConst.SceneTileResCacheTime;
		int minCount = CommonConst.SceneTileResMinCacheCnt;
		float checkTime = CommonConst.SceneTileResCheckTime;
		CommonConst.SceneTileResCacheTime = 0.01f;
		CommonConst.SceneTileResMinCacheCnt = 0;
		CommonConst.SceneTileResCheckTime = 0;
		try
		{
			B.Lua("TerrainHelper.GetInstance():UnloadTerrainTile(0, 0)");
			Assert.False(tile.GetComponent<MeshRenderer>().enabled);
			System.Threading.Thread.Sleep(20);
			B.Frames(2);
			Assert.False(m.SceneResCache.ContainsKey("2001_0000"));
		}
		finally
		{
			CommonConst.SceneTileResCacheTime = cacheTime;
			CommonConst.SceneTileResCheckTime = checkTime;
			CommonConst.SceneTileResMinCacheCnt = minCount;
			B.Lua("TerrainHelper.GetInstance():SetIs2DMap(false)");
		}
	}

	[Fact]
	public void Job32_UISceneAndUI3DLoadToLua()
	{
		ChangeTo901();
		B.Lua(@"
			ui_scene_done = false
			TerrainHelper.GetInstance():LoadUIScene('uiscene1', function() ui_scene_done = true end)");
		Assert.True(Until("ui_scene_done"));
		GameObject rock = GameObject.Find("UIScene/uirock");
		Assert.Equal("uistone", rock.GetComponent<MeshRenderer>().sharedMaterial.name);
		Assert.Equal(1, rock.GetComponent<MeshRenderer>().lightmapIndex);

		// The start-up shader load read the UI 3D dependency list (AllShaderLoadManagerEx, from
		// ShaderManager.InitAllShader).
		// A second model asked for before the first has loaded is the one shown and called back.
		B.Lua(@"
			ui3d_root, ui3d_first = nil, nil
			UI3DLoadManager.GetInstance():LoadUI3D('hero2', function(go) ui3d_first = go end)
			UI3DLoadManager.GetInstance():LoadUI3D('hero1', function(go) ui3d_root = go end)");
		Assert.True(Until("ui3d_root ~= nil"));
		Assert.Equal("hero1", Str("ui3d_root.name"));
		Assert.Equal(true, B.Lua("return ui3d_first == nil")[0]);
		Assert.Equal(CommonConst.UI3DLayer, GameObject.Find("hero1/model").layer);
		// A second request is served from the cache at once.
		B.Lua(@"
			ui3d_again = nil
			UI3DLoadManager.GetInstance():LoadUI3D('hero1', function(go) ui3d_again = go end)");
		Assert.Equal("hero1", Str("ui3d_again.name"));
		// A load given up and asked for again still arrives.
		B.Lua(@"
			ui3d_late = nil
			UI3DLoadManager.GetInstance():LoadUI3D('hero2', function(go) end)
			UI3DLoadManager.GetInstance():DestroyUI3D()
			UI3DLoadManager.GetInstance():LoadUI3D('hero2', function(go) ui3d_late = go end)");
		Assert.True(Until("ui3d_late ~= nil"));
		Assert.Equal("hero2", Str("ui3d_late.name"));
		B.Lua("UI3DLoadManager.GetInstance():DestroyUI3D()");
	}

	[Fact]
	public void Job33_ShotCutOfCurrentAndOtherScene()
	{
		ChangeTo901();
		B.Lua(@"
			shot_done = false
			SceneShotcut.GetInstance():ShowShotCut('901', {x = 10, y = 0, z = 10}, 64, 32, function() shot_done = true end)");
		Assert.True((bool)B.Lua("return shot_done")[0]);
		Assert.Equal("64x32", Str("SceneShotcut.GetInstance().shotcut.width .. 'x' .. SceneShotcut.GetInstance().shotcut.height"));
		Assert.Null(GameObject.Find("ShotCuntCamera"));

		// Another scene is loaded for the shot (SceneLoadForCut) and dropped again afterwards.
		B.Lua(@"
			shot_done = false
			SceneShotcut.GetInstance():ShowShotCut('903', {x = 0, y = 0, z = 0}, 16, 16, function() shot_done = true end)");
		Assert.True(Until("shot_done"));
		Assert.Equal(16, SceneShotcut.GetInstance().shotcut.width);
		Assert.Null(GameObject.Find("903"));
	}

	[Fact]
	public void Job34_RainSnowAndGrassRunOnTheirOwnUpdate()
	{
		B.Lua(@"
			weather_log = {}
			local rain = RainManager.GetInstance()
			rain:SetWindArg(true, 0, 6, 0, 0.1)
			rain:SetLightScreenArg(true, 0.05, 2, 0.1)
			rain:RegisterWindSoundFunc(function() table.insert(weather_log, 'wind') end)
			rain:RegisterLightSoundFunc(function() weather_light = true end)
			rain:OpenRain()
			rain:OpenRain()   -- ignored while the first one loads
			local snow = SnowManager.GetInstance()
			snow:CreateSnowCamera(30, 5, 50, 0, 30, 0, 0)
			snow:OpenSnow()");
		Assert.True(Until("#weather_log > 0 and weather_light"));
		Transform rainRoot = GameObject.Find("GlobaRainManagerObject").transform;
		Assert.Equal(3, rainRoot.GetComponentsInChildren<Transform>().Count(t => t.name == "RainGroup"));
		Assert.Equal(LayerMask.NameToLayer("Water"), GameObject.Find("rain").layer);
		Assert.NotNull(GameObject.Find("RainCamera"));
		Assert.NotNull(GameObject.Find("GlobaSnowManagerObject/SnowGroup"));
		// Closing lets the rain fall out of sight, then tears it down.
		B.Lua("RainManager.GetInstance():CloseRain(); SnowManager.ForceCloseSnow()");
		for (int i = 0; i < 200 && GameObject.Find("RainCamera") != null; i++)
			B.Frames(1);
		Assert.Null(GameObject.Find("RainCamera"));
		Assert.Null(GameObject.Find("GlobaSnowManagerObject/SnowGroup"));
		Assert.Null(GameObject.Find("SnowCamera"));

		// A force on a flower's cell bends it (UV2.x above 1) for some frames.
		B.Lua(@"
			local grass = GrassManager.GetInstance()
			grass:ChangeNewScene()
			grass:CreateGrass({x = 3, y = 0, z = -4})
			grass:AddForce(3, 4, 1.0)");
		B.Frames(2);
		List<Vector2> uv = new List<Vector2>();
		GameObject.Find("flower_root/qnyh_flower").GetComponent<MeshFilter>().mesh.GetUVs(2, uv);
		Assert.True(uv[2].x > 1.5f);
		B.Lua("GrassManager.GetInstance():ChangeNewScene()");
	}

	[Fact]
	public void Job34_GearsTriggerLuaAndPropsGetTheirScripts()
	{
		// The scene's props arrive after the change has succeeded: Lua keeps its config cached.
		B.Lua("TerrainHelper.GetInstance():SetNeedCacheConfigFileSceneList({'901'})");
		ChangeTo901();
		B.Lua("TerrainHelper.GetInstance():SetNeedCacheConfigFileSceneList({})");
		// The scene's gear prop is placed with its saved door script properties.
		MobilePlatformDoor door = GameObject.Find("901/gear_door").GetComponent<MobilePlatformDoor>();
		Assert.Equal(new Vector3(0, 3, 0), door.moving);
		Assert.Equal(new Vector3(0, 1, 0), door.beginGo);

		// The main role walks onto the scene's step pad (made a one-shot pad by Lua) and off it twice,
		// then into the gate, out and back: the engine's trigger messages reach the pad's Lua callbacks
		// and the gate, whose own gear (AutoGateGear) and Lua helper hear them.
		B.Lua(@"
			gear_log = {}
			local v = VisualPropertyInfo.New()
			v.boneName = 'testrole_bone'; v.animName = 'testrole_anim'; v.partCount = 2; v.partName = {'body', 'head'}
			v.meshName = {'testrole_body_mesh', 'testrole_head_mesh'}; v.materialName = {'testrole_body_mat', 'testrole_head_mat'}
			gear_role = ModelDataManager.GetInstance():CreateModelData(9401, 0, function() gear_role_ok = true end, v)
			GearsManager.GetInstance():CreateTreadAboveGear(UnityEngine.GameObject.Find('901/gear_pad'), false,
				function() table.insert(gear_log, 'start') end, function() table.insert(gear_log, 'end') end)
			UnityEngine.GameObject.Find('901/gear_gate/trigger'):GetComponent('MonoHelper'):RigisterTriggerEnter(
				function(go) table.insert(gear_log, 'gate ' .. go.name) end)");
		Assert.True(Until("gear_role_ok == true"));
		var errors = new List<string>();
		Application.LogCallback log = (msg, trace, type) => { if (type == LogType.Exception || type == LogType.Error) errors.Add(msg); };
		Application.logMessageReceived += log;
		Transform gate = GameObject.Find("901/gear_gate").transform;
		Transform left = gate.Find("door_l"), right = gate.Find("door_r");
		try
		{
			// Frames enough for a fixed step (ClientInfo sets it to 0.2 s).
			foreach (int x in new[] { 8, 0, 8, 0, 12 })
				Walk(x, 8);
			// The gate's doors slide open over the frames (2 units a second), and slide back 1 s after
			// the role has left; a role back within that second keeps them open.
			Assert.InRange(left.localPosition.x, -2.9f, -1.05f);
			B.Frames(30);
			Assert.Equal(-3f, left.localPosition.x, 4);
			Assert.Equal(3f, right.localPosition.x, 4);
			Walk(0, 8);
			Walk(12, 30);
			Assert.Equal(3f, right.localPosition.x, 4);
			Walk(0, 100);
			Assert.Equal(-1f, left.localPosition.x, 4);
			Assert.Equal(1f, right.localPosition.x, 4);
		}
		finally
		{
			Application.logMessageReceived -= log;
		}
		string role = (string)B.Lua("return gear_role:GetInstanceObj().name")[0];
		Assert.Equal("start,end,end,gate " + role + ",gate " + role, Str("table.concat(gear_log, ',')"));
		Assert.Empty(errors);
		B.Lua("gear_role:Destroy()");
	}

	void Walk(int x, int frames)
	{
		B.Lua("gear_role:GetInstanceObj().transform.position = {x = " + x + ", y = 0, z = 4}");
		B.Frames(frames);
	}

	[Fact]
	public void Job35_InputTapsDragsTerrainRaycastAndJoystickToLua()
	{
		// Taps and drags on the scene's full-screen node, as the EventSystem delivers them.
		B.Lua(@"
			input_log = {}
			local iem = InputEventManager.GetInstance()
			iem.onClick = function(p) table.insert(input_log, 'click ' .. p.x .. ',' .. p.y) end
			iem.onDragStart = function(p) table.insert(input_log, 'dragstart') end
			iem.onDrag = function(p) table.insert(input_log, 'drag ' .. p.x) end
			iem.onDragEnd = function(p) table.insert(input_log, 'dragend') end");
		GameObject node = GameObject.Find("SceneEventDispatcher");
		PointerEventData data = new PointerEventData(EventSystem.current) { position = new Vector2(100, 50) };
		ExecuteEvents.Execute(node, data, ExecuteEvents.pointerClickHandler);
		ExecuteEvents.Execute(node, data, ExecuteEvents.beginDragHandler);
		data.position = new Vector2(120, 50);
		ExecuteEvents.Execute(node, data, ExecuteEvents.dragHandler);
		ExecuteEvents.Execute(node, data, ExecuteEvents.endDragHandler);
		Assert.Equal("click 100.0,50.0,dragstart,drag 120.0,dragend", Str("table.concat(input_log, ',')"));

		// A tap on the ground: the main camera (start A's) looks down on a terrain collider.
		Transform cam = Camera.main.transform;
		Vector3 camPos = cam.position;
		Quaternion camRot = cam.rotation;
		cam.position = new Vector3(0, 20, 0);
		cam.eulerAngles = new Vector3(90, 0, 0);
		// The project's layer "Terrain" (its settings), so the tap's raycast mask is 1 << its number.
		Assert.Equal("Terrain", LayerMask.LayerToName(CommonConst.TerrainLayer));
		GameObject ground = new GameObject("ground");
		ground.layer = CommonConst.TerrainLayer;
		ground.AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
		GameObject main = new GameObject("GameMain");
		GameObject stick = new GameObject("joystick");
		stick.AddComponent<EasyJoystick>();
		try
		{
			B.Frames(1);
			B.Lua(@"
				local iem = InputEventManager.GetInstance()
				local hit = iem:GetHitTerrianPos({x = " + Screen.width / 2 + ", y = " + Screen.height / 2 + @", z = 0})
				ground_hit = hit
				ground_ok = iem:IsCanReach()");
			object[] hit = B.Lua("return ground_hit.x, ground_hit.y, ground_hit.z, ground_ok");
			Assert.Equal(0.5, (double)hit[1], 3);
			Assert.True(Math.Abs((double)hit[0]) < 0.01 && Math.Abs((double)hit[2]) < 0.01);
			Assert.True((bool)hit[3]);

			// The joystick (EasyJoystick on the UI) pushed up-right and let go.
			B.Lua(@"
				stick_log = {}
				JoyStickController.Init()
				local js = JoyStickController.GetInstance()
				js:BindMoveTouchStart(function() table.insert(stick_log, 'start') end)
				js:BindMoveEvent(function(x, y) table.insert(stick_log, string.format('move %.1f,%.1f', x, y)) end)
				js:BindMoveEndEvent(function() table.insert(stick_log, 'moveend') end)
				js:BindMoveTouchUp(function() table.insert(stick_log, 'up') end)");
			Input.SetMousePosition(new Vector3(135, 135, 0));
			Input.SetMouseButton(0, true);
			B.Frames(1);
			Input.SetMousePosition(new Vector3(135 + 30, 135 + 40, 0));
			B.Frames(1);
			Input.SetMouseButton(0, false);
			B.Frames(1);
			Assert.Equal("start,move 0.6,0.8,moveend,up", Str("table.concat(stick_log, ',')"));
		}
		finally
		{
			Input.SetMouseButton(0, false);
			cam.position = camPos;
			cam.rotation = camRot;
			foreach (GameObject go in new[] { ground, main, stick })
				UnityEngine.Object.Destroy(go);
		}
	}

	[Fact]
	public void Rule_BlockedTargetHasNoWay()
	{
		ChangeTo901();
		B.Lua(Jumps.Replace("PATH_LIST", DoorStep));
		B.Lua(@"
			local map = MapInstance.GetInstance()
			blocked = tostring(map:FindWay({x = 1, y = 1}, {x = 3, y = 2}, 0)) .. ' ' .. map:getPathLength()
				.. ' ' .. tostring(map:IsStraightLine({x = 1, y = 2}, {x = 5, y = 2}))
			local stop = map:FindStraightEnd({x = 1, y = 2}, {x = 1, y = 0}, 10)
			blocked = blocked .. ' ' .. stop.x .. ',' .. stop.y");
		Assert.Equal("false 0 false 2.0,2.0", Str("blocked"));
		AskRoute("route", "{x = 1, y = 1}", "{x = 3, y = 2}");
		Assert.Equal("false", Str("route"));
	}

	[Fact]
	public void Rule_PathWorkerKeepsAnsweringAfterABrokenRoute()
	{
		ChangeTo901();
		// A teleport edge without its steps: the search fails, and the worker answers the next one.
		B.Lua(Jumps.Replace("PATH_LIST", "{}"));
		AskRoute("broken", "{x = 1, y = 1}", "{x = 10, y = 6}");
		Assert.Equal("false", Str("broken"));
		AskRoute("after", "{x = 1, y = 1}", "{x = 2, y = 1}");
		Assert.Equal("true 1.0,1.0>2.0,1.0:0", Str("after"));
	}

	[Fact]
	public void Rule_BadMapFileLeavesNoGrid()
	{
		string bundle = System.IO.Path.Combine(Application.streamingAssetsPath, "assetbundle/android/map/data/901Data.unity3d");
		AssetBundle ab = AssetBundle.LoadFromFile(bundle);
		byte[] good = ab.LoadAsset<TextAsset>("901").bytes;
		ab.Unload(true);
		List<string> logs = new List<string>();
		Application.LogCallback onLog = (text, trace, type) => logs.Add(text);
		Application.logMessageReceived += onLog;
		try
		{
			byte[] badFourcc = (byte[])good.Clone();
			badFourcc[0] ^= 0xFF;
			byte[] oldVersion = (byte[])good.Clone();
			oldVersion[4] = 10;
			byte[] badBody = (byte[])good.Clone();
			for (int i = 12; i < badBody.Length; i++)
				badBody[i] = 0xFF;
			foreach (byte[] bad in new[] { badFourcc, oldVersion, badBody, new byte[0] })
			{
				TerrainLoader loader = new TerrainLoader();
				loader.loadMapFile(bad);
				Assert.Null(loader.m_v);
			}
			TerrainLoader ok = new TerrainLoader();
			ok.loadMapFile(good);
			Assert.Equal(12, ok.m_v.Length);
			Assert.Equal(8, ok.mask_height);
			Assert.Equal(2, ok.m_area_no[7][0]);
		}
		finally
		{
			Application.logMessageReceived -= onLog;
		}
		Assert.Contains(logs, l => l.Contains("TerrianFile Format Error!"));
		Assert.Contains(logs, l => l.Contains("TerrianFile Need Update!"));
		Assert.Contains(logs, l => l.Contains("No map file set!"));
	}

	[Fact]
	public void Rule_AoiLeavesOnlyPastTheLeaveRadiusAndNotOnDelete()
	{
		B.Lua(@"
			aoi_log = {}
			local aoi = Aoi.GetInstance()
			aoi:SetEnable(true)
			aoi:SetRadis(3, 10, 20)
			aoi:RegisterEnterCallBack(3, function(t, id) table.insert(aoi_log, 'enter ' .. id) end)
			aoi:RegisterLeaveCallBack(3, function(t, id) table.insert(aoi_log, 'leave ' .. id) end)
			aoi_w = aoi:AddEntity(true, 1, 2, {x = 0, y = 0})
			aoi_m = aoi:AddEntity(false, 3, 8, {x = 5, y = 0})
			aoi:AddEntity(false, 3, 9, {x = 100, y = 0})");
		B.Frames(2);
		// Between the enter (10) and leave (20) radii the door stays; past 20 it leaves.
		B.Lua("Aoi.GetInstance():EntityUpdate(aoi_w, {x = -12, y = 0})");
		B.Frames(2);
		Assert.Equal("enter 8", Str("table.concat(aoi_log, ',')"));
		B.Lua("Aoi.GetInstance():EntityUpdate(aoi_w, {x = -20, y = 0})");
		B.Frames(2);
		Assert.Equal("enter 8,leave 8", Str("table.concat(aoi_log, ',')"));
		// Back near it, it enters again; the marker moving away from a still watcher leaves too.
		B.Lua("Aoi.GetInstance():EntityUpdate(aoi_w, {x = 0, y = 0})");
		B.Frames(2);
		B.Lua("Aoi.GetInstance():EntityUpdate(aoi_m, {x = 50, y = 0})");
		B.Frames(2);
		Assert.Equal("enter 8,leave 8,enter 8,leave 8", Str("table.concat(aoi_log, ',')"));
		// A deleted marker goes without a leave.
		B.Lua("Aoi.GetInstance():EntityUpdate(aoi_m, {x = 5, y = 0})");
		B.Frames(2);
		B.Lua("Aoi.GetInstance():DelEntity(3, 8)");
		B.Frames(2);
		Assert.Equal("enter 8,leave 8,enter 8,leave 8,enter 8", Str("table.concat(aoi_log, ',')"));
		B.Lua("Aoi.GetInstance():ClearAll()");
	}

	[Fact]
	public void Rule_SceneWithoutDataNeverReportsSuccess()
	{
		B.Lua(@"
			missing_stages = {}
			TerrainHelper.GetInstance():SetIs2DMap(false)
			TerrainHelper.GetInstance():ChangeScene('999', '999', {x = 0, y = 0, z = 0}, function() end,
				function() table.insert(missing_stages, 'config') end,
				function(stage) table.insert(missing_stages, stage) end, function() end)");
		B.Frames(30);
		Assert.DoesNotContain("TerrainLoadSuccess", Str("table.concat(missing_stages, ',')"));
		Assert.DoesNotContain("config", Str("table.concat(missing_stages, ',')"));
		Assert.True((bool)B.Lua("return TerrainHelper.GetInstance():IsLoadingScene()")[0]);
		B.Lua("TerrainHelper.GetInstance():loadingEnd()");
	}
}
