-- Calls C# from Lua through the registered wraps (LuaBinder.Bind). Run it in start B:
--   dotnet run --project Player -- UITestMain examples/lua_bridge.lua 10
-- Player types this text into the test panel's label lb_lua and presses DoLuaBtn, whose click
-- handler runs it with LuaHelper.DoLuaString.

-- A static call.
local go = UnityEngine.GameObject.Find("lb_lua")
print("static call: GameObject.Find('lb_lua') ->", go.name)

-- An instance property read and write (a string, then a Vector3, which crosses as {x, y, z}).
local label = go:GetComponent("UILabel")
print("property read: #label.text =", #label.text)
label.text = "written from Lua"
print("property write: label.text =", label.text)
local t = go.transform
t.localPosition = { x = 12, y = 34, z = 0 }
print("property write: localPosition =", t.localPosition.x, t.localPosition.y)

-- An object passed back to C#: the GameObject goes in, its listener comes out.
local listener = UIEventListener.Get(go)
print("object passed back: listener on", listener.gameObject.name, listener.gameObject == go)

-- Lua functions handed to C# as delegates (LuaHelper and DelegateFactory), called back by C#.
listener.onClick = LuaHelper.VoidDelegate(function(sender)
	print("delegate called back: onClick from", sender.name)
end)
listener.onDoubleClick = function(sender)
	print("delegate called back: onDoubleClick from", sender.name)
end
UICamera.Notify(go, "OnClick", nil)
UICamera.Notify(go, "OnDoubleClick", nil)

-- A bad argument: the wrap raises a Lua error, caught here.
local ok, err = pcall(UIEventListener.Get, "not a GameObject")
print("bad argument caught:", ok, err)
