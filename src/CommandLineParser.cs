/*
 * Parses "--name=value" options from a command line into a static, process-wide map that GetValue
 * reads later. ParseCommandLine ignores everything before the first "--", cuts the rest into
 * space-separated tokens, then splits each token at its first "=" and adds the pair to the map.
 * GetValue returns an empty string for names that were never parsed.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 性能统计指令解析器
/// </summary>
class CommandLineParser
{
    static public Dictionary<string, string> m_command_map = new Dictionary<string, string>();
    static public string m_luaScript_path = string.Empty;

	public CommandLineParser()
	{
	}

    ~CommandLineParser()
    {
    }

    static public bool ParseCommandLine(string line_str)
    {
        int start_index = line_str.IndexOf("--");
        if (start_index == -1)
        {
            return false;
        }

        string param_string = line_str.Substring(start_index);
        List<string> listParam = new List<string>();
        while (true)
        {
            // Each pass takes the text from the next "--" up to the following space, or to the end
            // when no space follows, then drops what it consumed. For "app --a=1 --b=x" this
            // yields "--a=1" and "--b=x".
            int temp_index = param_string.IndexOf("--");
            int space_index = param_string.IndexOf(" ", temp_index+1);
            int length = space_index - temp_index;
            if (temp_index == -1)
            {
                break;
            }

            if (space_index == -1)
            {
                length = param_string.Length - temp_index;
            }

            string str_param = param_string.Substring(temp_index , length);
            listParam.Add(str_param);
            
            if (space_index == -1)
            {
                break;
            }
            param_string = param_string.Substring(space_index+1);
        }

        foreach (string param in listParam)
        {
            if (param.StartsWith("--") == false )
            {
                return false;
            }

            string param_string2 = string.Empty;
            param_string2 = param.Substring(2);

            // Only the first "=" splits, so "--k=a=b" stores k -> "a=b". A token without "=" makes
            // the whole parse return false, but tokens before it stay in the map.
            int value_index = param_string2.IndexOf("=");
            if (value_index == -1)
            {
                return false;
            }

            string param_name = param_string2.Substring(0, value_index);
            string param_value = param_string2.Substring(value_index + 1);

            // The map is never cleared, so Dictionary.Add throws when a name repeats, even in a
            // later call.
            m_command_map.Add(param_name, param_value);
        }

        return true;
    }

    static public string GetValue(string key) 
    {
        if (m_command_map.ContainsKey(key) )
        {
            return m_command_map[key];
        }
        return string.Empty;
    }
}
