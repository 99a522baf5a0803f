// Jobs 9-11 (Lua runs, the C# API in Lua, delegates and LuaCollector): scripts typed into start B's
// Lua test panel or run on the program's Lua state through the registered wraps,
// plus the error paths they rest on (bad arguments, an uncaught error in the panel, an error inside
// a callback).
using System;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class LuaBridgeTests
{
	readonly Starts m_B;

	public LuaBridgeTests(Starts b)
	{
		m_B = b;
	}

	object L(string chunk)
	{
		object[] r = m_B.Lua(chunk);
		return r != null && r.Length > 0 ? r[0] : null;
	}

	// Types the script into lb_lua and presses DoLuaBtn (as Player does); returns what was logged.
	List<string> RunInPanel(string script)
	{
		List<string> log = new List<string>();
		Application.LogCallback cb = (msg, trace, type) => log.Add(msg);
		Application.logMessageReceived += cb;
		try
		{
			Assert.True(Program.RunScript(script));
			m_B.Frames(2);
		}
		finally
		{
			Application.logMessageReceived -= cb;
		}
		return log;
	}

	class Collected
	{
		public static int destroyed;
		public void Destroy() { destroyed++; }
	}

	[Fact]
	public void Job9_LuaRunsModulesFunctionsAndTicks()
	{
		// The panel's button runs its label's text through LuaHelper.DoLuaString.
		RunInPanel("panel_ran = (panel_ran or 0) + 1");
		Assert.Equal(1L, Convert.ToInt64(L("return panel_ran")));

		// Modules load by name from the Lua path; C# calls a Lua function; the fixed ticks reach Lua
		// (xClientProxy.FixedUpdate -> LuaScriptMgr.FixedUpdate -> Lua's FixedUpdate).
		Assert.Equal("table", L("return type(require('common.uitool.uilabel'))"));
		m_B.Lua("function lb_twice(x) return x * 2 end lb_fixed = {} function FixedUpdate(dt) lb_fixed[#lb_fixed + 1] = dt end");
		LuaFunction f = LuaScriptMgr.Instance.GetLuaFunction("lb_twice");
		Assert.Equal(42.0, f.Invoke<int, double>(21));
		f.Dispose();
		for (int i = 0; i < 60 && L("return lb_fixed[1]") == null; i++)
			m_B.Frames(1);
		m_B.Lua("FixedUpdate = nil");
		Assert.Equal((double)Time.fixedDeltaTime, (double)L("return lb_fixed[1]"), 4);
	}

	[Fact]
	public void Job10_StaticInstancePropertiesCompareAndPrint()
	{
		object[] r = m_B.Lua(@"
local go = UnityEngine.GameObject.Find('lb_lua')
local label = go:GetComponent('UILabel')
local before = label.text
label.text = 'from Lua'
local after = label.text
label.text = before
return after, label.gameObject == go, tostring(go), UIEventListener.Get(go).gameObject == go");
		Assert.Equal("from Lua", r[0]);
		Assert.Equal(true, r[1]);
		Assert.Contains("lb_lua", (string)r[2]);
		Assert.Equal(true, r[3]);
	}

	[Fact]
	public void Job11_LuaFunctionsBecomeDelegatesAndCollectorRunsOnLuaGc()
	{
		// LuaHelper.VoidDelegate and a plain function (DelegateFactory), called back by C#.
		m_B.Lua(@"
calls = {}
local l = UIEventListener.Get(UnityEngine.GameObject.Find('lb_lua'))
l.onClick = LuaHelper.VoidDelegate(function(go) calls[#calls + 1] = 'click ' .. go.name end)
l.onDoubleClick = function(go) calls[#calls + 1] = 'double ' .. go.name end
l.onPress = LuaHelper.BoolDelegate(function(go, down) calls[#calls + 1] = 'press ' .. tostring(down) end)");
		GameObject label = GameObject.Find("lb_lua");
		UICamera.Notify(label, "OnClick", null);
		UICamera.Notify(label, "OnDoubleClick", null);
		UICamera.Notify(label, "OnPress", true);
		Assert.Equal("click lb_lua,double lb_lua,press true", L("return table.concat(calls, ',')"));
		UIEventListener.Get(label).onClick = null;
		UIEventListener.Get(label).onDoubleClick = null;
		UIEventListener.Get(label).onPress = null;

		// An object dropped by Lua is handed to LuaCollector (started by xClientProxy.FirstInit) at Lua GC,
		// which calls its registered method.
		Singleton<LuaCollector>.GetInstance().RegisterCollector(typeof(Collected), "Destroy");
		LuaScriptMgr.Instance.PushGlobalIndexToLua("lb_collected", new Collected());
		m_B.Lua("lb_collected = nil collectgarbage() collectgarbage()");
		Assert.Equal(1, Collected.destroyed);
	}

	[Fact]
	public void Example_LuaBridgeScriptRunsThroughThePanel()
	{
		List<string> log = RunInPanel(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "..", "examples", "lua_bridge.lua")));
		string all = string.Join("\n", log);
		Assert.Contains("static call: GameObject.Find('lb_lua') ->\tlb_lua", all);
		Assert.Contains("property write: label.text =\twritten from Lua", all);
		Assert.Contains("object passed back: listener on\tlb_lua\ttrue", all);
		Assert.Contains("delegate called back: onClick from\tlb_lua", all);
		Assert.Contains("delegate called back: onDoubleClick from\tlb_lua", all);
		Assert.Contains("bad argument caught:\tfalse\tbad argument #1 (UnityEngine.GameObject expected, got string)", all);
		m_B.Lua("local l = UIEventListener.Get(UnityEngine.GameObject.Find('lb_lua')) l.onClick = nil l.onDoubleClick = nil");
	}

	[Fact]
	public void BadArgumentsRaiseLuaErrorsNamingTypeAndPosition()
	{
		object[] r = m_B.Lua(@"
local go = UnityEngine.GameObject.Find('lb_lua')
local _, e1 = pcall(UIEventListener.Get, 42)
local _, e2 = pcall(function() go:SetActive('yes') end)
local _, e3 = pcall(function() return UnityEngine.GameObject.Find('a', 'b') end)
return e1, e2, e3");
		Assert.Contains("bad argument #1 (UnityEngine.GameObject expected, got number)", (string)r[0]);
		Assert.Contains("bad argument #2 (boolean expected, got string)", (string)r[1]);
		Assert.Contains("no overload", (string)r[2]);
	}

	[Fact]
	public void UncaughtErrorInPanelScriptIsLoggedAndTheLoopGoesOn()
	{
		List<string> log = RunInPanel("UIEventListener.Get('x')");
		Assert.Contains(log, m => m.Contains("bad argument #1 (UnityEngine.GameObject expected, got string)"));
		RunInPanel("after_error = true");
		Assert.Equal(true, L("return after_error"));
	}

	[Fact]
	public void LuaErrorInsideACallbackDoesNotBreakTheLoop()
	{
		// A C# component calls Lua back from its Update: the first callback fails, the second still runs.
		m_B.Lua(@"
fade_done = false
UIFadeInOutPanel.BeginFade():Init(0.05, {r = 0, g = 0, b = 0, a = 1}, function() error('callback failed') end)
UIFadeInOutPanel.BeginFade():Init(0.1, {r = 0, g = 0, b = 0, a = 1}, function() fade_done = true end)");
		m_B.Frames(10);
		Assert.Equal(true, L("return fade_done"));
	}
}
