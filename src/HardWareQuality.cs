/*
 * Tracks a device quality tier and applies its settings to Unity. Init caches SystemInfo and CPU
 * values into static fields, which PrintDeviceInfo and GetDeviceHareWareInfo report.
 * SetPlayerQualityLevel clamps the tier, then applies Unity's quality level, the camera cull
 * distances, the GC threshold and the pixel light count. One QualityInfo object per tier holds the
 * numbers, and GetQualityInfo picks one by the current player level for the per-tier getters. The
 * first quality level is stored separately and drives no setting here.
 */
using LitJson;
using System;
using UnityEngine;

public class HardWareQuality
{
    /// <summary>
    /// The numeric values 0, 1 and 2 matter, because the setters cast clamped ints to this type and
    /// SetQualitySetting passes it back as Unity's quality index.
    /// </summary>
    public enum QualityLevelType
    {
        Low,
        Medium,
        High = 2
    }

    /// <summary>
    /// Per-tier tuning record. The three static instances start with identical defaults, so the
    /// tiers differ only once callers replace or edit them.
    /// </summary>
    public class QualityInfo
    {
        //camera layer far clip
        public float mCameraClipFar = 120.0f;
        /// <summary>
        /// SetCameraQuality writes these fields into the main camera's per-layer cull distances.
        /// Terrain, monster and NPC use their own field, the Effect layer takes
        /// mStaticEffectLayerCullDistance, and the ItemObject layer takes mObjectLayerClipDistance.
        /// </summary>
        public float mTerrainLayerCullDistance = 45.0f;
        public float mObjectLayerClipDistance = 35.0f;
        public float mMonsterLayerCullDistance = 35.0f;
        public float mNPCLayerCullDistance = 35.0f;
        public float mStaticEffectLayerCullDistance = 30.0f;

        //fx & effect
        public int mTargetFrameRate = 30;   //设置默认平台帧率
        public short mParticleBalanceCount = 60;
        public float mFxUpdateFrequency = 30.0f;
        public float mFxTemplateLiveTime = 60.0f;
        public float mUpdateFrequency = 20.0f;
        public float mWornTime = 180.0f;
        public Vector2 mSceneEffectAoiRadis = new Vector2(70, 80.0f);
        public int mSceneEffectCount = 20;
        //玩家相关
        public int mPlayerCount = 20;
        public int mPlayerWingCount = 20;


        public float mMemoryVailRatio = 0.2f;
        public float mMemoryBaselineRatio = -1f;
        /// <summary>
        /// GC的阈值，单位 KB。 到达阈值GC开始运作。比如400代表 400*1024 400KB的时候开始GC判断
        /// </summary>
        public int mGCWeightThreshold = 400;


    }

    //max : 2  
    static private QualityLevelType mPlayerQualityLevel = QualityLevelType.Low;
    /// <summary>
    /// Clamped to 0..2 like the player level, but read only through GetFirstQualityLevel, so
    /// changing it touches neither Unity nor the camera settings.
    /// </summary>
    static private QualityLevelType mFirstQualityLevel = QualityLevelType.Low;
    /// <summary>
    /// GetQualityInfo returns these references directly, so editing a returned object changes that
    /// tier's stored settings.
    /// </summary>
    static public QualityInfo mHighQuality = new QualityInfo();
    static public QualityInfo mMediumQuality = new QualityInfo();
    static public QualityInfo mLowQuality = new QualityInfo();

    // hardware relate propertys //
    static public string deviceModel = string.Empty;
    /// <summary>
    /// The hardware fields hold these initial values until Init runs, so a report made earlier
    /// shows them instead of device data.
    /// </summary>
    static public string processorType = string.Empty;
    static public int processorCount = 0;
    static public int cpuCores = 0;
    static public double processorFreq = 0;
    static public int systemMemorySize = 0;
    static public string graphicsDeviceVersion = string.Empty;
    static public string graphicsDeviceName = string.Empty;
    static public int graphicsMemorySize = 0;
    static public int graphicsPixelFillrate = 0;
    static public bool supportImageEffects = true;
    static public bool supportRenderTexture = true;
    /// <summary>
    /// Stored as the int from SystemInfo.supportsStencil. SupportStencilBuffer treats any value
    /// above 0 as supported.
    /// </summary>
    static public int supportStencilBuffer = 1;


    //cpu quality and memory quality
    private static QualityLevelType mCpuQuality = QualityLevelType.Low;
    private static QualityLevelType mMemoryQuality = QualityLevelType.Low;

