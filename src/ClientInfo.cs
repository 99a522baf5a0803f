/*
 * Holds client-wide settings as static fields and fills them by running Lua config scripts, then
 * reading values back from the Lua tables those scripts create. ReadAllConfig clears PlatformTable
 * and refills it from platform.lua. It then clears ConfigTable, runs the engine config script, and
 * calls ReadDebugConfig, which copies ConfigTable entries into static flags of the logging,
 * resource, UI and stats classes. The ReadConfig helpers turn a dotted key into a ConfigTable
 * subtable plus a field name, and they catch lookup errors, so a failed read keeps the caller's
 * value. The resource version and level properties keep nothing here and forward to the ResService
 * singleton.
 */
using UnityEngine;
using LuaInterface;
using System;
using System.Text;
using Engine.Utility;

public static class ClientInfo
{
    public static string resRoot;
    public static string resRootBak;
    public static int remoteResVersion;
    public static string sdkVersion;
    public static string forceUpdateUrl;
    public static string levelPackUrl;
    public static bool bUpdateZipMode;
    public static string error_url;
    public static bool is_open_testin;
    public static bool bSceneResDownload;
    public static bool bPlayResDownload;
    public static bool bSkipUpdate;
    public static bool bOpenUrlRewrite;
    /// <summary>
    /// LoginMode through LocalSDKVersion, plus StaticUrl and the skip and download flags, are
    /// assigned by ReadPlatformConfig from PlatformTable.common.
    /// </summary>
    public static int LoginMode;
    public static string DitchName;
    public static string ConfigUrl;
    public static string ConfigUrl2;
    public static string StaticUrl;
    public static string LocalSDKVersion;
    /// <summary>
    /// Assigned only when effect_load_mode in ConfigTable is non-zero; otherwise it keeps its
    /// current value, 0 by default.
    /// </summary>
    public static int effectLoadMode;

    public static string upLoad_clientLog_url = string.Empty;

    public static bool upLoad_last_clientLog_flag = true;

    /// <summary>
    /// 线程堆栈空间大小
    /// </summary>
    public static int threadStackSize = 1024 * 8000;

    /// <summary>
    /// ReadDebugConfig overwrites this from EngineModule.open_debug_module; it stays true only if
    /// that read throws or the value is 1.
    /// </summary>
    public static bool open_debug_module = true;

    /// <summary>
    /// Nothing is cached here: both accessors go to ResService each time, so reads see whatever
    /// that service currently holds.
    /// </summary>
    public static int localResVersion
    {
        get
        {
            return Singleton<ResService>.Instance.GetLocalVersion();
        }
        set
        {
            Singleton<ResService>.Instance.SetLocalVersion(value);
        }
    }

    public static int ResLocalLevel
    {
        get
        {
            return Singleton<ResService>.Instance.GetLocalLevel();
        }
        set
        {
            Singleton<ResService>.Instance.SetLocalLevel(value);
        }
    }

    public static int ResRemoteLevel
    {
        get
        {
            return Singleton<ResService>.Instance.GetRemoteLevel();
        }
        set
        {
            Singleton<ResService>.Instance.SetRemoteLevel(value);
        }
    }

    /// <summary>
    /// Writes only the local level through ResService; the remote level is left unchanged.
    /// </summary>
    public static void SetResLevel(int num)
    {
        ResLocalLevel = num;
    }

    /// <summary>
    /// Order matters: ReadDebugConfig reads ConfigTable, which exists only after ReadEngineConfig
    /// has run the script that fills it.
    /// </summary>
    public static void ReadAllConfig()
    {
        LuaScriptMgr.Instance.ClearTable("PlatformTable");
        ReadPlatformConfig();

        LuaScriptMgr.Instance.ClearTable("ConfigTable");
        ReadEngineConfig();
        ReadDebugConfig();

        if (UIResourceManager.readSettingByLua)
        {
        }
    }

