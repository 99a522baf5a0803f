/*
 * Name-keyed store of panel resource entries; GetData returns null when the name is absent.
 */
using System.Collections.Generic;

public class UIPanelData 
{
    public Dictionary<string, UIResourceData> PanelInfos = new Dictionary<string, UIResourceData>();
	public UIResourceData GetData(string name)
    {
        if (PanelInfos.ContainsKey(name))
        {
            return PanelInfos[name];
        }
        return null;
    }
    public void Clear()
    {
        PanelInfos.Clear();
    }
}
