/*
 * Holds one scene's configuration: obstacle data as raw bytes and component placements as a proto
 * list, each stored and read through a paired Add and Get method. It also keeps a last-used
 * timestamp that callers refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;

public class SceneConfigData
{
    private Dictionary<string, byte[]> configDic = new Dictionary<string, byte[]>();

    private List<PrefabTransformInfoProto> componentInfo;
    private byte[] obstacleInfo;

    private static float clearTime = 1200;

    public enum SceneConfigType
    {
        ObstacleConfig,
        ComponentConfig
    }

    public void AddObstacleConfig(byte[] info)
    {
        // Replaces any earlier obstacle data rather than merging with it.
        obstacleInfo = info;
    }

    public void AddComponentConfig(List<PrefabTransformInfoProto> info)
    {
        componentInfo = info;
    }

    public byte[] GetObstacleConfig()
    {
        return obstacleInfo;
    }

    public List<PrefabTransformInfoProto> GetComponentConfig()
    {
        return componentInfo;
    }

    /// <summary>
    /// Set when the instance is constructed, so a new config counts as just used.
    /// </summary>
    private float lastUsedTime = Time.realtimeSinceStartup;
    public void RefreshLastUseTime()
    {
        lastUsedTime = Time.realtimeSinceStartup;
    }

    public float GetLastUseTime()
    {
        return lastUsedTime;
    }
}