    public static void ReadPanelSetting()
    {
        // GetOsType returns the constant "android", so the path is misc/android/panel_setting.lua.
        string luaname = "misc/" + ClientInfo.GetOsType() + "/panel_setting.lua";
        try
        {
            byte[] bytes;
            // First attempt reads the file as text through FileHelperEx and re-encodes it to UTF-8
            // bytes, because DoFile takes a byte array.
            bytes = System.Text.Encoding.UTF8.GetBytes(FileHelperEx.Instance.ReadAllText(luaname));
            LuaScriptMgr.Instance.DoFile(ref bytes, ref luaname);
        }
        catch (Exception e)
        {
            QLog.Log("Load panel_setting error, try to reload engineconfig from asset : {0}", e.Message);
            try
            {
                // Fallback reads the raw bytes from StreamingAssets; if this also fails, the error
                // is only logged and the method returns normally.
                byte[] bytes = FileHelperEx.Instance.ReadAllBytesInStreamingAsset(luaname);
                LuaScriptMgr.Instance.DoFile(ref bytes, ref luaname);
            }
            catch (Exception err)
            {
                QLog.Log("Load panel_setting error, stop the game : {0}", err.Message);
            }
        }
        
    }

    public static void ReadEngineConfig()
    {
        string engineconfig_file = "scriptspak/engineconfig.lua";
        // Debug builds and the editor load the _debug variant of the script instead.
        if (UnityEngine.Debug.isDebugBuild || UnityEngine.Application.isEditor)
        {
            engineconfig_file = "scriptspak/engineconfig_debug.lua";
        }
        QLog.Log("Load Engine Config {0}", engineconfig_file);
        try
        {
            byte[] bytes;
            bytes = System.Text.Encoding.UTF8.GetBytes(FileHelperEx.Instance.ReadAllText(engineconfig_file));
            LuaScriptMgr.Instance.DoFile(ref bytes, ref engineconfig_file);
        }
        catch (Exception e)
        {
            QLog.Log("Load engineconfig error, try to reload engineconfig from asset : {0}", e.Message);
            try
            {
                byte[] bytes = FileHelperEx.Instance.ReadAllBytesInStreamingAsset(engineconfig_file);
                LuaScriptMgr.Instance.DoFile(ref bytes, ref engineconfig_file);
            }
            catch (Exception err)
            {
                QLog.Log("Load engineconfig error, stop the game : {0}", err.Message);
            }
        }
    }

    public static void ReadPlatformConfig()
    {
        try
        {
            string luaname = "platform/platform.lua";
            byte[] bytes;
            // The source depends on BResReadOutSide, which ReadDebugConfig sets later; that is why
            // ReadDebugConfig runs this method again when the flag turns on.
            if (ResService.Instance.BResReadOutSide == true)
            {
                bytes = FileHelperEx.Instance.ReadAllBytes(luaname);
            }
            else
            {
                bytes = FileHelperEx.Instance.ReadAllBytesInStreamingAsset(luaname);
            }
           
            LuaScriptMgr.Instance.DoFile(ref bytes, ref luaname);
            LuaTable table = LuaScriptMgr.Instance.GetLuaTable("PlatformTable.common");
            // Fields are assigned in sequence, so if a conversion or string cast throws, the catch
            // logs it and every field after that point keeps its previous value.
            LoginMode = Convert.ToInt32(table["login_mode"]);
            DitchName = (string)table["ditch_name"];
            ConfigUrl = (string)table["config_url"];
            ConfigUrl2 = (string)table["config_url2"];
            LocalSDKVersion = (string)table["sdk_version"];

            // A flag is true only when the entry converts to exactly 1; any other number gives
            // false.
            bSkipUpdate = 1 == Convert.ToInt32(table["skip_update"]);

            bSceneResDownload = 1 == Convert.ToInt32(table["scene_res_download"]);

            bPlayResDownload = 1 == Convert.ToInt32(table["play_res_download"]);
            // When the local resource level equals 9999, both download flags are forced to false,
            // whatever platform.lua says.
            if (9999 == ResLocalLevel)
            {
                bSceneResDownload = false;
                bPlayResDownload = false;
            }

            StaticUrl = (string)table["plat_url_device_static"];         
            QLog.Log("ReadPlatformConfig bSkipUpdate:{0} bSceneResDownload:{1} bPlayResDownload:{2}", bSkipUpdate, bSceneResDownload, bPlayResDownload);

        }
        catch (Exception e)
        {
            QLog.Log("Load platform error, stop the game : {0}", e.Message);
        }
    }


    public static bool IsOpenDllUpdate = false;

