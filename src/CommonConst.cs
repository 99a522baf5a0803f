/*  存放公用的一些常驻变量常量 */

using LuaInterface;
using System.Text;
using UnityEngine;

/// <summary>
/// Holds process-wide settings as static fields. The layer fields call LayerMask.NameToLayer once,
/// when the type is first initialized, and get -1 for any layer name not defined in the project;
/// this is why HardWareQuality.SetCameraQuality checks each layer for &gt;= 0 before indexing. No
/// field is readonly, but derived fields keep the value computed at initialization. StringBuffer is
/// a shared scratch buffer: AssetBundleConfig.EncryptFunc and HardWareQuality.GetDeviceHareWareInfo
/// both reset its Length to 0 and overwrite it, so a caller must copy its string out before
/// anything else uses the buffer.
/// </summary>
public class CommonConst
{
    //相机相关深度定义，_DEFAULT 表示场景默认，_DYNAMIC 表示根据玩家质量设置调整
    [DoNotToLua]
    public static int MainCameraDepth = 0;
    //当前未使用，阴影渲染初步调试，相机需要独立深度才能正常使用，平面阴影不采用独立相机实现避免，可以能是后续影响调试
    [DoNotToLua]
    public static int PlaneShadowCameraDepth = MainCameraDepth + 1;


    //相机图层裁剪，物理相关
    public static int DefaultLayer = LayerMask.NameToLayer("Default");

    // UI图层
    /** UILayer */
    public static int UILowestLayer = LayerMask.NameToLayer("UILowest");
    /** UILayer */
    public static int UIBottomLayer = LayerMask.NameToLayer("UIBottom");
    /** UILayer */
    public static int UINormalLayer = LayerMask.NameToLayer("UI");
    /** UILayer */
    public static int UITopLayer = LayerMask.NameToLayer("UITop");
    /** UILayer */
    public static int UIFullScreenLayer = LayerMask.NameToLayer("UIFullScreen");
    /** UILayer */
    public static int UIHighestLayer = LayerMask.NameToLayer("UIHighest");
    /** UILayer */
    public static int UIPopupLayer = LayerMask.NameToLayer("UIPopup");
    /** UILayer */
    public static int UILoadingLayer = LayerMask.NameToLayer("UILoading");
    /** UILayer */
    public static int UITipsLayer = LayerMask.NameToLayer("UITips");

    /** 地形图层 */
    public static int TerrainLayer = LayerMask.NameToLayer("Terrain");
    /** 玩家图层 */
    public static int UserLayer = LayerMask.NameToLayer("User");
    /** 玩家图层 */
    public static int PlayerLayer = LayerMask.NameToLayer("Player");
    /** 怪物图层 */
    public static int MonsterLayer = LayerMask.NameToLayer("Monster");
    /** NPC图层 */
    public static int NpcLayer = LayerMask.NameToLayer("NPC");
    /** 道具图层 */
    public static int ItemLayer = LayerMask.NameToLayer("ItemObject");
    /** 换装的部位（比如宠物的头、衣服、翅膀等等） ***/
    public static int AvatarLayer = LayerMask.NameToLayer("Avatar");
    /** 特效场景层 */
    public static int EffectLayer = LayerMask.NameToLayer("Effect");
    /** 特效附加物层 */
    public static int AttachEffectLayer = LayerMask.NameToLayer("AttachEffect");
    /** 气泡特效场景层 */
    public static int SceneEffectLayer = LayerMask.NameToLayer("SceneEffect");
    /** 空气墙层 */
    public static int AirWallLayer = LayerMask.NameToLayer("AirWall");
    /** 角色名称层*/
    public static int UI3DLayer = LayerMask.NameToLayer("UI_3D");
    /** 平面阴影层 */
    public static int ShadowOnlyLayer = LayerMask.NameToLayer("Shadow_Only");
    //加水面图层
    public static int WaterLayer = LayerMask.NameToLayer("Water");

