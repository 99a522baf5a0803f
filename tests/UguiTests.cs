// UGUI root, views, listeners, rich text, virtual list, helpers and loading panel, through
// the registered wraps, on the UGUI root and loading panel start A's xClientProxy made, plus the
// rules they rest on (cache and unload after release, a view closed while loading, long press and
// double click, the list's move flag, bad layers).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[Collection("Engine")]
public class UguiTests
{
	readonly Starts m_B;

	public UguiTests(Starts b)
	{
		m_B = b;
	}

	object L(string chunk)
	{
		object[] r = m_B.Lua(chunk);
		return r != null && r.Length > 0 ? r[0] : null;
	}

	// Opens a view from Lua as the global table `name` and puts it on the normal layer in _OnLoadedUI.
	void Open(string name, string assetPath)
	{
		m_B.Lua(name + " = { isRootUI = true, isStaticUI = false, isNeedCache = false, assetPath = '" + assetPath + @"' }
local v = " + name + @"
function v._OnLoadedUI()
	v.gameObject.transform:SetParent(UI.UIManager.Instance:GetUILayerParentNode(2).transform, false)
	UI.UIManager.Instance:InitRootUI(v.uiView, 2)
	v.gameObject:SetActive(true)
	v.loaded = true
end
UI.UIManager.Instance:OpenUI(v)");
	}

	bool Loaded(string name) { return L("return " + name + ".loaded == true") is true; }

	GameObject OpenTestView()
	{
		Open("tv", "uitest/uitest_view");
		for (int i = 0; i < 30 && !Loaded("tv"); i++) m_B.Frames(1);
		Assert.True(Loaded("tv"));
		m_B.Frames(1);
		return (GameObject)L("return tv.gameObject");
	}

	void Close(string name)
	{
		m_B.Lua("UI.UIManager.Instance:CloseUI(" + name + ".uiView)");
		m_B.Frames(1);
	}

	string Events() { return (string)L("return table.concat(ev, ',')"); }

	T Find<T>(GameObject view, string path) where T : Component
	{
		return view.transform.Find(path).GetComponent<T>();
	}

	[Fact]
	public void Job12_InitBuildsRootCamerasCanvasEventSystemAndTenLayers()
	{
		string layers = (string)L(@"local m, s = UI.UIManager.Instance, {}
for i = 0, 9 do s[#s + 1] = m:GetUILayerParentNode(i).name .. ':' .. m:GetUILayerParentNodeCanvas(i).sortingOrder end
return table.concat(s, ',')");
		Assert.Equal("0_UILowest:0,1_UIBottom:100,2_UINormal:200,3_UITop:300,4_UIFullScreen:400,5_UIHighest:500,"
			+ "6_UIPopup:600,7_UILoading:700,8_UITips:800,9_UISystem:900", layers);
		GameObject layer0 = UI.UIManager.Instance.GetUILayerParentNode(0);
		Assert.Equal("UICanvas", layer0.transform.parent.name);
		Assert.Equal(new Vector2(720, 1440), layer0.transform.parent.GetComponent<UnityEngine.UI.CanvasScaler>().referenceResolution);
		Assert.Equal(100f, UI.UIManager.Instance.GetUICameraRoot().GetComponent<Camera>().depth);
		Assert.Equal(90f, GameObject.Find("UI3DCamera").GetComponent<Camera>().depth);
		Assert.Equal(5, EventSystem.current.pixelDragThreshold);
		Assert.NotNull(UI.UIManager.Instance.GetUI3DRoot());
	}

	// The demo script (examples/ugui.lua): OpenUI, _OnLoadedUI, layer, click, rich text, list, jump, CloseUI.
	[Fact]
	public void Job13_DemoOpensViewOnLayerClicksFillsAndCloses()
	{
		m_B.Lua(File.ReadAllText(Path.Combine(StandInServer.Root, "examples", "ugui.lua")));
		for (int i = 0; i < 60 && L("return ugui_demo.closed") == null; i++) m_B.Frames(1);
		Assert.Equal("uitest_view(Clone)", L("return ugui_demo.loaded"));
		Assert.Equal(2.0, L("return ugui_demo.layer"));
		Assert.Equal(1.0, L("return ugui_demo.clicks"));
		Assert.Equal("star", L("return ugui_demo.sprite"));
		Assert.Equal(8.0, L("return ugui_demo.texture"));
		Assert.Equal("uitestfont", L("return ugui_demo.font"));
		Assert.Equal(3.0, L("return #ugui_demo.richRows"));
		Assert.Equal("item 0,item 1,item 2,item 3,item 4,item 5,item 6", L("return table.concat(ugui_demo.items, ',')"));
		Assert.Equal(50.0, L("return ugui_demo.jumpLine"));
		Assert.Equal("item 50,item 51,item 52,item 53,item 54,item 55,item 56", L("return table.concat(ugui_demo.itemsAfterJump, ',')"));
		Assert.Equal(7.0, L("return ugui_demo.objects"));
		Assert.Equal(true, L("return ugui_demo.closed"));
		// Sorting order follows the view's place among the layer's children: 200 + 2 * sibling index.
		double order = (double)L("return ugui_demo.sortingOrder");
		Assert.True(order >= 200 && order < 300 && order % 2 == 0);
		m_B.Frames(1);
		Assert.Null(GameObject.Find("uitest_view(Clone)"));
		Assert.Empty(UI.UIManager.Instance.GetLayerRootUIs(2).FindAll(v => v.gameObject != null && v.gameObject.name == "uitest_view(Clone)"));
		// The next view on the layer takes the closed one's place and sorting order.
		OpenTestView();
		Assert.Equal(order, L("return tv.uiView.uiCanvas.sortingOrder"));
		Close("tv");
	}

	[Fact]
	public void Job14_ListenersAndPenetrateEventerSendPointerAndValuesToLua()
	{
		GameObject view = OpenTestView();
		m_B.Lua(@"ev = {}
local t = tv.gameObject.transform
local function add(s) ev[#ev + 1] = s end
local click = UI.ClickLuaListener.Get(t:Find('btn').gameObject)
click.onClickDown = function() add('down') end
click.onClickUp = function() add('up') end
click.onClick = function() add('click') end
local drag = UI.DragLuaListener.Get(t:Find('icon').gameObject)
drag.onBeginDrag = function() add('begin') end
drag.onDrag = function() add('drag') end
drag.onEndDrag = function() add('end') end
local e = UI.EventLuaListener.Get(t:Find('pic').gameObject)
e.onClickDown = function() add('edown') end
e.onClick = function() add('eclick') end
local eb = UI.EventLuaListener.Get(t:Find('btn').gameObject)
eb.onScroll = function() add('escroll') end
eb.onDeselect = function() add('edeselect') end
local tog = UI.ToggleLuaListener.Get(t:Find('toggle').gameObject)
tog.onValueChanged = function(on) add('toggle ' .. tostring(on)) end
tog:BindClickEvent(function(on) add('tclick ' .. tostring(on)) end)
UI.InputFieldLuaListener.Get(t:Find('input').gameObject).onValueChanged = function(s) add('input ' .. s) end
UI.DropdownLuaListener.Get(t:Find('dropdown').gameObject).onValueChanged = function(i) add('dropdown ' .. i) end
UI.ToggleLuaListener.Get(t:Find('passToggle').gameObject).onValueChanged = function(on) add('pass ' .. tostring(on)) end
UI.ToggleLuaListener.Get(t:Find('pointerToggle').gameObject).onValueChanged = function(on) add('pointer ' .. tostring(on)) end
-- Asked again (a panel shown again), each listener still sends a change once.
UI.ToggleLuaListener.Get(t:Find('toggle').gameObject)
UI.InputFieldLuaListener.Get(t:Find('input').gameObject)
UI.DropdownLuaListener.Get(t:Find('dropdown').gameObject)");

		m_B.Tap(view.transform.Find("btn").gameObject);
		// A drag of 80 px on the icon: begin once past the 5 px threshold, then drag, then end.
		Camera cam = UI.UIManager.Instance.GetUICameraRoot().GetComponent<Camera>();
		Vector2 p = RectTransformUtility.WorldToScreenPoint(cam, view.transform.Find("icon").position);
		Input.SetMousePosition(p);
		Input.SetMouseButton(0, true);
		m_B.Frames(1);
		Input.SetMousePosition(p + new Vector2(0, 40));
		m_B.Frames(1);
		Input.SetMousePosition(p + new Vector2(0, 80));
		m_B.Frames(1);
		Input.SetMouseButton(0, false);
		m_B.Frames(1);
		GameObject pic = view.transform.Find("pic").gameObject;
		m_B.Tap(pic);
		// A wheel turn over the button.
		Input.SetMousePosition(RectTransformUtility.WorldToScreenPoint(cam, view.transform.Find("btn").position));
		Input.SetMouseScrollDelta(new Vector2(0, 1));
		m_B.Frames(1);
		Input.SetMouseScrollDelta(Vector2.zero);
		// The cover over the toggle passes the click on to the toggle beneath it.
		m_B.Tap(view.transform.Find("cover").gameObject);
		Find<UILib.InputField>(view, "input").text = "abc";
		Find<UILib.Dropdown>(view, "dropdown").value = 2;
		// The penetrating covers pass one tap on as one change of the toggle beneath, not two.
		m_B.Tap(view.transform.Find("passCover").gameObject);
		m_B.Tap(view.transform.Find("pointerCover").gameObject);

		Assert.Equal("down,up,click,edeselect,begin,drag,end,edown,eclick,escroll,toggle true,tclick true,input abc,dropdown 2,"
			+ "pass true,pointer true", Events());
		Close("tv");
	}

	[Fact]
	public void Job15_RichTextWrapsMarkupIntoRowsOfWholeWords()
	{
		GameObject view = OpenTestView();
		const string words = "The quick brown fox jumps over the", tail = "lazy dog";
		string rows = (string)L(@"local rich = tv.gameObject.transform:Find('rich'):GetComponent('UIRichText')
rich.text = '<text txt=""" + words + @"""/><image atlas=""uitest"" sprite=""moon""/><text txt=""" + tail + @"""/><newline/><text txt=""中文在任意字处换行而不等空格"" color=""#00FF00FF""/>'
local rows = {}
for i = 0, rich.transform.childCount - 1 do
	local line = rich.transform:GetChild(i)
	if line.gameObject.activeSelf and line.name == 'Line' then
		local row = ''
		for j = 0, line.childCount - 1 do
			local piece = line:GetChild(j)
			local text = piece:GetComponent('Text')
			row = row .. (text ~= nil and text.text or '[' .. piece:GetComponent('Image').sprite.name .. ']')
		end
		rows[#rows + 1] = row
	end
end
return table.concat(rows, '|')");
		string[] r = rows.Split('|');
		Transform rich = view.transform.Find("rich");
		var widths = new List<float>();
		foreach (Transform line in rich)
			if (line.gameObject.activeSelf && line.name == "Line") widths.Add(((RectTransform)line).sizeDelta.x);
		// No character is lost, English wraps between words, the image is no break point (the word
		// wrapping after it takes the image and the word before along), the newline starts a row, and
		// Chinese wraps anywhere; no row is wider than rectWidth (200).
		Assert.Equal(words + "[moon]" + tail + "中文在任意字处换行而不等空格", string.Concat(r));
		Assert.True(r.Length >= 4);
		foreach (string row in r)
			if (!row.Contains("[moon]") && row[0] < 128) Assert.All(row.Trim().Split(' '), w => Assert.Contains(" " + w + " ", " " + words + " "));
		Assert.StartsWith("the[moon]lazy", Array.Find(r, x => x.Contains("[moon]")));
		Assert.StartsWith("中文", Array.Find(r, x => x.StartsWith("中")));
		Assert.All(widths, w => Assert.InRange(w, 1f, 200f));
		Assert.True(rich.GetComponent<UI.UIRichText>().realRectHeight >= 24 * r.Length);
		// A shadow colour draws a shadow; text set again reuses the pooled objects with its own
		// outline and shadow.
		Func<string, List<UILib.Text>> set = markup =>
		{
			m_B.Lua("tv.gameObject.transform:Find('rich'):GetComponent('UIRichText').text = '" + markup + "'");
			List<UILib.Text> texts = new List<UILib.Text>(rich.GetComponentsInChildren<UILib.Text>()).FindAll(t => t.gameObject.activeInHierarchy);
			Assert.NotEmpty(texts);
			return texts;
		};
		Assert.All(set("<text txt=\"ab\" oColor=\"#FF0000FF\" sColor=\"#0000FFFF\" sX=\"3\" sY=\"-3\"/>"),
			t => Assert.Equal(new Vector2(3, -3), t.GetComponent<UILib.Shadow>().effectDistance));
		Assert.All(set("<text txt=\"ab\" oColor=\"#00FF00FF\" sColor=\"#FF0000FF\" sX=\"2\" sY=\"-2\"/>"), t =>
		{
			Assert.Equal(Color.green, t.GetComponent<UI.TextOutline>().OutlineColor);
			Assert.Equal(Color.red, t.GetComponent<UILib.Shadow>().effectColor);
			Assert.Equal(new Vector2(2, -2), t.GetComponent<UILib.Shadow>().effectDistance);
		});
		Close("tv");
	}

	[Fact]
	public void Job16_VirtualListRecyclesItemObjectsAsItScrollsAndJumps()
	{
		GameObject view = OpenTestView();
		m_B.Lua(@"ev = {}
vl = tv.gameObject.transform:Find('list'):GetComponent('UIVirtualList')
vl.onInitializeItem = function(go, i) go.transform:Find('label'):GetComponent('Text').text = 'item ' .. i end
vl.onDisposeItem = function(go, i) ev[#ev + 1] = i end
vl:Init(100)");
		Transform content = view.transform.Find("list/content");
		Func<string> shown = () =>
		{
			var l = new List<int>();
			foreach (Transform item in content)
				if (item.gameObject.activeSelf) l.Add(int.Parse(item.Find("label").GetComponent<UILib.Text>().text.Substring(5)));
			l.Sort();
			return string.Join(",", l);
		};
		Assert.Equal("0,1,2,3,4,5,6", shown());
		// Scrolled 1000 px (20 rows of 50): the 7 objects are given back (disposed) and reused for 20-26.
		((RectTransform)content).anchoredPosition = new Vector2(0, 1000);
		m_B.Frames(1);
		Assert.Equal("20,21,22,23,24,25,26", shown());
		Assert.Equal("0,1,2,3,4,5,6", (string)L("table.sort(ev) return table.concat(ev, ',')"));
		Assert.Equal(7, content.childCount);
		// A forced jump past the end stops at the last full view (5000 - 300 px): rows 94-99.
		m_B.Lua("vl:TargetJump(99, true)");
		Assert.Equal(4700f, ((RectTransform)content).anchoredPosition.y);
		Assert.Equal("94,95,96,97,98,99", shown());
		Assert.Equal(7, content.childCount);
		// Emptied, the list has no length left to scroll over.
		m_B.Lua("vl:Init(0)");
		Assert.Equal(0f, ((RectTransform)content).sizeDelta.y);
		Close("tv");
	}

	[Fact]
	public void Job17_UiHelpersSetLayersObjectsTransformsComponentsColorsDepthAndMaterials()
	{
		GameObject view = OpenTestView();
		string r = (string)L(@"local go = tv.gameObject
local t = go.transform
UI.UIUtil.SetUILayer(go, 5)
UI.UIObjUtil.SetActive(UI.UIObjUtil.FindObject(go, 'list/itemTpl'), true)
UI.UITfUtil.SetLocalPos(t:Find('btn'), 10, 20)
UI.UIRtfUtil.SetSizeDelta(t:Find('icon'), 33, 44)
UI.UIComUtil.SetText(t:Find('title'):GetComponent('Text'), 'hi')
UI.UIComUtil.SetImageAlpha(t:Find('icon'):GetComponent('Image'), 0.5)
local c = UI.UIColorUtil.GetColor('#FF000080')
t:Find('fx'):GetComponent('UIDepth'):SetDepth(0, 'UITop', 305)
t:Find('gray'):GetComponent('PostUIGrayMaterial'):SetMaterialEnable(false)
return UI.UIColorUtil.GetHtmlString(c)");
		Assert.Equal(5, view.transform.Find("list/content").gameObject.layer);
		Assert.True(view.transform.Find("list/itemTpl").gameObject.activeSelf);
		Assert.Equal(new Vector3(10, 20, 0), view.transform.Find("btn").localPosition);
		Assert.Equal(new Vector2(33, 44), ((RectTransform)view.transform.Find("icon")).sizeDelta);
		Assert.Equal("hi", Find<UILib.Text>(view, "title").text);
		Assert.Equal(0.5f, Find<UILib.Image>(view, "icon").color.a);
		Assert.Equal("FF000080", r);
		Canvas fxCanvas = Find<Canvas>(view, "fx");
		Assert.Equal(305, fxCanvas.sortingOrder);
		Assert.Equal("UITop", fxCanvas.sortingLayerName);
		// UIDepth on effects: the renderers below take the sorting layer and order.
		m_B.Lua("tv.gameObject.transform:Find('fx'):GetComponent('UIDepth'):SetDepth(1, 'UIPopup', 601)");
		Assert.Equal(601, Find<MeshRenderer>(view, "fx/mesh").sortingOrder);
		// The gray post material was put on the image in Awake and taken off by SetMaterialEnable(false).
		UILib.Image gray = Find<UILib.Image>(view, "gray");
		Assert.NotEqual("UI/DefaultGray", gray.material.shader.name);
		m_B.Lua("tv.gameObject.transform:Find('gray'):GetComponent('PostUIGrayMaterial'):SetMaterialEnable(true)");
		Assert.Equal("UI/DefaultGray", gray.material.shader.name);
		Assert.True(gray.material.IsKeywordEnabled("UNITY_UI_GRAYSCALE"));
		Close("tv");
	}

	[Fact]
	public void Job18_LoadingPanelRunsLoadingLuaEasesProgressAndAnswersItsDialog()
	{
		// Start A's loading panel (opened by xClientProxy.Awake, filled in FirstInit) stands at 100% after
		// the update flow; it is set back to 0 as for a retry, then sent to 50%.
		m_B.Lua("local p = UILoadPanel.Instance p:ResetProcessbar() p:SetProcess(0.5)");
		GameObject panel = GameObject.Find("UpdateLoadUI");
		Assert.Equal("2_UINormal", panel.transform.parent.name);
		GameObject ui = panel.transform.GetChild(0).gameObject;
		UILib.Slider bar = Find<UILib.Slider>(ui, "jinduSlid");
		m_B.Frames(2);
		// Eased, not jumped: a step of 0.05 per 0.05 s.
		Assert.InRange(bar.value, 0.01f, 0.2f);
		m_B.Frames(40);
		Assert.Equal(0.5f, bar.value, 3);
		// Tips come from LoadingModule of misc/loading.lua: the update flow's last one is shown.
		Assert.Equal(L("return LoadingModule.enter_game"), Find<UILib.Text>(ui, "tipTxt").text);
		m_B.Lua("answer = nil UILoadPanel.Instance:ShowConfirmUpdateButton(true, 5242880, function(ok) answer = ok end)");
		Assert.True(ui.transform.Find("confirmPanel").gameObject.activeSelf);
		Assert.Contains("5.00", Find<UILib.Text>(ui, "confirmPanel/confirmTxt").text);
		m_B.Tap(ui.transform.Find("confirmPanel/confirmBtn").gameObject);
		Assert.Equal(true, L("return answer"));
		Assert.False(ui.transform.Find("confirmPanel").gameObject.activeSelf);
		// The restart dialog has no cancel button, which would still answer the dialog before.
		m_B.Lua("UILoadPanel.Instance:ShowConfirmRestartButton(true, function(ok) end)");
		Assert.False(ui.transform.Find("confirmPanel/cancelBtn").gameObject.activeSelf);
		m_B.Lua("UILoadPanel.Instance:Destroy()");
		Assert.Null(GameObject.Find("UpdateLoadUI"));
		// Opened again as xClientProxy did, for start A's pause test, which taps it.
		m_B.Lua("UILoadPanel.Instance:OpenView() UILoadPanel.Instance:Init()");
	}

	// ---------------- rules ----------------

	// Released assets stay cached (a reopen is served at once) and are unloaded 10 s after the last
	// release (a reopen loads the bundle again), fonts too.
	[Fact]
	public void Rule_ReleasedViewAssetsStayCachedThenUnloadAfterTenSeconds()
	{
		Open("cv", "uitest/uitest_cached");
		Assert.False(Loaded("cv"));
		for (int i = 0; i < 30 && !Loaded("cv"); i++) m_B.Frames(1);
		Close("cv");
		Open("cv", "uitest/uitest_cached");
		Assert.True(Loaded("cv"));
		// Released with a view holding a static font and a texture: the font's unload does not stop the
		// sweep (no error), and that view loads again afterwards.
		OpenTestView();
		m_B.Lua("UI.UIManager.Instance:CloseUI(cv.uiView) UI.UIManager.Instance:CloseUI(tv.uiView)");
		var errors = new List<string>();
		Application.LogCallback log = (msg, trace, type) => { if (type == LogType.Exception || type == LogType.Error) errors.Add(msg); };
		Application.logMessageReceived += log;
		var clock = System.Diagnostics.Stopwatch.StartNew();
		while (clock.Elapsed.TotalSeconds < 11.5)
		{
			m_B.Frames(1);
			Thread.Sleep(50);
		}
		Application.logMessageReceived -= log;
		Assert.Empty(errors);
		Open("cv", "uitest/uitest_cached");
		Assert.False(Loaded("cv"));
		for (int i = 0; i < 30 && !Loaded("cv"); i++) m_B.Frames(1);
		Assert.True(Loaded("cv"));
		Close("cv");
		OpenTestView();
		Close("tv");
	}

	// A view closed before its prefab arrived (Lua holds the UIView it made): no callback, no
	// instance, no error.
	[Fact]
	public void Rule_ViewClosedWhileLoadingIsDroppedWhenItsPrefabArrives()
	{
		var errors = new List<string>();
		Application.LogCallback log = (msg, trace, type) => { if (type == LogType.Exception || type == LogType.Error) errors.Add(msg); };
		Application.logMessageReceived += log;
		try
		{
			m_B.Lua(@"xv = { isRootUI = true, isStaticUI = false, isNeedCache = false, assetPath = 'uitest/uitest_closed' }
function xv._OnLoadedUI() xv.loaded = true end
local view = UI.UIView.New(xv)
view:LoadUIViewPrefab()
UI.UIManager.Instance:CloseUI(view)");
			m_B.Frames(20);
		}
		finally
		{
			Application.logMessageReceived -= log;
		}
		Assert.False(Loaded("xv"));
		Assert.Null(GameObject.Find("uitest_closed(Clone)"));
		Assert.Empty(errors);
	}

	[Fact]
	public void Rule_LongPressSwallowsItsClickAndAQuickSecondTapIsADoubleClick()
	{
		GameObject view = OpenTestView();
		m_B.Lua(@"ev = {}
local b = UI.ButtonLuaListener.Get(tv.gameObject.transform:Find('btn').gameObject)
b.onClick = function() ev[#ev + 1] = 'click' end
b.onDblClick = function() ev[#ev + 1] = 'double' end
b.onLongPress = function() ev[#ev + 1] = 'long' end
b.onLongPressUp = function() ev[#ev + 1] = 'longup' end");
		GameObject btn = view.transform.Find("btn").gameObject;
		m_B.Tap(btn, 40);
		Assert.Equal("long,longup", Events());
		m_B.Frames(30);
		m_B.Tap(btn);
		m_B.Tap(btn);
		Assert.Equal("long,longup,click,double,click", Events());
		// A long press slid off the button before its release still ends.
		m_B.Frames(30);
		Camera cam = UI.UIManager.Instance.GetUICameraRoot().GetComponent<Camera>();
		Input.SetMousePosition(RectTransformUtility.WorldToScreenPoint(cam, btn.transform.position));
		Input.SetMouseButton(0, true);
		m_B.Frames(40);
		Input.SetMousePosition(new Vector2(-1000, -1000));
		m_B.Frames(1);
		Input.SetMouseButton(0, false);
		m_B.Frames(1);
		Assert.Equal("long,longup,click,double,click,long,longup", Events());
		Close("tv");
	}

	// Move (the list's arrow buttons) moves one column (of two items) and frees the list for the next move.
	[Fact]
	public void Rule_VirtualListMovesAgainOnceAMoveHasEnded()
	{
		GameObject view = OpenTestView();
		m_B.Lua(@"vl = tv.gameObject.transform:Find('list'):GetComponent('UIVirtualList')
vl.arrangement = 0
vl.maxPerLine = 2
vl.onMoveToMinPos = function(b) end
vl.onMoveToMaxPos = function(b) end
vl:Init(20)
vl:OnRightClick()");
		RectTransform content = (RectTransform)view.transform.Find("list/content");
		m_B.Frames(15);
		Assert.Equal(-200f, content.anchoredPosition.x);
		m_B.Lua("vl:OnRightClick()");
		m_B.Frames(15);
		Assert.Equal(-400f, content.anchoredPosition.x);
		m_B.Lua("vl:OnLeftClick()");
		m_B.Frames(15);
		Assert.Equal(-200f, content.anchoredPosition.x);
		Close("tv");
	}

	[Fact]
	public void Rule_LayerOutsideZeroToNineHasNoNodeAndInitRootUIFails()
	{
		OpenTestView();
		Assert.Equal(true, L("return UI.UIManager.Instance:GetUILayerParentNode(10) == nil and UI.UIManager.Instance:GetUILayerParentNodeCanvas(-1) == nil"));
		Assert.Equal(false, L("return (pcall(function() UI.UIManager.Instance:InitRootUI(tv.uiView, 10) end))"));
		Assert.Null(UI.UIManager.Instance.GetLayerRootUIs(10));
		Close("tv");
	}
}