    /// <summary>
    /// Each flag is reset to its default just before it is read, so a reload where the read throws
    /// returns the flag to that default rather than keeping an older value.
    /// </summary>
    public static void ReadDebugConfig()
    {
        QLog.Log("ClientInfo Reload Debug Config");

        ClientInfo.ReadConfigBool("PrintModule.error_printer", ref StatHelper.mErrorPrint);

        QLog.m_out_to_console = false;
        ClientInfo.ReadConfigBool("PrintModule.out_to_console", ref QLog.m_out_to_console);

        StatHelper.m_upload_lua_error = false;
        ClientInfo.ReadConfigBool("upload_lua_error", ref StatHelper.m_upload_lua_error);

        xClientProxy.m_upload_csharp_error = false;
        ClientInfo.ReadConfigBool("upload_csharp_error", ref xClientProxy.m_upload_csharp_error);

        QLog.m_out_to_log_server = false;
        ClientInfo.ReadConfigBool("out_log_to_server", ref QLog.m_out_to_log_server);

        PlatformMsgHandler.is_open_buggly = false;
        ClientInfo.ReadConfigBool("open_buggly", ref PlatformMsgHandler.is_open_buggly);

        PlatformMsgHandler.is_open_TestinCrash = false;
        ClientInfo.ReadConfigBool("open_testin", ref PlatformMsgHandler.is_open_TestinCrash);

        PlatformMsgHandler.is_open_qdcrash = false;
        ClientInfo.ReadConfigBool("open_qdcrash", ref PlatformMsgHandler.is_open_qdcrash);

        PlatformMsgHandler.is_pop_window = true;
        ClientInfo.ReadConfigBool("pop_window", ref PlatformMsgHandler.is_pop_window);

        QLog.m_log_by_stream_write = false;
        ClientInfo.ReadConfigBool("log_by_stream_write", ref QLog.m_log_by_stream_write);

        QLog.m_log_by_agent = false;
        ClientInfo.ReadConfigBool("log_by_agent_write", ref QLog.m_log_by_agent);

        // platform.lua was first read before this flag was known; if the flag turns on,
        // PlatformTable is cleared and read again from the outside files.
        ResService.Instance.BResReadOutSide = false;
        ClientInfo.ReadConfigBool("read_out_res_first", ref ResService.Instance.BResReadOutSide);
        QLog.Log("ResService BResReadOutSide: {0}", ResService.Instance.BResReadOutSide);

        if (ResService.Instance.BResReadOutSide == true)
        {
            LuaScriptMgr.Instance.ClearTable("PlatformTable");
            ReadPlatformConfig();
        }

        ResService.Instance.BCheckMd5 = true;
        ClientInfo.ReadConfigBool("check_md5", ref ResService.Instance.BCheckMd5);

        // ReadConfigNumber ignores 0, so a configured timeout of 0 leaves the default of 120 in
        // place.
        ResService.Instance.ResDownloadTimeoutSecond = 120;
        ClientInfo.ReadConfigNumber("res_download_timeout_second", ref ResService.Instance.ResDownloadTimeoutSecond);

        Protocal.m_is_check_protocol_align = false;
        ClientInfo.ReadConfigBool("is_check_protocol_align", ref Protocal.m_is_check_protocol_align);

        UIHelper.openInterceptChar = false;
        ClientInfo.ReadConfigBool("open_intercept_char", ref UIHelper.openInterceptChar);

        UIHelper.openUIProfiler = false;
        ClientInfo.ReadConfigBool("open_ui_profiler", ref UIHelper.openUIProfiler);

        QLog.Log("m_upload_csharp_error = {0}, m_upload_lua_error = {1}", xClientProxy.m_upload_csharp_error, StatHelper.m_upload_lua_error);

        // The log server host and port are read only when server logging is on; if they are not
        // configured, Start receives an empty host and port 0.
        if (QLog.m_out_to_log_server == true)
        {
            string host_name = string.Empty;
            ClientInfo.ReadConfigString("log_server_host_name", ref host_name);
            int host_port = 0;
            ClientInfo.ReadConfigNumber("log_server_port", ref host_port);
            RemoteLog.Instance.Start(host_name, host_port);
        }

        
        {
            // Stats GUI switches are on only when the configured number is exactly 1.
            int displayStats = 0;
            ClientInfo.ReadConfigNumber("DisplayModule.display_stats", ref displayStats);
            StatHelper.CreateInstance().SetEnableGUI(displayStats == 1);
        }

        {
            int displayStatsDetail = 0;
            ClientInfo.ReadConfigNumber("DisplayModule.display_stats_detail", ref displayStatsDetail);
            StatHelper.CreateInstance().SetEnableGUIDetail(displayStatsDetail == 1);
        }

        // Unlike the flags above, these UIResourceManager fields get no reset first, so each keeps
        // its current value whenever its read throws.
        ClientInfo.ReadConfigDouble("EngineModule.atlas_cache", ref UIResourceManager.ResCacheTime);
        ClientInfo.ReadConfigDouble("EngineModule.icon_cache", ref UIResourceManager.IconCacheTime);
        ClientInfo.ReadConfigNumber("EngineModule.uiresource_force_unload_cnt", ref UIResourceManager.ForceUnloadCnt);
        ClientInfo.ReadConfigNumber("EngineModule.atlas_preload_cache_time", ref UIResourceManager.PreloadCachTime);
        ClientInfo.ReadConfigBool("EngineModule.panel_setting_read_type", ref UIResourceManager.readSettingByLua);

        {
            int debugUICamera = 0;
            ClientInfo.ReadConfigNumber("EngineModule.debug_ui_camera", ref debugUICamera);
            Util.SetUICameraDebug(debugUICamera == 1);
        }

        //按垃圾阈值清理的最短间隔时间
        double gc_time = 0;
        ClientInfo.ReadConfigDouble("EngineModule.gc_time", ref gc_time); //单位秒
        if (gc_time > xClientProxy.mGCDelayTime)
        {
            xClientProxy.mGCDelayTime = gc_time;
        }

        // With the default ")_-", standardChar becomes ')' and standardString becomes ")_-"; a
        // configured string replaces both the same way.
        string standardChar = ")_-";
        ClientInfo.ReadConfigString("EngineModule.label_standard_char", ref standardChar);
        NGUIText.standardChar = standardChar[0];
        NGUIText.standardString = standardChar;

        {
            int displayStatsDetail = 0;
            ClientInfo.ReadConfigNumber("DisplayModule.display_stats_detail", ref displayStatsDetail);

            int displayPerformance = 0;
            int displayFpsOnly = 0;
            int displayMemOnly = 0;

            ClientInfo.ReadConfigNumber("DisplayModule.display_stats_performance", ref displayPerformance);
            StatHelper.CreateInstance().SetEnableDisplayPerformance(displayPerformance == 1);

            ClientInfo.ReadConfigNumber("DisplayModule.display_stats_fps_only", ref displayFpsOnly);
            StatHelper.CreateInstance().SetEnableDisplayFpsOnly(displayFpsOnly == 1);

            ClientInfo.ReadConfigNumber("DisplayModule.display_stats_mem_only", ref displayMemOnly);
            StatHelper.CreateInstance().SetEnableDisplayMemOnly(displayMemOnly == 1);

            int tmp_switch = 0;
            ClientInfo.ReadConfigNumber("PerformancePrintModule.print_stats_spf", ref tmp_switch);
            StatHelper.CreateInstance().SetEnablePrintStatSpf(tmp_switch == 1);

            // These PerformanceModule fields are also not reset first and keep their current
            // values whenever their reads throw.
            ClientInfo.ReadConfigBool("PerformancePrintModule.print_performance_log", ref StatManager.PerformanceModule.print_performance_log);

            ClientInfo.ReadConfigBool("PerformancePrintModule.print_fps_static", ref StatManager.PerformanceModule.fame_static_flag);
            ClientInfo.ReadConfigBool("PerformancePrintModule.print_mem_static", ref StatManager.PerformanceModule.mem_static_flag);
            ClientInfo.ReadConfigNumber("PerformancePrintModule.time_interval_print", ref StatManager.PerformanceModule.time_interval);
        }

        QLog.m_out_to_file = false;
        ClientInfo.ReadConfigBool("PrintModule.out_to_file", ref QLog.m_out_to_file);
        QLog.Log("QLog.m_out_to_file {0}", QLog.m_out_to_file);

        // 1024 * 8000 gives a default of 8,192,000; only a non-zero configured value replaces it.
        ClientInfo.ReadConfigNumber("thread_stack_size", ref threadStackSize);

        ClientInfo.ReadConfigNumber("effect_load_mode", ref effectLoadMode);

        int luaObjectStatistic = 0;
        ClientInfo.ReadConfigNumber("StatisticModule.lua_object_statistic", ref luaObjectStatistic);
        // Statistics are switched on only when the value is 1; nothing here switches them off
        // again on a later reload.
        if (luaObjectStatistic == 1)
        {
            LuaInterface.ObjectTranslator.OpenLuaObjectStatistic();
        }

        ClientInfo.ReadConfigBool("EngineModule.open_debug_module", ref open_debug_module);

        // Set after all the config reads and not taken from any key, so a reload always puts it
        // back to 0.2.
        Time.fixedDeltaTime = 0.2f;

        ClientInfo.ReadConfigBool("EngineModule.db_synchronous_off", ref ResService.Instance.BOpenDatabaseWithSyncOff);

    }