    private HardWareQuality() { }
    /// <summary>
    /// 初始化hardware quality的相关属性，时间耗时基本上 0.2 ms，时间短可以调用
    /// </summary>
    public static void Init()
    {
        processorType = SystemInfo.processorType;
        deviceModel = deviceModel = SystemInfo.deviceModel;
        processorCount = SystemInfo.processorCount;
        cpuCores = Unity3DHelper.getNumberOfCPUCores();
        // Divides kHz by 1024 to get the MHz figure the logs print; for example, 2,048,000 kHz
        // gives 2000.
        processorFreq = Unity3DHelper.getCPUMaxFreqKHz() / 1024f;

        graphicsDeviceName = SystemInfo.graphicsDeviceName;
        graphicsDeviceVersion = SystemInfo.graphicsDeviceVersion;
        systemMemorySize = SystemInfo.systemMemorySize;
        graphicsMemorySize = SystemInfo.graphicsMemorySize;
        supportImageEffects = SystemInfo.supportsImageEffects;    //是否支持图像特效如EdgeDetect EdgeBlur,Insets等
        supportRenderTexture = SystemInfo.supportsRenderTextures; //是否支持渲染到纹理，支持Bloom,Glow,Reflection,MotionBlur,DepthOfField等
        supportStencilBuffer = SystemInfo.supportsStencil;
    }

    public static void PrintDeviceInfo()
    {
        QLog.Log("This Device's cpuName = {0}, devcieModel = {1}", processorType, deviceModel);
        QLog.Log("processorCount = {0}, cpuCores = {1}, processorFreq = {2}(MHz)", processorCount, cpuCores, processorFreq.ToString("f2"));
        QLog.Log("graphicsDeviceName = {0}, graphicsDeviceVersion = {1}, graphicsPixelFillrate = {2}", graphicsDeviceName, graphicsDeviceVersion, graphicsPixelFillrate);
        QLog.Log("systemMemorySize = {0}, graphicsMemorySize = {1}", systemMemorySize, graphicsMemorySize);
        QLog.Log("SupportImmageEffct = {0}, SupportRenderTexture = {1}, SupportStencilBuffer = {2}", supportImageEffects, supportRenderTexture, supportStencilBuffer);

    }

    public static string GetDeviceHareWareInfo()
    {
        // Clears and reuses the shared CommonConst.StringBuffer. The returned string is a separate
        // copy, so later reuse of the buffer does not alter it.
        CommonConst.StringBuffer.Length = 0;
        CommonConst.StringBuffer.AppendFormat("This Device's cpuName = {0}, devcieModel = {1}\n", processorType, deviceModel);
        CommonConst.StringBuffer.AppendFormat("processorCount = {0}, cpuCores = {1}, processorFreq = {2}(MHz)\n", processorCount, cpuCores, processorFreq.ToString("f2"));
        CommonConst.StringBuffer.AppendFormat("graphicsDeviceName = {0}, graphicsDeviceVersion = {1}, graphicsPixelFillrate = {2}\n", graphicsDeviceName, graphicsDeviceVersion, graphicsPixelFillrate);
        CommonConst.StringBuffer.AppendFormat("systemMemorySize = {0}, graphicsMemorySize = {1}", systemMemorySize, graphicsMemorySize);
        return CommonConst.StringBuffer.ToString();
    }
    /// <summary>
    /// 设置quality level 只能是大于等于0小于等于2 
    /// </summary>
    public static void SetFirstQualityLevel(int level)
    {
        // Out-of-range levels are clamped rather than rejected: 5 becomes High (2) and -1 becomes
        // Low (0).
        if (level > 2)
        {
            level = 2;
        }

        if (level < 0)
        {
            level = 0;
        }

        mFirstQualityLevel = (QualityLevelType)level;

        QLog.Log("---------FirstQualityLevel: {0} -level ---------------", mFirstQualityLevel.ToString());
    }
    /// <summary>
    /// 设置玩家的质量等级
    /// </summary>
    /// <param name="level"></param>
    public static void SetPlayerQualityLevel(int level)
    {
        // Order matters. Unity's quality level is set first. Camera and GC values then come from
        // GetQualityInfo for the new level. The pixel light count is forced to 2 last, so it
        // overrides whatever the selected Unity level configured. If any step throws, only its
        // message is logged as a warning and the remaining steps are skipped.
        try
        {
            if (level > 2)
            {
                level = 2;
            }

            if (level < 0)
            {
                level = 0;
            }
            mPlayerQualityLevel = (QualityLevelType)level;

            QLog.Log("---------PlayerQualityLevel: {0} -level ---------------", mPlayerQualityLevel.ToString());
            SetQualitySetting();
            SetCameraQuality();
            SetQualityRelateProperty();
            SetPixelLightCount(2);
        }
        catch (Exception e)
        {
            QLog.LogWarning(e.Message.ToString());
        }
    }

    //设置渲染像素光源的数量
    public static void SetPixelLightCount(int count)
    {
        QualitySettings.pixelLightCount = count;
    }

