-- UGUI demo for start B (jobs 12-16), also run by tests/UguiTests.cs:
--   dotnet run --project Player -- UITestMain examples/ugui.lua 60
-- Opens the view "uitest/uitest_view" with UIManager.OpenUI, puts it on the normal layer in
-- _OnLoadedUI, clicks its button, fills a rich text and a virtual list of 100 items, jumps the
-- list to item 50 (DOTween) and closes the view. Results are printed and kept in ugui_demo.
local mgr = UI.UIManager.Instance
if mgr:GetUILayerParentNode(0) == nil then
	-- Start B: the UI root and the UI shaders, which start A's xClientProxy sets up.
	mgr:Init()
	UI.UIResManager.Instance:PreLoad()
end

ugui_demo = {}
local demo = ugui_demo

-- Labels of the list's item objects in use (the active children of its content), by index.
local function itemsInUse(list)
	local items, content = {}, list.content
	for i = 0, content.childCount - 1 do
		local item = content:GetChild(i)
		if item.gameObject.activeSelf then
			items[#items + 1] = { tonumber(item.name), item:Find("label"):GetComponent("Text").text }
		end
	end
	table.sort(items, function(a, b) return a[1] < b[1] end)
	local labels = {}
	for i, item in ipairs(items) do
		labels[i] = item[2]
	end
	return labels
end

-- Each row of the rich text: the texts of the row's pieces joined, images as [sprite].
local function richRows(rich)
	local rows = {}
	for i = 0, rich.transform.childCount - 1 do
		local line = rich.transform:GetChild(i)
		if line.gameObject.activeSelf and line.name == "Line" then
			local row = ""
			for j = 0, line.childCount - 1 do
				local piece = line:GetChild(j)
				local text = piece:GetComponent("Text")
				if text ~= nil then
					row = row .. text.text
				else
					row = row .. "[" .. piece:GetComponent("Image").sprite.name .. "]"
				end
			end
			rows[#rows + 1] = row
		end
	end
	return rows
end

local view = { isRootUI = true, isStaticUI = false, isNeedCache = false, assetPath = "uitest/uitest_view" }
demo.view = view

function view._OnLoadedUI()
	local go = view.gameObject
	demo.loaded = go.name
	demo.sprite = go.transform:Find("icon"):GetComponent("Image").sprite.name
	demo.texture = go.transform:Find("pic"):GetComponent("RawImage").texture.width

	-- On the normal layer (2), then shown.
	go.transform:SetParent(mgr:GetUILayerParentNode(2).transform, false)
	mgr:InitRootUI(view.uiView, 2)
	go:SetActive(true)
	view.uiView:OnVisible()
	demo.layer = view.uiView.uiLayer
	demo.sortingOrder = view.uiView.uiCanvas.sortingOrder

	-- A click on the button reaches Lua through its listener.
	local btn = go.transform:Find("btn").gameObject
	demo.clicks = 0
	UI.ButtonLuaListener.Get(btn).onClick = function(data)
		demo.clicks = demo.clicks + 1
	end
	UI.UIUtil.ExecuteClickEvent(btn)

	-- Rich text markup into wrapped rows.
	local rich = go.transform:Find("rich"):GetComponent("UIRichText")
	rich.text = '<text txt="Hello rich text world" color="#FF8000FF"/><image atlas="uitest" sprite="star"/>'
		.. '<newline/><text txt="second" size=24 b=true/><text txt=" row"/>'
	demo.richRows = richRows(rich)

	-- A virtual list of 100 items: Lua fills each item object it is given.
	local list = go.transform:Find("list"):GetComponent("UIVirtualList")
	list.onInitializeItem = function(item, index)
		item.transform:Find("label"):GetComponent("Text").text = "item " .. index
	end
	list:Init(100)
	demo.items = itemsInUse(list)

	-- Jump to item 50: the list moves there over 0.35 s (DOTween); once the move has ended and
	-- the list has refreshed its items, they are read back and the view is closed.
	list.onMoveEndCallback = function(line)
		demo.jumpLine = line
	end
	list.onMoveCallback = function(x, y)
		if demo.jumpLine == nil or demo.closed then
			return
		end
		demo.itemsAfterJump = itemsInUse(list)
		demo.objects = list.content.childCount
		-- The last asset of the view is applied just after _OnLoadedUI: read the font here.
		demo.font = go.transform:Find("title"):GetComponent("Text").font.name
		mgr:CloseUI(view.uiView)
		demo.closed = true
		print("[ugui] rows: " .. table.concat(demo.richRows, " | "))
		print("[ugui] after the jump to line " .. demo.jumpLine .. ": " .. table.concat(demo.itemsAfterJump, ", ")
			.. " (" .. demo.objects .. " item objects); closed")
	end
	list:TargetJump(50, false)
	print("[ugui] loaded " .. demo.loaded .. " on layer " .. demo.layer .. ", clicks " .. demo.clicks
		.. ", items " .. table.concat(demo.items, ", "))
end

mgr:OpenUI(view)