    /// <summary>
    /// Splits at the last dot: "EngineModule.gc_time" gives table "ConfigTable.EngineModule" and
    /// rewrites key to "gc_time"; "a.b.c" gives "ConfigTable.a.b" and key "c"; a key without a dot
    /// keeps its text and uses "ConfigTable".
    /// </summary>
    static string GetTableName(ref string key)
    {
        string tableName = "ConfigTable";
        if (key.Contains("."))
        {
            //parse category name
            int lastPos = key.LastIndexOf(".");
            tableName += "." + key.Substring(0, lastPos);
            key = key.Substring(lastPos + 1);
        }
        return tableName;
    }

    /// <summary>
    /// Sets value to true only for the number 1 and to false for any other number; if the lookup or
    /// conversion throws, the error is logged and value is left unchanged.
    /// </summary>
    public static void ReadConfigBool(string key, ref bool value)
    {
        try
        {
            string tableName = GetTableName(ref key);
            int tmp = Convert.ToInt32(LuaScriptMgr.Instance.GetLuaTable(tableName)[key]);
            if (1 == tmp)
            {
                value = true;
            }
            else
            {
                value = false;
            }
        }
        catch (Exception mEx)
        {
            QLog.Log("Read Config Error {0}", mEx);
        }
    }

    /// <summary>
    /// Assigns whatever converts to double; if the lookup or conversion throws, the error is logged
    /// and num keeps its previous value.
    /// </summary>
    public static void ReadConfigDouble(string key, ref double num)
    {
        try
        {
            string tableName = GetTableName(ref key);
            num = Convert.ToDouble(LuaScriptMgr.Instance.GetLuaTable(tableName)[key]);
        }
        catch (Exception mEx)
        {
            QLog.Log("Read Config Error {0}", mEx);
        }
    }

