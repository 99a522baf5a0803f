-- utils/utils: the globals that C# calls by name, required by both starts (main.lua, UITestMain).

-- ModelDataManager.CreateModelData keeps the script's stack of each model it makes (CheckAvatarLeak).
function traceback(msg)
	return debug.traceback(msg)
end

-- UIScrollViewContent and UIHelper log the script's stack with it when a view cannot be made.
function loginfo(...)
	print(...)
end

return {}
