-- BaseClass(super): a class table whose New(...) makes an instance and runs the __init chain,
-- base class first.
function BaseClass(super)
	local class_type = { super = super }
	class_type.__index = class_type
	if super then
		setmetatable(class_type, { __index = super })
	end

	local function init(cls, obj, ...)
		if cls.super then
			init(cls.super, obj, ...)
		end
		local f = rawget(cls, "__init")
		if f then
			f(obj, ...)
		end
	end

	function class_type.New(...)
		local obj = setmetatable({ _class_type = class_type }, class_type)
		init(class_type, obj, ...)
		return obj
	end

	return class_type
end

return BaseClass