    /// <summary>
    /// A converted 0 is treated as not set and leaves num unchanged, so defaults survive and a
    /// config can never set an integer to 0; errors are logged as warnings.
    /// </summary>
    public static void ReadConfigNumber(string key, ref int num)
    {
        try
        {
            string tableName = GetTableName(ref key);
            int n = Convert.ToInt32(LuaScriptMgr.Instance.GetLuaTable(tableName)[key]);
            if (n != 0)
            {
                num = n;
            }
        }
        catch (Exception mEx)
        {
            QLog.LogWarning("Read Config Error {0}", mEx);
        }
    }

    /// <summary>
    /// Uses ToString on the entry, so a numeric entry is returned as text; if the lookup throws,
    /// str keeps its previous value.
    /// </summary>
    public static void ReadConfigString(string key, ref string str)
    {
        try
        {
            string tableName = GetTableName(ref key);
            str = LuaScriptMgr.Instance.GetLuaTable(tableName)[key].ToString();
        }
        catch (Exception mEx)
        {
            QLog.Log("Read Config Error {0}", mEx);
        }
    }

    /// <summary>
    /// Delegates to UILoadPanel; nothing in this class stores the result.
    /// </summary>
    public static void ReadLoadingModuleString(string key, ref string str)
    {
        UILoadPanel.Instance.ReadLoadingModuleString(key, ref str);
    }

    /// <summary>
    /// Returns a constant, so every OS-specific path built from it uses "android".
    /// </summary>
    public static string GetOsType()
    {
        return "android";
    }
}
