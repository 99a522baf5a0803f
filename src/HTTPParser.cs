/*
 * Splits raw server response strings into a status part and a payload. One method uses the '&' and
 * '=' separators and reports the parts through a callback; the other two return the text between a
 * start marker and an end marker.
 */
using System;

public class HTTPParser
{
    public delegate void HTTPParserCallback(string state_str, string json_str);  //一个委托   
    public HTTPParser()
    {
    }
    /// <summary>
    /// The text before the first '&amp;' becomes the state, and everything after the first '=' that
    /// follows it becomes the JSON. For "ok&amp;data={...}" the state is "ok" and the JSON is
    /// "{...}". With no '&amp;', the first seven characters are the state and the JSON is empty, so
    /// the response must have at least seven characters.
    /// </summary>
    public static void ParseToJson(string response, HTTPParserCallback callback)
    {
        string json_str = string.Empty;
        int index = response.IndexOf("&");
        string state_str = string.Empty;
        string realmsg = string.Empty;
        if(index != -1)
        {
            state_str = response.Substring(0, index);
            realmsg = response.Substring(index);
        }
        else
        {
            state_str = response.Substring(0, 7);

            callback(state_str, string.Empty);
            return;
        }

        index = realmsg.IndexOf("=");
        json_str = realmsg.Substring(index + 1);
        callback(state_str, json_str);
    }

    public static string ParseVelnoliaLua(string data)
    {
        // Returns the text after the start marker up to the end marker; both markers must be
        // present with the end after the start, or Substring throws.
        int startIndex = data.IndexOf("xzg_lua_start:") + "xzg_lua_start:".Length;
        int endIndex = data.IndexOf("xzg_lua_end");
        return data.Substring(startIndex, endIndex - startIndex);
    }

    public static string ParseVelnoliaJson(string data)
    {
        int startIndex = data.IndexOf("xzg_json_start:") + "xzg_json_start:".Length;
        int endIndex = data.IndexOf("xzg_json_end");
        return data.Substring(startIndex, endIndex - startIndex);
    }
}
