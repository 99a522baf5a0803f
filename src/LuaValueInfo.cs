/// <summary>
/// Plain data holders that describe a Lua value and one search match.
/// </summary>
public class LuaValueInfo
{
    public string name;
    public string valueType;
    public string valueStr;
    public bool isValue;
}

public class SearchValueInfo
{
    public object value;
    public string key;
    public LuaValueInfo luaValueInfo;
}
