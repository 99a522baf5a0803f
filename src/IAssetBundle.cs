using UnityEngine;
using System;
using System.Collections.Generic;

public enum AssetPRI
{
	DownloadPRI_Necessary = 0,
    DownloadPRI_Superlative,
    DownloadPRI_Superlative_Sync,
    DownloadPRI_Layout,
	DownloadPRI_High,
	DownloadPRI_Common,
	DownloadPRI_Low,
	DownloadPRI_VeryLow,
	DownloadPRI_Bottom,
	DownloadPRI_Max,
	DownloadPRI_Invalid = DownloadPRI_Max
}

public enum AssetResult
{
	Result_Succeed = 1,
	Result_Error,
}

public delegate void DownloadAllComplete( DownloadResult isSuccess , string[] file_list = null);
public delegate void DownloadFileCompleteCallback(DownResInfo path);

public enum DownloadResult
{
    UNHANDLE,
    SUCCESS,
    FAILED,
    TIME_OUT,
    MD5_NOT_MATCH,
}

public enum ForceUpdateOption
{
    NO_UPDATE,      // do nothing
    NEED_CONFIRM_UPDATE,    //need confirm
    FORCE_UPDATE,       // force update
}

public enum LocalResourceStatus
{
    READ_STREAMINGASSETS,   // 查到streamingAsset目录下资源
    READ_PERSISTENTDATA,    // 查到可读写目录下的资源
    RESOURCE_NOT_FOUND,     // 本地资源不可用
}

public enum RemoteResourceStatus
{
    RES_NEED_UPDATE,    // 需要更新
    RES_NO_NEED_UPDATE, // 已为最新
    RES_REMOTE_NOT_FOUND,       // 没有找到远程资源
}

public enum LoadingError
{
    // 写文件异常
    LS_FILE_RELEASE_FAILED = 500,

    // 指定的URL下载错误
    LS_FILE_DOWNLOAD_ERROR = 100,

    // 系统无法正确读取文件comnfiglist, configdifflist
    LS_CONFIG_DIFF_FILE_ERROR = 101,

    // 无法正确读取版本程序图标信息
    LS_SDK_ERROR = 102,

    // 系统无法正确读取文件comnfiglist, configdifflist
    LS_CONFIG_FILE_ERROR = 103,

    // 系统读取配置文件参数出错
    LS_CONFIG_PARAMTER_ERROR = 104,

    // 客户端超时
    LS_TIMEOUT = 700,

    // full包校验MD5出错
    LS_MD5_NOT_MATCH = 701,

    // 客户端解压出错
    LS_EXTRACT_ERROR = 900,

    // 平台校验出错
    LS_PLATFORM_ERROR = 600,

    // 客户端SD卡被卸载
    LS_SD_CARD_UNMOUNT = 300,

    // 客户端检出客户端设备没有联网
    LS_NO_INTERNET_ERROR = 301,

    // 客户端检出客户端设备空间不足
    LS_SPACE_NOT_ENOUGH = 302,

    // 用户在弹出下载框点击取消
    LS_USER_CANCEL_UPDATE = 200,

    // 服务器端拒绝更新
    LS_SERVER_IS_UPDATING = 201,
}


public enum FileType
{
    NormalFile,
    ZipFile
}

public enum ResourceType
{
	Type_Atlas = 0,
	Type_Icon = 1,
	Type_Texture = 2,
}
public enum FxWeight
{
    DontDestroyOnLoad = 0,
    DestroyOnLoad = 1,
    UI = 2
}

public enum FxHideStrategy
{
	HideHighLevel = 0,
	HideMiddleLevel = 1,
	NotHide = 2,
	NotPlay = 3
}

public enum AoiType
{
    MainRole = 1,
    NPC,
    Door,
    SceneEffect,
    ScenePrefab,
    JumpPointEffect,
    JiGuanMen,
    UVScrollGrass,
    MarriageDrop,
    MarriageDropZone,
    SceneJiGuanEffect,
    SupermanStatus,
    HugeSceneEffect,
    Reserve1,
    Reserve2,
    Reserve3,
    Reserve4,
    Reserve5,
    Reserve6,
    Reserve7,
    Reserve8,
    Reserve9,

    AoiCount
};

public enum LogSeverity
{
    Log = 0,
    LogDebug = 1,
    LogInfo = 2,
    LogWarning = 3,
    LogAssert = 4,
    LogError = 5,
    LogException = 6,
}

public enum LuaIdeDebugInsTypeEnum
{
	KeyValue,
	List,
    None,           // 如果是 luaide 的话，使用 none 可以不用打印行号等info
}

public enum FWMoveType
{
	MOVE = 0,
	JUMP = 1,
	CONTINUESJUMP = 2,
	SPECIALJUMP = 3,
	DOOR = 4,
	DOOR_SPECIAL = 5,
}



// 动作切换允许状态
public enum EAnimCrossFadeType
{
	Default			= 2,
	True			= 1,
    False			= 0,
}

#if UNUSED_DUPLICATE // XDevice.cs declares the Platform that is used
public enum Platform
{
    WINDOWS         = 0,

    ANDROID         = 3,
    IPHONE          = 4,
    IPAD            = 5,

    UNKNOW          = 6,
}
#endif


public enum EntityType
{
    Invalid = -1,

    MainRole = 0,
    OtherRole,
    NPC,
    Monster,
    AnimItem,
    Item,
	FX,
    Weapon,
    Mount,
    Pet,
    Wing,
    Sprite,
    Soldier,
    Yujian ,
    Unknown
};

public struct PathHashInfo
{
    public uint hash0;
    public uint hash1;
    public uint hash2;
}

public struct RealPathInfo
{
    public string str_path;
    public string file_md5;
    public bool md5_enable;
    public PathHashInfo hash_info;
    public PathHashInfo parent_hash_info;
    public int version;
    public int size;
}

public enum EffectLoadMode
{
    AssetBundle = 0,
    Resources = 1,
}


public interface IObjectPool
{
	bool Initialize(System.Type objType, System.Object[] cArgs, int minNum, int maxNum);
	System.Object RentObject();
	void GiveBackObject(int objHashCode);
	void Dispose();
}

public interface IPooledObjSupporter
{
    void Reset();
}

public struct AirMapBase
{
	public int airmap_height;
	public int airmap_width;
	public string airmap_path;
}

public struct BackGroundBase
{
	public string base_map;
	public int base_cam_x;
	public int base_cam_y;
	public float base_cam_ratio;
	public int base_map_width;
	public int base_map_height;
	public int ori_map_height;
	public int ori_map_width;
}

public struct MiniMapBase
{
	public int minimap_height;
	public int minimap_width;
	public string minimap_path;
}


// Delegates
public delegate void CallBackObjPool();

public enum ResLevelType
{
    RLT_BASE = 0,
	RLT_MINI = 1,

    RLT_PART = 100,
    RLT_PRIOR = 101,

	RLT_FULL_1 = 1000,
	RLT_FULL_2 = 2000,
	RLT_FULL_3 = 9999,
}

public interface ITriangulator
{
    void Fill( out int[] newEdges, out int[] newTriangles, out int[] newTriangleEdges );
}
