/*
 * Holds text assets for map configuration, keyed by string name.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 关卡，小怪物，建筑，地图
/// </summary>
public class ConfigData
{
    public Dictionary<string, TextAsset> map_config_dic = new Dictionary<string, TextAsset>();
}
