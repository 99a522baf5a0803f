-- The game's entry script: xClientProxy.Reload runs it after the update flow, then calls start,
-- OnCreateUiManager, and update every frame; OnNetRecv gets the game server's packets.
print("[main.lua] loaded")

require("utils.utils")

-- Skin quality per model kind (ModelDataManager.ReadModelDataSkinQuality); none set.
SkinQualityConfig = {}

function start()
	print("[main.lua] start")
	game_started = true
end

-- The game socket's events reach OnNetRecv from here: nothing in C# ticks NetManager.
function update(dt)
	NetManager.GetInstance():Update()
end

function OnCreateUiManager()
end

function OnNetRecv(msgType, ...)
	print("[main.lua] OnNetRecv " .. tostring(msgType))
end

function Stop()
end