    //设置unity内置质量差列表
    private static void SetQualitySetting()
    {
        // The enum value doubles as the index into the project's Quality Settings list, so Low,
        // Medium and High use entries 0, 1 and 2.
        QualitySettings.SetQualityLevel((int)mPlayerQualityLevel);
    }

    //设置照相机的相关质量
    //设置照相机裁剪最远距离
    public static void SetCameraQuality()
    {
        // Uses the tier of the current player level. Without an enabled camera tagged MainCamera,
        // nothing is changed.
        QualityInfo qInfo = GetQualityInfo();
        Camera cam = Camera.main;
        if (cam != null)
        {
            //设置主摄像机的远裁剪面
            cam.farClipPlane = qInfo.mCameraClipFar;
            int TerrainLayer = CommonConst.TerrainLayer;
            int OStaticEffectLayer = CommonConst.EffectLayer;
            int MonsterLayer = CommonConst.MonsterLayer;
            int NPCLayer = CommonConst.NpcLayer;
            int ItemLayer = CommonConst.ItemLayer;
            // The getter returns a copy of the array, which is why the array is assigned back
            // below. Layers not set here keep their previous distances, and a distance of 0 means
            // the layer uses the far clip plane.
            float[] layerCullDistances = cam.layerCullDistances;
            // NameToLayer gives -1 for an undefined layer name; this guard skips that layer
            // instead of indexing the array at -1.
            if (TerrainLayer >= 0)
                layerCullDistances[TerrainLayer] = qInfo.mTerrainLayerCullDistance;
            if (OStaticEffectLayer >= 0)
                layerCullDistances[OStaticEffectLayer] = qInfo.mStaticEffectLayerCullDistance;
            if (MonsterLayer >= 0)
                layerCullDistances[MonsterLayer] = qInfo.mMonsterLayerCullDistance;
            if (NPCLayer >= 0)
                layerCullDistances[NPCLayer] = qInfo.mNPCLayerCullDistance;
            if (ItemLayer >= 0)
                layerCullDistances[ItemLayer] = qInfo.mObjectLayerClipDistance;
            cam.layerCullDistances = layerCullDistances;
        }
    }

    private static void SetQualityRelateProperty()
    {
        // Passes the current tier's mGCWeightThreshold, in KB, to xClientProxy.
        xClientProxy.SetGCWeightThreshold(GetGCWeightThreshold());
    }

    //设置质量的配置信息
    public static void SetHighQualityInfo(QualityInfo high)
    {
        // Replaces the whole tier object. If this is the active tier, the new camera and GC values
        // take effect only when SetPlayerQualityLevel or SetCameraQuality runs again.
        mHighQuality = high;
    }

    public static void SetMediumQualityInfo(QualityInfo medium)
    {
        mMediumQuality = medium;
    }

    public static void SetLowQualityInfo(QualityInfo low)
    {
        mLowQuality = low;
    }
    /// <summary>
    /// getQuality相关设置
    /// </summary>
    public static QualityInfo GetQualityInfo()
    {
        // Any other enum value, such as an out-of-range cast, falls back to the low tier.
        if (mPlayerQualityLevel == QualityLevelType.High)
        {
            return mHighQuality;
        }
        else if (mPlayerQualityLevel == QualityLevelType.Medium)
        {
            return mMediumQuality;
        }
        else if (mPlayerQualityLevel == QualityLevelType.Low)
        {
            return mLowQuality;
        }
        return mLowQuality;
    }

    public static QualityLevelType GetPlayerQualityLevel()
    {
        return mPlayerQualityLevel;
    }

    public static QualityLevelType GetFirstQualityLevel()
    {
        return mFirstQualityLevel;
    }

    public static short GetParticleBalanceCount()
    {
        QualityInfo info = GetQualityInfo();
        return info.mParticleBalanceCount;
    }

    //获得目标设备的帧数
    public static int GetTargetFrameRate()
    {
        QualityInfo info = GetQualityInfo();
        return info.mTargetFrameRate;
    }

    public static int GetGCWeightThreshold()
    {
        QualityInfo info = GetQualityInfo();
        return info.mGCWeightThreshold;
    }

    public static int GetParseSceneMatCntPerFrame()
    {
        if (mPlayerQualityLevel == QualityLevelType.High)
        {
            return 2;
        }
        else if (mPlayerQualityLevel == QualityLevelType.Medium)
        {
            return 2;
        }
        return 1;
    }


    public static bool SupportImageEffects()
    {
        // Both flags are required, so a device with image effects but no render textures reports
        // false.
        return supportImageEffects && supportRenderTexture;

    }

    public static bool SupportStencilBuffer()
    {
        return supportStencilBuffer > 0 ? true : false;
    }
}
