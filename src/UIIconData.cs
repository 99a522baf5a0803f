/*
 * Keyed store of icon resource entries; GetData returns null for a null, empty or unknown name.
 */
using System.Collections.Generic;

public class UIIconData
{
    public Dictionary<string, UIResourceData> mIconDatas = new Dictionary<string, UIResourceData>();

    public void Clear()
    {
        mIconDatas.Clear();
    }

    public bool Contains(string name)
    {
        return mIconDatas.ContainsKey(name);
    }

    public UIResourceData GetData(string name)
    {
        // Checked first because a Dictionary lookup throws on a null key.
        if (string.IsNullOrEmpty(name))
            return null;

        if (mIconDatas.ContainsKey(name))
        {
            return mIconDatas[name];
        }

        return null;
    }
}
