/*
 * Maps asset bundle names through nameMap. EncryptFunc adds a leading slash if there is none,
 * using the shared CommonConst.StringBuffer, then looks the result up and returns either the
 * mapped name or the input unchanged.
 */
using System.Collections.Generic;

//AssetBundle相关配置
public class AssetBundleConfig
{
    public static ulong Offset = 0;
    public static string EncryptKey = string.Empty;
    public static Dictionary<string, string> nameMap = new Dictionary<string, string>();

    public AssetBundleConfig()
    {

    }

    public static void Init()
    {

    }

    public static string EncryptFunc(string srcStr)
    {
        CommonConst.StringBuffer.Length = 0;
        string convertName = string.Empty;
        if (!srcStr.StartsWith("/"))
        {
            CommonConst.StringBuffer.Append("/");
        }
        CommonConst.StringBuffer.Append(srcStr);
        // Example: "ui/main" is looked up as "/ui/main". On a miss the original "ui/main" comes
        // back, without the added slash.
        if (nameMap.TryGetValue(CommonConst.StringBuffer.ToString(), out convertName))
        {
            return convertName;
        }
        return srcStr;
    }

    public static string DecryptFunc(string srcStr)
    {
        return string.Empty;
    }
}
