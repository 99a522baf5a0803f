// NGUI windows through GameUIManager.ShowWindow, the rich label and the widgets, in start B,
// run by Player as its own process: scripts typed into its Lua test panel drive BaseUIPanel and the
// registered wraps and print what they find. Plus the rules they rest on (windows asked together
// display together, a window closed while loading, unload after release). The HUD that follows a 3D
// target works on start A's cameras.
using System;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class NguiTests
{
	readonly Starts m_A;

	public NguiTests(Starts a)
	{
		m_A = a;
	}

	// A BaseUIPanel over the layout NguiTestPanel (a TestAtlas frame sprite, a label, a progress bar, a
	// scroll view root and its cell template, an effect in a clipped panel) that logs its hooks with
	// their frames; open(index, next) shows one and calls next once it has displayed. after(s, fn):
	// a C# component (UIFadeInOutPanel) calls fn back s seconds of game time later, as start B ticks
	// no Lua of its own.
	public const string Windows = @"
NguiTestView = BaseClass(BaseUIPanel)
function NguiTestView:__init() self.layout_name = 'NguiTestPanel' self.log = {} self.at = {} end
for _, h in ipairs({'OnShow', 'OnDisplay', 'LateCallback', 'OnNextDisplay', 'OnClose', 'OnRemove'}) do
	NguiTestView[h] = function(self)
		self.log[#self.log + 1] = h
		self.at[h] = UnityEngine.Time.frameCount
		if h == 'OnNextDisplay' and self.next then self:next() end
	end
end
function NguiTestView:loadLayoutCallback() self.log[#self.log + 1] = 'init' end
function NguiTestView:Hooks() return table.concat(self.log, ',') end
function open(index, next) local w = NguiTestView.New() w.panel_index = index w.next = next w:OpenView() return w end
function after(seconds, fn) UIFadeInOutPanel.BeginFade():Init(seconds, {r = 0, g = 0, b = 0, a = 0}, fn) end
";

	static string RunWindows(string script, int frames = 60)
	{
		return Starts.RunStartB(Windows + script, frames);
	}

	[Fact]
	public void Job19_ShowWindowRunsTheHooksInOrderAndUnloadsAfterRelease()
	{
		string output = RunWindows(@"
local function atlas() return UIResourceManager.instance.transform:Find('TestAtlas') end
open(101, function(w)
	print('shown: ' .. w:Hooks() .. ' panel ' .. tostring(UnityEngine.GameObject.Find('NguiTestPanel') ~= nil) .. ' atlas ' .. tostring(atlas() ~= nil))
	w:CloseView()
	print('closed: ' .. w:Hooks())
	after(0.1, function()
		-- The atlas (CacheTime 0.05 s) goes once its last user is gone, at the check made each second.
		local t = os.clock() while os.clock() - t < 1.1 do end
		after(0.1, function()
			print('after release: panel ' .. tostring(UnityEngine.GameObject.Find('NguiTestPanel') ~= nil) .. ' atlas ' .. tostring(atlas() ~= nil))
		end)
	end)
end)");
		Assert.Contains("shown: init,OnShow,OnDisplay,LateCallback,OnNextDisplay panel true atlas true", output);
		Assert.Contains("closed: init,OnShow,OnDisplay,LateCallback,OnNextDisplay,OnClose,OnRemove", output);
		Assert.Contains("after release: panel false atlas false", output);
	}

	[Fact]
	public void WindowsAskedTogetherDisplayTogetherAndAWindowClosedWhileLoadingNeverShows()
	{
		string output = RunWindows(@"
wa, wb, wc = open(101), open(102), open(103)
wc:CloseView()
after(0.3, function()
	print('together: ' .. tostring(wa.at.OnDisplay ~= nil and wa.at.OnDisplay == wb.at.OnDisplay) .. ', closed one: [' .. wc:Hooks() .. ']')
end)");
		Assert.Contains("together: true, closed one: []", output);
	}

	[Fact]
	public void Job20_RichLabelLaysMarkupIntoLinesAndSendsClicksToLua()
	{
		string output = Starts.RunStartB(@"
rich = { clicks = {} }
rich.label = UIRichlabel.Create(GameUIManager.instance.uiRoot,
	'<text txt=""Hello "" color=#ff0000/><image atlas=TestAtlas sprite=icon/><newline/>second line <text txt=""[go]"" event=1 param=p1/>', 200, 100)
rich.label:AddCallback(1, function(go, param) print('clicked: ' .. param) end)
rich.label.layoutCallback = function(label, w, h, lines)
	local parts, button = {}, nil
	local t = label.gameObject.transform
	for i = 0, t.childCount - 1 do
		local go = t:GetChild(i).gameObject
		local lb, sp = go:GetComponent('UILabel'), go:GetComponent('UIExFrameASprite')
		parts[#parts + 1] = lb and lb.text or ('sprite:' .. sp.spriteName)
		if lb and lb.text == '[go]' then button = go end
	end
	print('lines: ' .. lines .. ' ' .. table.concat(parts, '|'))
	UICamera.Notify(button, 'OnClick', nil)
end");
		Assert.Contains("lines: 2 Hello |sprite:icon|second line |[go]", output);
		Assert.Contains("clicked: p1", output);
	}

	[Fact]
	public void Job21_FrameSpriteScrollListProgressEffectFadeAndEasings()
	{
		string output = RunWindows(@"
open(101, function(w)
	local sp = w.controls['sp_frames']
	local first = sp.spriteName
	print('atlas: ' .. sp.AtlasName)
	after(0.15, function()
		print('frame moved on: ' .. tostring(sp.spriteName ~= first))   -- 0.1 s per frame
		-- Stopped, it keeps its frame until played again.
		sp:Stop()
		local stopped = sp.spriteName
		after(0.15, function()
			print('stopped kept: ' .. tostring(sp.spriteName == stopped))
			sp:Play()
			after(0.15, function()
				print('played on: ' .. tostring(sp.spriteName ~= stopped))
				sp.Gray = true
				print('gray: ' .. sp.material.shader.name)
			end)
		end)
	end)

	-- Recycling list: 100 rows on a few cells; a jump to row 50 refills cells already made.
	rows, cells = {}, {}
	sv = UIScrollViewContent.CreateScrollView(w:getControl('sv_root'), {x = 300, y = 200}, {x = 300, y = 50}, 100, 1,
		w:getControl('item_tpl'), function(go, index, lb) lb.text = 'row ' .. index rows[#rows + 1] = index cells[go] = true end, 'lb|UILabel', false)
	sv:MoveTo(50, false)
	after(0.05, function()
		local n = 0 for _ in pairs(cells) do n = n + 1 end
		print('list: first ' .. sv:GetFirstCellIndex() .. ', reused ' .. tostring(n < #rows and rows[#rows] >= 50))
		-- Docking, the next step moves on by one row.
		sv.autoDock = true
		sv:MoveTo(49, false)
		after(0.05, function()
			sv:ScrollNext()
			after(0.5, function() print('next: first ' .. sv:GetFirstCellIndex()) end)
		end)
	end)
	print('no parent: ' .. tostring(UIScrollViewContent.CreateScrollView(nil, {x = 300, y = 200}, {x = 300, y = 50}, 1, 1,
		w:getControl('item_tpl'), function() end, 'lb|UILabel', false)))

	-- Progress bar effect roots follow the bar's state.
	local bar = w:getControl('bar_hp'):GetComponent('UIProgressBar')
	local fx = bar.gameObject:GetComponent('UIProgressBarEffect')
	bar.value = 0.5
	local half = tostring(fx.normalEffectRoot.activeSelf) .. ',' .. tostring(fx.fullEffectRoot.activeSelf)
	bar.value = 1
	print('bar effects: ' .. half .. '|' .. tostring(fx.normalEffectRoot.activeSelf) .. ',' .. tostring(fx.fullEffectRoot.activeSelf))

	-- Easings end where they should (backEaseOut, backEaseInOut and bounce were off at t = 1).
	print('easings: ' .. string.format('%.3f %.3f %.3f %.3f %.3f', Tween.backEaseOut(1), Tween.backEaseInOut(1),
		Tween.bounceEaseOut(1), Tween.bounceEaseOut(4 / 11), Tween.tweenTo(0.5, 4)))
end)");
		Assert.Contains("atlas: TestAtlas", output);
		Assert.Contains("frame moved on: true", output);
		Assert.Contains("stopped kept: true", output);
		Assert.Contains("played on: true", output);
		Assert.Contains("gray: Unlit/Transparent Colored_Gray", output);
		Assert.Contains("list: first 50, reused true", output);
		Assert.Contains("next: first 50", output);
		Assert.Contains("no parent: nil", output);
		Assert.Contains("bar effects: true,false|false,true", output);
		Assert.Contains("easings: 1.000 1.000 1.000 1.000 0.250", output);
	}

	[Fact]
	public void Job21_HudFollowsItsTargetOnStartACameras()
	{
		// A HUD follows its target (same camera for both: same place).
		GameObject target = new GameObject("hud_target");
		GameObject hud = new GameObject("hud");
		target.transform.position = new Vector3(0.25f, -0.5f, 3);
		try
		{
			m_A.Lua(@"local hud = UnityEngine.GameObject.Find('hud')
UIFollowTarget.Create(hud.transform, UnityEngine.GameObject.Find('hud_target').transform, true)
hud:GetComponent('UIFollowTarget'):SetGameCamera(UI.UIManager.Instance:GetUICameraRoot():GetComponent('Camera'))");
			m_A.Frames(2);
			Assert.Equal(0.25f, hud.transform.position.x, 3);
			Assert.Equal(-0.5f, hud.transform.position.y, 3);
		}
		finally
		{
			UnityEngine.Object.Destroy(hud);
			UnityEngine.Object.Destroy(target);
		}
	}
}
