// Lua runs, the C# API in Lua, delegates and LuaCollector: the example script typed into
// start B's Lua test panel (Player as its own process), and scripts on start A's Lua state through
// the registered wraps; plus the error paths they rest on (bad arguments, an uncaught error in a
// script of either start, an error inside a callback).
using System;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class LuaBridgeTests
{
	readonly Starts m_A;

	public LuaBridgeTests(Starts a)
	{
		m_A = a;
	}

	object L(string chunk)
	{
		object[] r = m_A.Lua(chunk);
		return r != null && r.Length > 0 ? r[0] : null;
	}

	[Fact]
	public void Job9_LuaRunsModulesFunctionsAndTicks()
	{
		// Modules load by name from the Lua path; C# calls a Lua function; the fixed ticks reach Lua
		// (xClientProxy.FixedUpdate -> LuaScriptMgr.FixedUpdate -> Lua's FixedUpdate).
		Assert.Equal("table", L("return type(require('common.uitool.uilabel'))"));
		m_A.Lua("function lb_twice(x) return x * 2 end lb_fixed = {} function FixedUpdate(dt) lb_fixed[#lb_fixed + 1] = dt end");
		LuaFunction f = LuaScriptMgr.Instance.GetLuaFunction("lb_twice");
		Assert.Equal(42.0, f.Invoke<int, double>(21));
		f.Dispose();
		for (int i = 0; i < 60 && L("return lb_fixed[1]") == null; i++)
			m_A.Frames(1);
		m_A.Lua("FixedUpdate = nil");
		Assert.Equal((double)Time.fixedDeltaTime, (double)L("return lb_fixed[1]"), 4);
	}

	[Fact]
	public void Job10_StaticInstancePropertiesCompareAndPrint()
	{
		object[] r = m_A.Lua(@"
local go = UnityEngine.GameObject.Find('Main Camera')
local t = go.transform
local before = t.localPosition
t.localPosition = {x = 1, y = 2, z = 3}
local after = t.localPosition
t.localPosition = before
return after.y, t.gameObject == go, tostring(go), go.name");
		Assert.Equal(2.0, Convert.ToDouble(r[0]));
		Assert.Equal(true, r[1]);
		Assert.Contains("Main Camera", (string)r[2]);
		Assert.Equal("Main Camera", r[3]);
	}

	[Fact]
	public void Job11_LuaFunctionsBecomeDelegatesAndCollectorRunsOnLuaGc()
	{
		// LuaHelper.VoidDelegate, LuaHelper.BoolDelegate and a plain function (DelegateFactory), called back by C#.
		m_A.Lua(@"
lb_calls = {}
local l = UIEventListener.Get(UnityEngine.GameObject.Find('Main Camera'))
l.onClick = LuaHelper.VoidDelegate(function(go) lb_calls[#lb_calls + 1] = 'click ' .. go.name end)
l.onDoubleClick = function(go) lb_calls[#lb_calls + 1] = 'double ' .. go.name end
l.onPress = LuaHelper.BoolDelegate(function(go, down) lb_calls[#lb_calls + 1] = 'press ' .. tostring(down) end)");
		GameObject camera = GameObject.Find("Main Camera");
		UICamera.Notify(camera, "OnClick", null);
		UICamera.Notify(camera, "OnDoubleClick", null);
		UICamera.Notify(camera, "OnPress", true);
		Assert.Equal("click Main Camera,double Main Camera,press true", L("return table.concat(lb_calls, ',')"));
		UnityEngine.Object.DestroyImmediate(camera.GetComponent<UIEventListener>());

		// A scene effect dropped by Lua is handed to LuaCollector (started by xClientProxy.FirstInit) at
		// Lua GC, which calls the method registered for SceneFx (Destroy): it calls the effect's
		// destroy callback.
		m_A.Lua(@"lb_collected = false
local sb = SceneFxBuildInfo.New()
sb.fxName = 'fx_test'; sb.spawnPos = {x = 0, y = 0, z = 0}; sb.fxType = 2; sb.forceCreate = true
sb.destroyCallBack = function() lb_collected = true end
lb_fx = CSceneFxManager.GetInstance():CreateSceneFx()
lb_fx:Create(sb)");
		m_A.Frames(2);
		Assert.Equal(false, L("return lb_collected"));
		m_A.Lua("lb_fx = nil collectgarbage() collectgarbage()");
		Assert.Equal(true, L("return lb_collected"));
	}

	// The README's example, typed into start B's panel: a static call, a property read and write, an
	// object passed back, Lua functions called back as delegates, a bad argument's error.
	[Fact]
	public void Example_LuaBridgeScriptRunsThroughThePanel()
	{
		string all = Starts.RunStartB(File.ReadAllText(Path.Combine(StandInServer.Root, "examples", "lua_bridge.lua")), 5);
		Assert.Contains("static call: GameObject.Find('lb_lua') ->\tlb_lua", all);
		Assert.Contains("property write: label.text =\twritten from Lua", all);
		Assert.Contains("object passed back: listener on\tlb_lua\ttrue", all);
		Assert.Contains("delegate called back: onClick from\tlb_lua", all);
		Assert.Contains("delegate called back: onDoubleClick from\tlb_lua", all);
		Assert.Contains("bad argument caught:\tfalse\tbad argument #1 (UnityEngine.GameObject expected, got string)", all);
	}

	[Fact]
	public void BadArgumentsRaiseLuaErrorsNamingTypeAndPosition()
	{
		object[] r = m_A.Lua(@"
local go = UnityEngine.GameObject.Find('Main Camera')
local _, e1 = pcall(UIEventListener.Get, 42)
local _, e2 = pcall(function() go:SetActive('yes') end)
local _, e3 = pcall(function() return UnityEngine.GameObject.Find('a', 'b') end)
return e1, e2, e3");
		Assert.Contains("bad argument #1 (UnityEngine.GameObject expected, got number)", (string)r[0]);
		Assert.Contains("bad argument #2 (boolean expected, got string)", (string)r[1]);
		Assert.Contains("no overload", (string)r[2]);
	}

	[Fact]
	public void UncaughtErrorsInScriptsAndCallbacksAreLoggedAndTheLoopGoesOn()
	{
		const string BadCall = "bad argument #1 (UnityEngine.GameObject expected, got string)";
		// Start B: a C# component calls Lua back from its Update: the first callback fails, the second
		// still runs, after the script itself has failed.
		string b = Starts.RunStartB(@"
UIFadeInOutPanel.BeginFade():Init(0.05, {r = 0, g = 0, b = 0, a = 1}, function() error('callback failed') end)
UIFadeInOutPanel.BeginFade():Init(0.1, {r = 0, g = 0, b = 0, a = 1}, function() print('fade done') end)
UIEventListener.Get('x')", 10);
		Assert.Contains(BadCall, b);
		Assert.Contains("callback failed", b);
		Assert.Contains("fade done", b);

		// Start A: Player runs the script once main.lua has started; the model it asked for is still built.
		string a = StandInServer.RunPlayer("MainStart", m_A.Server.Port, StandInServer.TempDir("error"), 600, @"
local v = VisualPropertyInfo.New()
v.prefabName = 'model/prefab/testbox_prefab.unity3d'
ModelDataManager.GetInstance():CreateModelData(1, 2, function() print('model built') end, v)
UIEventListener.Get('x')");
		Assert.Contains(BadCall, a);
		Assert.Contains("model built", a);
		Assert.DoesNotContain("Unhandled exception", a);
	}
}
