using System.Collections.Generic;
using ProtoBuf;

// Records of the scene data files. The protobuf-net ones are read from map/data/{s}Data
// ("{s}_info", "{s}_effect_info", "map_info", 2D "component_info"); the others from the
// LitJson text "{s}_prefab_info". Positions, rotations (quaternion) and scales are split into
// components.

/// <summary>One node of a scene's model tree: a mesh model ("Model") or a group ("EmptyGameObject").</summary>
[ProtoContract]
public class SceneModelInfoProto
{
    [ProtoMember(1)] public string name;
    [ProtoMember(2)] public string type;
    [ProtoMember(3)] public string tag;
    [ProtoMember(4)] public string mat;
    [ProtoMember(5)] public string fbxAsset;
    [ProtoMember(6)] public string matAsset;
    [ProtoMember(7)] public float px;
    [ProtoMember(8)] public float py;
    [ProtoMember(9)] public float pz;
    [ProtoMember(10)] public float rx;
    [ProtoMember(11)] public float ry;
    [ProtoMember(12)] public float rz;
    [ProtoMember(13)] public float rw;
    [ProtoMember(14)] public float sx;
    [ProtoMember(15)] public float sy;
    [ProtoMember(16)] public float sz;
    [ProtoMember(17)] public float loffsetx;   // lightmap scale/offset
    [ProtoMember(18)] public float loffsety;
    [ProtoMember(19)] public float loffsetz;
    [ProtoMember(20)] public float loffsetw;
    [ProtoMember(21)] public int lmindex;       // lightmap index
    [ProtoMember(22)] public int layer;
    [ProtoMember(23)] public bool combine;      // static-batch the group
    [ProtoMember(24)] public List<SceneModelInfoProto> sceneModelInfoList;
}

/// <summary>Placement of a named prefab (scene effect or 2D component); hashkey is its AOI id.</summary>
[ProtoContract]
public class PrefabTransformInfoProto
{
    [ProtoMember(1)] public string name;
    [ProtoMember(2)] public float px;
    [ProtoMember(3)] public float py;
    [ProtoMember(4)] public float pz;
    [ProtoMember(5)] public float rx;
    [ProtoMember(6)] public float ry;
    [ProtoMember(7)] public float rz;
    [ProtoMember(8)] public float rw;
    [ProtoMember(9)] public float sx;
    [ProtoMember(10)] public float sy;
    [ProtoMember(11)] public float sz;
    [ProtoMember(12)] public int hashkey;
}

/// <summary>A scene's component types (bundles components/{type}_mats|_mesh) and its root placement.</summary>
[ProtoContract]
public class SceneModelInfo
{
    [ProtoMember(1)] public List<string> modelDependType = new List<string>();
    [ProtoMember(2)] public float modelPosition_x;
    [ProtoMember(3)] public float modelPosition_y;
    [ProtoMember(4)] public float modelPosition_z;
    [ProtoMember(5)] public float modelRotation_x;
    [ProtoMember(6)] public float modelRotation_y;
    [ProtoMember(7)] public float modelRotation_z;
    [ProtoMember(8)] public float modelRotation_w;
    [ProtoMember(9)] public float modelScale_x;
    [ProtoMember(10)] public float modelScale_y;
    [ProtoMember(11)] public float modelScale_z;
}

/// <summary>A scene prop (prefabType "gear" loads at once) and the gear scripts to attach, by key.</summary>
public class ScenePrefabInfo
{
    public string prefabName;
    public string prefabType;
    public int hashkey;
    public float prefabPosition_x;
    public float prefabPosition_y;
    public float prefabPosition_z;
    public float prefabRotation_x;
    public float prefabRotation_y;
    public float prefabRotation_z;
    public float prefabRotation_w;
    public float prefabScale_x;
    public float prefabScale_y;
    public float prefabScale_z;
    public Dictionary<string, AttachedScriptInfo> attachedScript = new Dictionary<string, AttachedScriptInfo>();
}

/// <summary>A GearParent script to add at a path under the scene root, with its saved properties.</summary>
public class AttachedScriptInfo
{
    public string GameObjectPathName;
    public string scriptName;
    public Dictionary<string, double> floatProp = new Dictionary<string, double>();
    public Dictionary<string, int> intProp = new Dictionary<string, int>();
    public Dictionary<string, bool> boolProp = new Dictionary<string, bool>();
    public Dictionary<string, SimpleVecto3> vector3Prop = new Dictionary<string, SimpleVecto3>();
}

/// <summary>A vector as JSON numbers.</summary>
public class SimpleVecto3
{
    public double x;
    public double y;
    public double z;
}
