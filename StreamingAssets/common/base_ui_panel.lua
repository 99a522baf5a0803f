-- BaseUIPanel: an NGUI window opened through GameUIManager.ShowWindow. The instance table is the
-- one GameUIPanelBase calls its hooks on (without self), so the hooks are closures over self.
require("common.baseclass")

BaseUIPanel = BaseUIPanel or BaseClass()

local panel_count = 0

function BaseUIPanel:__init()
	panel_count = panel_count + 1
	self.layout_name = ""
	self.panel_index = panel_count
	self.panel_time_out = 15
	self.ref_atlas = ""
	self.ref_icon = ""
	self.controls = {}

	-- __InitGameUIPanel(window, name1, component1, type1, name2, ...)
	self.__InitGameUIPanel = function(go, ...)
		self.gameObject = go
		local args = { ... }
		for i = 1, #args, 3 do
			local name = args[i]
			if self.controls[name] == nil then
				self.controls[name] = args[i + 1]
			end
		end
		self:loadLayoutCallback()
	end
	for _, hook in ipairs({ "OnShow", "OnDisplay", "LateCallback", "OnNextDisplay", "OnClose", "OnRemove" }) do
		self["__" .. hook] = function(...)
			local f = self[hook]
			if f then
				f(self, ...)
			end
		end
	end
end

function BaseUIPanel:loadLayoutCallback()
end

function BaseUIPanel:OpenView()
	GameUIManager.instance:ShowWindow(self, true)
end

function BaseUIPanel:CloseView()
	GameUIManager.instance:ShowWindow(self, false)
end

local function find_child(t, name)
	for i = 0, t.childCount - 1 do
		local c = t:GetChild(i)
		if c.name == name then
			return c.gameObject
		end
		local r = find_child(c, name)
		if r then
			return r
		end
	end
end

-- The child GameObject of that name: a control handed over by __InitGameUIPanel, else any child.
function BaseUIPanel:getControl(name)
	local c = self.controls[name]
	if c then
		return c.gameObject
	end
	return self.gameObject and find_child(self.gameObject.transform, name)
end

function BaseUIPanel:bindEvent(go, fn)
	UIEventListener.Get(go).on_click = fn
end

return BaseUIPanel