    //战斗中显示被遮挡特效的层  t1新增
    public static int FightingHideEffectLayer = LayerMask.NameToLayer("FightingHideEffect");

    //资源相关缓存时间
    /// <summary>
    /// 模版怪物资源缓存时间
    /// </summary>
    public static float TemplateFactoryCacheTime = 60f;
    //切换场景时候对缓存时间的影响
    public static float FactorySubTimeAfterChangeScene = 10f;
    public static float ModelResSubTimeAfterChangeScene = 5f;
    /// <summary>
    /// 模型资源实例化后缓存时间
    /// </summary>
    public static float ModelResCacheTime = 60f;
    /// <summary>
    /// 进出场景玩家和宠物缓存时间ex
    /// </summary>
    public static float MainRoleResExtraCacheTime = 120f;
    public static float PlayerResExtraCacheTime = 90f;
    public static float PetResExtraCacheTime = 40f;
    //坐骑资源和翅膀、灵羽爬实例化资源缓存时间
    public static float MountResExtraCacheTime = 60f;
    public static float WingResExtraCacheTime = 60f;
    public static int TemplateFactoryWarningCount = 3;
    /// <summary>
    /// 后处理资源被遮罩缓存时间
    /// </summary>
    public static float SceneTileResCacheTime = 30.0f;
    /// <summary>
    /// 后处理资源遮罩处理间隔
    /// </summary>
    public static float SceneTileResCheckTime = 5.0f;
    /// <summary>
    /// 缓存界面的3d贴图时长
    /// </summary>
    public static float UI3DResCacheTime = 900;

    public static int SceneTileResMaxCacheCnt = 50;
    public static int SceneTileResMinCacheCnt = 25;
    public static int SceneConfigMinCachecCnt = 8;
    /// <summary>
    /// Evaluates to 1200, and SceneConfigCheckTime below evaluates to 600, so the check interval is
    /// half the cache time.
    /// </summary>
    public static float SceneConfigCacheTime = 20 * 60;
    public static float SceneConfigCheckTime = 10 * 60;
    public static int MaxGameObjectReleaseOneFrame = 4; //每帧释放数量
    /// <summary>
    /// stringbuilder
    /// </summary>
    public static StringBuilder StringBuffer = new StringBuilder(400);
    /// <summary>
    /// 日志 
    /// </summary>
    public static StringBuilder LogStringBuffer = new StringBuilder(400);
    /// <summary>
    /// Loader sb
    /// </summary>
    public static StringBuilder TmpDownloadStringBuffer = new StringBuilder(400);
    //层次化项目事先规定的高度层级配置
    /// <summary>
    /// 开始高度
    /// </summary>
    public static int StartHeight = -200;
    /// <summary>
    /// Each height below is deltaHeight above the previous one, starting from StartHeight: -180 and
    /// -160 for the backgrounds, -140 WaterShowHeight, -120 TerrainHeight, -100 WaterHeight, -80
    /// ShadowHeight, then -60 and -40 for the two terrain effect heights.
    /// </summary>
    public static int deltaHeight = 20;
    /// <summary>
    /// Static initializers run in textual order, so each field must stay below the fields it reads.
    /// Moved above StartHeight or deltaHeight, it would read their default 0 and shift the whole
    /// chain. Changing deltaHeight at runtime does not recompute these values.
    /// </summary>
    public static int BackGroundHeight_1 = StartHeight + deltaHeight;
    public static int BackGroundHeight_2 = BackGroundHeight_1 + deltaHeight;
    public static int WaterShowHeight = BackGroundHeight_2 + deltaHeight;
    public static int TerrainHeight = WaterShowHeight + deltaHeight;
    public static int WaterHeight = TerrainHeight + deltaHeight;
    public static int ShadowHeight = WaterHeight + deltaHeight;
    public static int TerrainEffectHeight_1 = ShadowHeight + deltaHeight;
    public static int TerrainEffectHeight_2 = TerrainEffectHeight_1 + deltaHeight;


