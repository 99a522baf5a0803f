// Lua cookies (CookieManager): global Lua tables kept as Lua source under <writable>/cookie/<ext_path>/<name>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Keeps Lua global tables on disk as Lua source: CreateCookie loads a file into a global table and
/// records its name, WriteCookie serializes named globals into one file, and WriteCookieAll
/// rewrites each recorded name.
/// </summary>
public class CookieHandler
{
    private IntPtr m_state;
    /// <summary>
    /// Root cookie directory, filled by Init or on first use by GetCookiePath.
    /// </summary>
    private string m_cookie_path;
    /// <summary>
    /// Set only after the helper functions install without an exception, so a failed install is
    /// retried on the next RunLua.
    /// </summary>
    private bool m_lua_ready;
    // Created cookies: table name -> ext_path it was loaded from.
    private readonly Dictionary<string, string> m_cookies = new Dictionary<string, string>();

    // The serializer runs in Lua: tables (nested, no cycles), strings, numbers and booleans are kept.
    private const string LuaHelpers = @"
local function ser(v, indent, seen)
    local t = type(v)
    if t == 'string' then return string.format('%q', v)
    elseif t == 'number' then
        if math.type(v) == 'integer' then return tostring(v) end
        return string.format('%.17g', v)
    elseif t == 'boolean' then return tostring(v)
    elseif t ~= 'table' or seen[v] then return 'nil' end
    seen[v] = true
    local inner = indent .. '    '
    local parts = {}
    for k, val in pairs(v) do
        local kt = type(k)
        if (kt == 'string' or kt == 'number' or kt == 'boolean') then
            local vt = type(val)
            if vt == 'string' or vt == 'number' or vt == 'boolean' or vt == 'table' then
                parts[#parts + 1] = inner .. '[' .. ser(k, inner, seen) .. '] = ' .. ser(val, inner, seen) .. ','
            end
        end
    end
    seen[v] = nil
    if #parts == 0 then return '{}' end
    table.sort(parts)
    return '{\n' .. table.concat(parts, '\n') .. '\n' .. indent .. '}'
end
function __cookie_write(path, names)
    local out = {}
    for name in string.gmatch(names, '[^,;%s]+') do
        local v = _G
        for part in string.gmatch(name, '[^%.]+') do
            if type(v) == 'table' then v = v[part] else v = nil end
        end
        if v ~= nil then out[#out + 1] = name .. ' = ' .. ser(v, '', {}) end
    end
    local f = io.open(path, 'wb')
    if not f then return false end
    f:write(table.concat(out, '\n'), '\n')
    f:close()
    return true
end
function __cookie_load(name, path)
    local f = io.open(path, 'rb')
    if f then
        local src = f:read('a')
        f:close()
        local chunk = load(src, '=' .. name, 't', _G)
        if chunk then pcall(chunk) end
    end
    if type(_G[name]) ~= 'table' then _G[name] = {} end
end
";

    public void Init(IntPtr L)
    {
        m_state = L;
        m_cookie_path = Util.GetWritablePath("cookie");
    }

    public string GetCookiePath()
    {
        // Resolves the root lazily when Init has not run, so FilePath works either way.
        if (m_cookie_path == null)
            m_cookie_path = Util.GetWritablePath("cookie");
        return m_cookie_path;
    }

    private string FilePath(string fileName, string extPath)
    {
        string dir = GetCookiePath();
        // Example: root "w/cookie/" with extPath "/p1/" gives "w/cookie/p1", and the returned path
        // is "w/cookie/p1/" plus fileName.
        if (!string.IsNullOrEmpty(extPath))
            dir = dir.TrimEnd('/') + "/" + extPath.Trim('/');
        // Creates every missing directory level and leaves an existing one untouched, so the later
        // Lua io.open finds its folder.
        Directory.CreateDirectory(dir);
        return dir.TrimEnd('/') + "/" + fileName;
    }

    /// <summary>
    /// Builds a double-quoted Lua string literal: backslash and double quote get a leading
    /// backslash, while newline and carriage return turn into the \n and \r escapes.
    /// </summary>
    private static string LuaQuote(string s)
    {
        StringBuilder sb = new StringBuilder(s.Length + 2);
        sb.Append('"');
        foreach (char c in s)
        {
            if (c == '\\' || c == '"') sb.Append('\\');
            if (c == '\n') { sb.Append("\\n"); continue; }
            if (c == '\r') { sb.Append("\\r"); continue; }
            sb.Append(c);
        }
        sb.Append('"');
        return sb.ToString();
    }

    /// <summary>
    /// Runs the helper definitions once, then the given code; any exception is logged as a warning
    /// and reported as false.
    /// </summary>
    private bool RunLua(string code)
    {
        try
        {
            if (!m_lua_ready)
            {
                LuaScriptMgr.Instance.DoString(LuaHelpers);
                m_lua_ready = true;
            }
            LuaScriptMgr.Instance.DoString(code);
            return true;
        }
        catch (Exception e)
        {
            QLog.LogWarning("CookieHandler: {0}", e.Message);
            return false;
        }
    }

    // Loads <cookie>/<ext_path>/<cookie_name> into the global table cookie_name (empty when new).
    public bool CreateCookie(ref string cookie_name, ref string ext_path)
    {
        if (string.IsNullOrEmpty(cookie_name))
            return false;
        string path = FilePath(cookie_name, ext_path);
        // __cookie_load runs the file as a text chunk with _G as its environment, swallowing
        // errors through pcall, then sets _G[name] to an empty table unless it already holds a
        // table; a missing file still succeeds.
        if (!RunLua("__cookie_load(" + LuaQuote(cookie_name) + ", " + LuaQuote(path) + ")"))
            return false;
        // A null ext_path is recorded as empty; loading the same name again overwrites the
        // recorded path.
        m_cookies[cookie_name] = ext_path ?? string.Empty;
        return true;
    }

    // Writes the global tables named in table_list (comma separated) into one cookie file.
    public void WriteCookie(string file_name, string table_list, string ext_path)
    {
        if (string.IsNullOrEmpty(file_name) || string.IsNullOrEmpty(table_list))
            return;
        // __cookie_write walks each name (split on commas, semicolons or spaces, dots meaning
        // nested fields from _G), skips nil values and replaces the file with "name = value"
        // lines; floats use %.17g, so 0.1 is stored as 0.10000000000000001.
        RunLua("__cookie_write(" + LuaQuote(FilePath(file_name, ext_path)) + ", " + LuaQuote(table_list) + ")");
    }

    // Writes every created cookie back to its file under ext_path.
    public void WriteCookieAll(ref string ext_path)
    {
        // Iterates over a snapshot of the keys; each cookie is written to a file named after its
        // table, under the ext_path argument.
        foreach (string name in new List<string>(m_cookies.Keys))
            WriteCookie(name, name, ext_path);
    }
}
