// Jobs 19-21 (NGUI windows through GameUIManager.ShowWindow, the rich label, the widgets) on the
// fixture's scene, driven from Lua through BaseUIPanel and the registered wraps, plus the rules they rest
// on (windows asked together display together, a window closed while loading, unload after release).
using System;
using System.Threading;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class NguiTests
{
	readonly Starts m_B;
	static int s_Next;

	public NguiTests(Starts b)
	{
		m_B = b;
		// A BaseUIPanel over the layout NguiTestPanel (a TestAtlas frame sprite, a label, a progress
		// bar, a scroll view root and its cell template) that logs its hooks.
		b.Lua(@"
NguiTestView = NguiTestView or BaseClass(BaseUIPanel)
function NguiTestView:__init() self.layout_name = 'NguiTestPanel' self.log = {} end
for _, h in ipairs({'OnShow', 'OnDisplay', 'LateCallback', 'OnNextDisplay', 'OnClose', 'OnRemove'}) do
	NguiTestView[h] = function(self) self.log[#self.log + 1] = h .. '@' .. UnityEngine.Time.frameCount end
end
function NguiTestView:loadLayoutCallback() self.log[#self.log + 1] = 'init' end
function NguiTestView:HookFrame(h) for _, e in ipairs(self.log) do local n, f = e:match('(%a+)@(%d+)') if n == h then return f end end end");
	}

	object L(string chunk)
	{
		object[] r = m_B.Lua(chunk);
		return r != null && r.Length > 0 ? r[0] : null;
	}

	// Opens a NguiTestView as the global `name` and waits for __OnNextDisplay.
	void Open(string name)
	{
		m_B.Lua(name + " = NguiTestView.New() " + name + ".panel_index = " + (1000 + s_Next++) + " " + name + ":OpenView()");
		for (int i = 0; i < 30 && L("return " + name + ".log[#" + name + ".log] or ''").ToString().StartsWith("OnNextDisplay") == false; i++)
			m_B.Frames(1);
	}

	string Hooks(string name)
	{
		return (string)L("local t = {} for _, e in ipairs(" + name + ".log) do t[#t + 1] = e:gsub('@.*', '') end return table.concat(t, ',')");
	}

	static Transform LoadedAtlas()
	{
		return UIResourceManager.instance.transform.Find("TestAtlas");
	}

	[Fact]
	public void Job19_ShowWindowRunsTheHooksInOrderAndUnloadsAfterRelease()
	{
		Open("w1");
		Assert.Equal("init,OnShow,OnDisplay,LateCallback,OnNextDisplay", Hooks("w1"));
		Assert.NotNull(GameObject.Find("NguiTestPanel"));
		Assert.NotNull(LoadedAtlas());

		float rate = UIResourceManager.AtlasRemoveRepeatrate;
		UIResourceManager.AtlasRemoveRepeatrate = 0;
		try
		{
			m_B.Lua("w1:CloseView()");
			Assert.Equal("init,OnShow,OnDisplay,LateCallback,OnNextDisplay,OnClose,OnRemove", Hooks("w1"));
			m_B.Frames(1);
			Assert.Null(GameObject.Find("NguiTestPanel"));
			// The atlas (CacheTime 0.05 s) goes once its last user is gone and its time is up.
			for (int i = 0; i < 20 && LoadedAtlas() != null; i++)
			{
				Thread.Sleep(10);
				m_B.Frames(1);
			}
			Assert.Null(LoadedAtlas());
		}
		finally
		{
			UIResourceManager.AtlasRemoveRepeatrate = rate;
		}
	}

	[Fact]
	public void WindowsAskedTogetherDisplayTogetherAndAWindowClosedWhileLoadingNeverShows()
	{
		m_B.Lua("wa = NguiTestView.New() wa.panel_index = 2001 wb = NguiTestView.New() wb.panel_index = 2002 wa:OpenView() wb:OpenView()");
		m_B.Lua("wc = NguiTestView.New() wc.panel_index = 2003 wc:OpenView() wc:CloseView()");
		m_B.Frames(10);
		Assert.Equal(true, L("return wa:HookFrame('OnDisplay') ~= nil and wa:HookFrame('OnDisplay') == wb:HookFrame('OnDisplay')"));
		Assert.Equal("", Hooks("wc"));
		m_B.Lua("wa:CloseView() wb:CloseView()");
		m_B.Frames(1);
		Assert.Null(GameObject.Find("NguiTestPanel"));
	}

	[Fact]
	public void Job20_RichLabelLaysMarkupIntoLinesAndSendsClicksToLua()
	{
		m_B.Lua(@"
rich = { clicks = {} }
rich.label = UIRichlabel.Create(GameUIManager.instance.uiRoot,
	'<text txt=""Hello "" color=#ff0000/><image atlas=TestAtlas sprite=icon/><newline/>second line <text txt=""[go]"" event=1 param=p1/>', 200, 100)
rich.label:AddCallback(0, function(go, param) rich.clicks[#rich.clicks + 1] = param end)
rich.label.layoutCallback = function(label, w, h, lines)
	rich.lines = lines
	rich.parts = {}
	local t = label.gameObject.transform
	for i = 0, t.childCount - 1 do
		local go = t:GetChild(i).gameObject
		local lb, sp = go:GetComponent('UILabel'), go:GetComponent('UIExFrameASprite')
		rich.parts[#rich.parts + 1] = lb and lb.text or ('sprite:' .. sp.spriteName)
		if lb and lb.text == '[go]' then rich.button = go end
	end
end");
		for (int i = 0; i < 20 && L("return rich.lines") == null; i++)
			m_B.Frames(1);
		Assert.Equal(2L, Convert.ToInt64(L("return rich.lines")));
		Assert.Equal("Hello |sprite:icon|second line |[go]", L("return table.concat(rich.parts, '|')"));
		UICamera.Notify((GameObject)L("return rich.button"), "OnClick", null);
		Assert.Equal("p1", L("return table.concat(rich.clicks, ',')"));
		m_B.Lua("UnityEngine.GameObject.Destroy(rich.label.gameObject)");
	}

	[Fact]
	public void Job21_FrameSpriteScrollListProgressEffectFadeFollowAndEasings()
	{
		Open("w2");
		object[] r = m_B.Lua(@"
local sp = w2.controls['sp_frames']
local frames = {}
return sp.spriteName, sp.AtlasName");
		string first = (string)r[0];
		Assert.Equal("TestAtlas", r[1]);
		m_B.Frames(4);   // 0.1 s per frame at 30 fps
		Assert.NotEqual(first, L("return w2.controls['sp_frames'].spriteName"));
		// Stopped, it keeps its frame until played again.
		string stopped = (string)L("local sp = w2.controls['sp_frames'] sp:Stop() return sp.spriteName");
		m_B.Frames(4);
		Assert.Equal(stopped, L("return w2.controls['sp_frames'].spriteName"));
		m_B.Lua("w2.controls['sp_frames']:Play()");
		m_B.Frames(4);
		Assert.NotEqual(stopped, L("return w2.controls['sp_frames'].spriteName"));
		Assert.Equal("Unlit/Transparent Colored_Gray", L("local sp = w2.controls['sp_frames'] sp.Gray = true return sp.material.shader.name"));

		// Recycling list: 100 rows on a few cells; a jump to row 50 refills cells already made.
		m_B.Lua(@"
rows, cells = {}, {}
sv = UIScrollViewContent.CreateScrollView(w2:getControl('sv_root'), {x = 300, y = 200}, {x = 300, y = 50}, 100, 1,
	w2:getControl('item_tpl'), function(go, index, lb) lb.text = 'row ' .. index rows[#rows + 1] = index cells[go] = true end, 'lb|UILabel', false)
sv:MoveTo(50, false)");
		m_B.Frames(2);
		Assert.Equal(50L, Convert.ToInt64(L("return sv:GetFirstCellIndex()")));
		Assert.Equal(true, L("local n = 0 for _ in pairs(cells) do n = n + 1 end return n < #rows and rows[#rows] >= 50"));

		// Progress bar effect roots follow the bar's state.
		Assert.Equal("true,false|false,true", L(@"
local bar = w2:getControl('bar_hp'):GetComponent('UIProgressBar')
local fx = bar.gameObject:GetComponent('UIProgressBarEffect')
bar.value = 0.5
local a = tostring(fx.normalEffectRoot.activeSelf) .. ',' .. tostring(fx.fullEffectRoot.activeSelf)
bar.value = 1
return a .. '|' .. tostring(fx.normalEffectRoot.activeSelf) .. ',' .. tostring(fx.fullEffectRoot.activeSelf)"));

		// Fade panel calls Lua back after its time; a HUD follows its target (same camera: same place).
		m_B.Lua(@"
faded = false
UIFadeInOutPanel.BeginFade():Init(0.1, {r = 0, g = 0, b = 0, a = 1}, function() faded = true end)
target = UnityEngine.GameObject.Find('UITestMain').transform
target.position = {x = 0.25, y = -0.5, z = 3}
hud = w2:getControl('lb_title')
UIFollowTarget.Create(hud.transform, target, true)
hud:GetComponent('UIFollowTarget'):SetGameCamera(UI.UIManager.Instance:GetUICameraRoot():GetComponent('Camera'))");
		m_B.Frames(6);
		Assert.Equal(true, L("return faded"));
		Vector3 p = ((GameObject)L("return hud")).transform.position;
		Assert.Equal(0.25f, p.x, 3);
		Assert.Equal(-0.5f, p.y, 3);

		// Easings end where they should (backEaseOut, backEaseInOut and bounce were off at t = 1).
		Assert.Equal("1.000 1.000 1.000 1.000 0.250", L(
			"return string.format('%.3f %.3f %.3f %.3f %.3f', Tween.backEaseOut(1), Tween.backEaseInOut(1), Tween.bounceEaseOut(1), Tween.bounceEaseOut(4 / 11), Tween.tweenTo(0.5, 4))"));
		m_B.Lua("w2:CloseView()");
		m_B.Frames(1);
	}
}