    //UI
    /// <summary>
    /// 每帧异步加载资源的回调次数，ex
    /// </summary>
    public static int BatchCallBackCntEachFrame = 1;
    /// <summary>
    /// 最大并发www加载资源数量，ex
    /// </summary>
    public static int MaxConcurrentWWWCnt = 3;
    /// <summary>
    /// 资源加载方式设置，务必设置false,使用unity api接口加载资源,使用接口在新工程里面是LoadFromFile，因为streamingassets下面放资源导致www方式压缩bundle解压会比较慢
    /// </summary>
    public static bool UseWWWLoadAssetBundle = false;
    /// <summary>
    /// AB自动清理内存时间.单位:毫秒
    /// </summary>
    public static int AutoHandleUnLoadUnusedAssetTime = 3 * 1000; // 3s
    /// <summary>
    /// 特效贴图共享
    /// </summary>
    [DoNotToLua]
    public static bool ForceEffectTextureShare = true;
    /// <summary>
    /// texture 主线程解压缩阈值,512*512 图片dxt格式时候设置这个值
    /// </summary>
    public static int TextureDecodeInThreadSizeThreshold = 129; // 使用阈值.
    /// <summary>
    /// 2d场景背景图片采用webp格式，3D场景美术制作贴图用不了webp格式所以仅对2d场景生效，主界面采用webp格式，仅在main场景下面生效
    /// 注意这个计算机制，当初决定全局设置是因为场景资源webp格式打包现在暂时需要反过来，重新梳理这个计算机制
    /// </summary>
    public static bool Scene2dUseWebp = true;

    /// <summary>
    /// 特效采用webp格式，效果明显
    /// </summary>
    public static bool EffectUseWebp = true;
    /// <summary>
    /// UI采用webp格式，区分是配置但被美术套用的情况，UI控制受到图集影响，并且格式区分是否为透明图片
    /// </summary>
    public static bool UIUseWebp = true;
    /// <summary>
    /// 模型采用webp格式
    /// </summary>
    public static bool ModelUseWebp = true;
    /// <summary>
    /// 总开关也是默认开关，场该项目感觉十二（普通版今夕一下）
    /// 开启debugger info的显示，使用Gui.Label显示玩家等信息，实机上面美术需要查看信息，该开关置为true，开发人员并不需要显示该信息，每次修改设置为false未免太痛苦
    /// </summary>
    public static bool EnableStatDebugInfo = false;
    /// <summary>
    /// 显示fps面板
    /// </summary>
    public static bool OpenFPSPanel = false;

    //模块相关设置
    /// <summary>
    /// model的预设挂点，必须同时(包括顺序)添加到美术制作bundle的prefab上(在3ds max max2staticmesh转换工具里面设置)，这个设定是因为游戏中模型除了名字蒙皮上还有骨骼，配置文件上如果全部都配置代码逻辑太麻烦
    /// 当时采用一个手段通过在3dmax里面导出模型附带这些挂点衣服,美术不熟悉unity默认代码逻辑采用手动添加挂点但会存在和bundle挂点相同问题
    /// anyway，都可以解决问题，但运行起来gameobject图就会有区别
    /// </summary>
    public static string[] ModelBindBone = new string[] { "Bip_Spine1", "Bip_L_Hand", "Bip_R_Hand", "wing", "pf" };
    public static int BackGDownloadCntPerF = 10;

    public static bool Use2DHeadLight = true;

    /// <summary>
    /// 为了发现mesh替换过程中修改了原始朝向，主要应用于美术制作模型时候没有锁定朝向导致模型模型出现动画各种奇怪的位置的情况
    /// 角色--停，移动，攻击，坐骑，翅膀，宠物等
    /// </summary>
    public static bool CheckAvatarLeak = true;

    /// <summary>
    /// 使用Animator 动画异步加载方式
    /// </summary>
    public static bool OpenAsyncLoadAnimation = true;
}
