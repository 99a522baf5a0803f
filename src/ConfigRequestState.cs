/*
 * Fetches the mobile config from a server at startup, retries on timeouts, and then decides
 * whether to finish, force an app update or download resources. OnStateEnter checks the network
 * and storage, resets the download services and sends the first GET. While no valid response has
 * arrived, OnStateUpdate animates dots after the tip text and resends to the second URL every 15
 * seconds. MobileConfigCallBack parses the reply twice: as JSON into a MobileJsonTable, and as Lua
 * into the "MobileTable" Lua table, whose values are copied into ClientInfo. It then hands off to
 * DoUpdateStaff, which goes to GoToDownload either directly or after the ResourceCheck coroutine.
 * _bConfigResponsed is shared by the callback and the update loop: once it is set, timeouts stop
 * and later responses are ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using LitJson;
using StateMachine;
using UnityEngine;

/// <summary>
/// 请求配置文件
/// </summary>
public class ConfigRequestState : StateMachine.GameStatePredependency.IGameStateListner
{

	/// <summary>
	/// 是否已经收到配置请求的回应
	/// </summary>
    private bool _bConfigResponsed = false;
	/// <summary>
	/// 收到配置请求失败回应次数
	/// </summary>
    private int _bConfigResponseFailedTimes = 0;
    /// <summary>
    /// 经过的请求时间
    /// </summary>
    private float _processTime = 0f;
	/// <summary>
	/// 请求总时间
	/// </summary>
    private float _requestTime = 0f;
    /// <summary>
    /// Number of dots appended to the tip text on the next tick; after six dots it wraps, so the
    /// dot counts run 0,1,2,3,4,5,6,1,2 and so on.
    /// </summary>
    private int _pointCount = 0;
    private bool _resendConfig = false;
    private float _resendConfigTime = 0f;
    /// <summary>
    /// Set while the mobile-data confirmation is shown, so the dot animation stops overwriting the
    /// confirmation question.
    /// </summary>
    private bool _isConfirmingUpdate = false;
    /// <summary>
    /// Resends made to ConfigUrl2 after timeouts; when a timeout occurs with three resends already
    /// made, the state fails with a config error.
    /// </summary>
    private int _requestCount = 0;
    /// <summary>
    /// Base tip text for this state; OnStateUpdate appends dots to it.
    /// </summary>
    private string _tipsConfig = string.Empty;

    /// <summary>
    /// Name used in the enter and quit log lines.
    /// </summary>
    public string StateName
    {
        get { return "ConfigRequest"; }
    }
    /// <summary>
    /// 进入状态 请求配置
    /// </summary>
    /// <param name="pCurState">P current state.</param>
    public override void OnStateEnter(StateMachineState pCurState)
    {
		QLog.Log("Enter State: {0}", StateName);
        _tipsConfig = "正在发送更新请求";
        // Passed by ref with the literal as its starting value, so the literal stays when the
        // module string does not replace it.
        ClientInfo.ReadLoadingModuleString("request_mobile_config", ref _tipsConfig);
        // Reset the response flag and counters on each entry, so a second entry starts a fresh
        // retry cycle.
        _bConfigResponsed = false;
        _bConfigResponseFailedTimes = 0;
        _resendConfig = false;
        _requestCount = 0;

        // With no network or an unusable SD card, the controller goes to an error state and no
        // request is sent.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            UpdateControllerEx.Instance.ToUpdateError(LoadingError.LS_NO_INTERNET_ERROR);
            return;
        }
        if (!(Unity3DHelper.checkSDCardUsable()))
        {
            UpdateControllerEx.Instance.ToUpdateError(LoadingError.LS_SD_CARD_UNMOUNT);
            return;
        }
        UILoadPanel.Instance.ShowTips(_tipsConfig);

        // Clear the download manager and restart the resource service before requesting, so any
        // earlier download or file write does not run alongside this update.
        DownloadManager.GetInstance().Reset();
        ResService.GetInstance().StopDownloadOrWriteFile();
        ResService.GetInstance().Start();

        // The first request goes to ConfigUrl; every timeout resend uses ConfigUrl2.
        StartMobileConfigReqGet(ClientInfo.ConfigUrl);
    }

    /// <summary>
    /// 退出状态
    /// </summary>
    /// <param name="pCurState">P current state.</param>
    public override void OnStateQuit(StateMachineState pCurState)
    {
        QLog.Log("Quit State: {0}", StateName);
    }

    /// <summary>
    /// 状态更新 跑马灯实现 和 请求配置文件超时逻辑
    /// </summary>
    /// <param name="pCurState">P current state.</param>
    /// <param name="elapseTime">Elapse time.</param>
    public override void OnStateUpdate(StateMachineState pCurState, float elapseTime)
    {
        // Both timers accumulate Time.deltaTime; the elapseTime argument is not used.
        _processTime += Time.deltaTime;

        // About once a second, the tip is redrawn with _pointCount dots, unless the mobile-data
        // question is on screen.
        if (_processTime > 1f && !_isConfirmingUpdate)
        {
            string temStr = string.Empty;
            for (int i = 0; i < _pointCount; i++)
            {
                temStr += ".";
            }
            // When six dots have just been built, reset to 0; the increment below then makes the
            // next tick show one dot.
            if (_pointCount >= 6)
            {
                _pointCount = 0;
            }

            UILoadPanel.Instance.ShowTips(_tipsConfig + temStr);
            _processTime = 0f;
            _pointCount++;
        }

        // Timeout handling runs only until a response has been accepted.
        if (!_bConfigResponsed)
        {
            _requestTime += Time.deltaTime;

            // Each 15-second window without an accepted response triggers a resend. Starting from
            // zero, resends go out at about 15, 30 and 45 seconds, and at about 60 seconds the
            // state errors out.
            if (_requestTime > 15f)
            {
                if (_requestCount >= 3)
                {
                    UpdateControllerEx.Instance.ToUpdateError(LoadingError.LS_CONFIG_FILE_ERROR);
                    return;
                }

                StartMobileConfigReqGet(ClientInfo.ConfigUrl2);
                ++_requestCount;
                _requestTime = 0f;
            }
            else if (_requestTime < 10f)
            {
                // During the first 10 seconds of each window, progress rises from 0 to 0.1 (for
                // example 5 s gives 0.05); from 10 to 15 seconds it stays where it was.
                UILoadPanel.Instance.SetProcess(_requestTime / 100f);
            }
        }
    }

    public override void Free()
    {

    }

	/// <summary>
	/// 请求配置
	/// </summary>
	/// <param name="configUrl">Config URL.</param>
	public void StartMobileConfigReqGet(string configUrl)
	{
	    // Builds the GET query from client state: channel, OS, local resource version and level,
	    // remote level, SDK version, channel id, device id and a fixed engine_version value.
	    string url = string.Format("{0}?ditch_name={1}&os_type={2}&local_res_version={3}&level={4}&sdk_version={5}&channel_id={6}&client_uid={7}&local_level={8}&engine_version={9}"
            ,configUrl
            ,ClientInfo.DitchName
            ,ClientInfo.GetOsType()
            ,ClientInfo.localResVersion
            ,ClientInfo.ResRemoteLevel
            ,ClientInfo.LocalSDKVersion
            ,XDevice.GetInstance().getChannelId()
            ,XDevice.GetInstance().getDeviceId()
            ,ClientInfo.ResLocalLevel
            ,1635);

	    QLog.Log("[EngineKeyPath]>>>>>>>>send_url {0}", url);
        // The reply arrives asynchronously in MobileConfigCallBack; after resends several requests
        // can be in flight, which is why the callback checks _bConfigResponsed.
        HttpAccessor.GetInstance().StartRequestGetEx(url, MobileConfigCallBack, 3500, 3, null);
	}

    private void MobileConfigCallBack(HttpRequestResult result)
    {
        QLog.Log("key-path>> MobileConfigCallBack nCode: {0}", result.Status);
        QLog.Log("key-path>> MobileConfigCallBack error: {0}", result.Error);

        // Non-200 replies return early. Only 404s are counted: at the fourth one the state errors
        // out, while other statuses are left to the timeout resend.
        if ((int)result.Status != 200)
        {
            if ((int)result.Status == 404)
            {
                ++_bConfigResponseFailedTimes;

                if (_bConfigResponseFailedTimes >= 4)
                {
                    QLog.Log("[KeyPath] 404 at first two times, directory to config error");
                    UpdateControllerEx.Instance.ToUpdateError(LoadingError.LS_CONFIG_FILE_ERROR);
                }
            }

            return;
        }

        string resp = result.Content;
        // An empty body is dropped; the timeout logic will resend.
        if (string.IsNullOrEmpty(resp))
        {
            QLog.Log("key-path>> MobileConfigCallBack empry response");

            return;
        }

        MobileJsonTable j = new MobileJsonTable();
        JsonData jd = null;

        try
        {
            // The same body is parsed twice: here as JSON for the MobileJsonTable fields, and
            // later as Lua for MobileTable.
            string parseContent = HTTPParser.ParseVelnoliaJson(resp);
            jd = JsonMapper.ToObject(parseContent);

            // Status 1 and 2 map to distinct loading errors; any other status continues with the
            // update.
            j.status = int.Parse(jd["status"].ToString());
            switch (j.status)
            {
                case 1:
                    UpdateControllerEx.Instance.ToUpdateError(LoadingError.LS_CONFIG_FILE_ERROR);
                    return;
                case 2:
                    UpdateControllerEx.Instance.ToUpdateError(LoadingError.LS_CONFIG_DIFF_FILE_ERROR);
                    return;
                default:

                    // Optional keys are read only when JsonDataContainsKey finds them, and
                    // diff_file_list is deserialized only when it holds a "list" key.
                    j.zip_mode = int.Parse(jd["zip_mode"].ToString());
                    if (JsonDataContainsKey(jd["diff_file_list"], "list"))
                    {
                        j.diff_file_list = JsonMapper.ToObject<DiffFileList>(jd["diff_file_list"].ToJson());
                    }

                    if (JsonDataContainsKey(jd, "remote_file_md5"))
                    {
                        j.remote_file_md5 = jd["remote_file_md5"].ToString();
                    }

                    if (JsonDataContainsKey(jd, "remote_file_size"))
                    {
                        j.remote_file_size = int.Parse(jd["remote_file_size"].ToString());
                    }

                    if (JsonDataContainsKey(jd, "remain_file_md5"))
                    {
                        j.remain_file_md5 = jd["remain_file_md5"].ToString();
                    }

                    if (JsonDataContainsKey(jd, "remain_file_size"))
                    {
                        j.remain_file_size = int.Parse(jd["remain_file_size"].ToString());
                    }

                    // This duplicate check comes after the JSON parsing, so a later reply is
                    // parsed but never replaces MobileTable or repeats the steps below.
                    if (_bConfigResponsed)
                    {
                        QLog.Log("[KeyPath] mobile config already success, ignore the second config");
                        return;
                    }

                    // Clear the table before running the new Lua, so no keys from an earlier run
                    // survive.
                    LuaScriptMgr.Instance.ClearTable("MobileTable");

					string luaData = HTTPParser.ParseVelnoliaLua(resp);
                    LuaScriptMgr.Instance.DoString(luaData);
                    QLog.Log("[keypath]MobileTable_______   {0}", luaData);
                    QLog.Log("[keypath]remote_version_______{0}", LuaScriptMgr.Instance.GetLuaTable("MobileTable")["remote_version"]);

                    // Marking the reply as accepted stops the timeout resends in OnStateUpdate.
                    _bConfigResponsed = true;
                    UILoadPanel.Instance.SetProcess(0.1f);
                    break;
            }

        }
        catch (Exception e)
        {
            // Any parse or Lua failure is logged and the method returns before _bConfigResponsed
            // is set, so the timeout logic keeps resending.
            QLog.Log("key-path>>>>>>>>http请求更新失败:");
            QLog.Log("key-path>>>>>>>> {0}", e.Message);
            QLog.Log("key-path>>>>>>>> {0}", e.StackTrace);
            return;
        }

        // Everything below reads from the Lua MobileTable, not from the JSON table.
        ClientInfo.resRoot = (string)LuaScriptMgr.Instance.GetLuaTable("MobileTable")["res_root"];
        ClientInfo.resRootBak = (string)LuaScriptMgr.Instance.GetLuaTable("MobileTable")["res_root_bak"];

        int localVersion = ClientInfo.localResVersion;
        ClientInfo.remoteResVersion = Convert.ToInt32(LuaScriptMgr.Instance.GetLuaTable("MobileTable")["remote_version"]);
        ForceUpdateOption forceUpdateOption = (ForceUpdateOption)(Convert.ToInt32(LuaScriptMgr.Instance.GetLuaTable("MobileTable")["force_update"]));
        // The update URL key is the OS type followed by "_update_url".
        ClientInfo.forceUpdateUrl = (string)LuaScriptMgr.Instance.GetLuaTable("MobileTable")[ClientInfo.GetOsType() + "_update_url"];
        ClientInfo.error_url = (string)LuaScriptMgr.Instance.GetLuaTable("MobileTable")["error_url"];
        // open_testin and upLoad_last_clientLog_flag are true for any nonzero value, while
        // open_urlrewrite and open_dllupdate need exactly 1.
        ClientInfo.is_open_testin = Convert.ToInt32(LuaScriptMgr.Instance.GetLuaTable("MobileTable")["open_testin"]) != 0 ? true : false;
        ClientInfo.upLoad_clientLog_url = (string)LuaScriptMgr.Instance.GetLuaTable("MobileTable")["upLoad_clientLog_url"];
        ClientInfo.upLoad_last_clientLog_flag = Convert.ToInt32(LuaScriptMgr.Instance.GetLuaTable("MobileTable")["upLoad_last_clientLog_flag"]) != 0 ? true : false;
        ClientInfo.bOpenUrlRewrite = Convert.ToInt32(LuaScriptMgr.Instance.GetLuaTable("MobileTable")["open_urlrewrite"]) == 1 ? true : false;
        ClientInfo.IsOpenDllUpdate = Convert.ToInt32(LuaScriptMgr.Instance.GetLuaTable("MobileTable")["open_dllupdate"]) == 1 ? true : false;

        // The bugly flag is read only while it is false, and Bugly is initialised only in
        // non-debug builds; once it is true, later configs do not re-read it or re-initialise.
        if (!PlatformMsgHandler.is_open_buggly)
        {
            PlatformMsgHandler.is_open_buggly = Convert.ToInt32(LuaScriptMgr.Instance.GetLuaTable("MobileTable")["is_open_bugly"]) == 1 ? true : false;
            if (!Debug.isDebugBuild && PlatformMsgHandler.is_open_buggly)
            {
                QLog.Log("ConfigRequestState1 is_open_bugly {0}", PlatformMsgHandler.is_open_buggly);
                PlatformMsgHandler.InitBugly();
            }
        }

        QLog.Log("key-path>>resRoot: {0}", ClientInfo.resRoot);
        QLog.Log("key-path>>localVersion[{0}]  remoteVersion[{1}]  tempVersion[{2}]", localVersion, ClientInfo.remoteResVersion, ResService.Instance.GetTempVersion());
        QLog.Log("key-path>>localLevel[{0}]  remoteLevel[{1}]", ClientInfo.ResLocalLevel, ClientInfo.ResRemoteLevel);
	    QLog.Log("key-path>>force_update: {0}", ClientInfo.sdkVersion);
        QLog.Log("key-path>>forceUpdateUrl: {0}", ClientInfo.forceUpdateUrl);
	    // FORCE_UPDATE shows a mandatory alert and ends in an SDK error. NEED_CONFIRM_UPDATE shows
	    // an optional alert and carries on, and every other option carries on silently.
	    switch (forceUpdateOption)
        {
            case ForceUpdateOption.FORCE_UPDATE:
                QLog.Log("key-path>>>>>>>> app need force update");

                UILoadPanel.Instance.popUpdateAlertView(true);
                UpdateControllerEx.Instance.ToUpdateError(LoadingError.LS_SDK_ERROR);

                return;
            case ForceUpdateOption.NEED_CONFIRM_UPDATE:
                UILoadPanel.Instance.popUpdateAlertView(false);
                break;
            case ForceUpdateOption.NO_UPDATE:
                QLog.Log("key-path>>>>>>>> app no need to force update");
                break;
            default:
                break;
        }

		// A client-side skip flag or skip_download equal to 1 disables scene and play resource
		// downloads and finishes the update at full progress.
		int skip_download = Convert.ToInt32(LuaScriptMgr.Instance.GetLuaTable("MobileTable")["skip_download"]);
        if (ClientInfo.bSkipUpdate || 1 == skip_download)
        {
            ClientInfo.bSceneResDownload = false;
            ClientInfo.bPlayResDownload = false;
            QLog.Log("skip update");
            string tips = "进入游戏中..";
            ClientInfo.ReadLoadingModuleString("enter_game", ref tips);
            UILoadPanel.Instance.ShowTips(tips);
            UILoadPanel.Instance.SetProcess(1f);
            UpdateControllerEx.Instance.ToUpdateFinish();
        }
        else
        {
            UILoadPanel.Instance.ShowLoadCircle(false);

            // An update is needed when either the version or the level differs. For example, local
            // 100 against remote 101 updates, while both at 100 with equal levels finishes at
            // once.
            if (localVersion != ClientInfo.remoteResVersion || ClientInfo.ResLocalLevel != ClientInfo.ResRemoteLevel)
            {
                QLog.Log("key-path>>>>>>>>游戏资源需要更新");
                UpdateControllerEx.Instance.bHasUpdate = true;

                DoUpdateStaff(j);
            }
            else
            {
                QLog.Log("[KeyPath]MobileConfigCallBack set remote version download is true ");
                UpdateControllerEx.Instance.ToUpdateFinish();
            }
        }
    }
    
    /// <summary>
    /// 根据策划设定好的更新方案进行逻辑
    /// 全更新 或者 增量更新
    /// </summary>
    /// <param name="table">Table.</param>
    public void DoUpdateStaff(MobileJsonTable table)
    {
        // zip_mode selects the file type; for zip files the diff list keys are passed to the
        // controller as the zip file list.
        FileType fileType = (FileType)table.zip_mode;
        if (fileType == FileType.ZipFile)
        {
            string[] zipFiles = table.diff_file_list.list.Keys.ToArray();
            UpdateControllerEx.GetInstance().SetZipFileList(zipFiles);
        }

        int tempVersion = ResService.Instance.GetTempVersion();
        bool isExists = File.Exists(Util.GetWritablePath("pack/rawpack/tmp_download.json"));

        // A saved tmp_download.json is reused only when its temp version equals the remote
        // version. If it cannot be parsed, the code falls back to a full ResourceCheck.
        if (isExists && ClientInfo.remoteResVersion == tempVersion)
        {
            QLog.Log("[keypath] update with tmp_download.json");
            string jsonStr = FileHelperEx.Instance.ReadAllText("pack/rawpack/tmp_download.json");
            try
            {
                table.diff_file_list = JsonMapper.ToObject<DiffFileList>(jsonStr);
                GoToDownload(table, fileType);
            }
            catch (Exception)
            {
                QLog.Log("[KeyPath] tmp_download.json is broken, go to download diff list");
                xClientProxy.StartCoroutineFunc(ResourceCheck(table, fileType));
            }
        }
        else if (isExists)
        {
            QLog.Log("[KeyPath] DoUpdateStaff ResourceCheck ");
            xClientProxy.StartCoroutineFunc(ResourceCheck(table, fileType));
        }
        else
        {
            QLog.Log("[KeyPath] DoUpdateStaff ResourceCheck .");
            xClientProxy.StartCoroutineFunc(ResourceCheck(table, fileType));
        }
    }
    
    /// <summary>
    /// 执行资源校验
    /// </summary>
    /// <param name="table">Table.</param>
    /// <param name="fileType">File type.</param>
    public IEnumerator ResourceCheck(MobileJsonTable table, FileType fileType)
    {
        int tempVersion = ResService.Instance.GetTempVersion();
        // Any mismatch between the remote version and the temp version forces a download, even
        // when the diff list is empty, so an empty list is created here.
        bool force_download = ClientInfo.remoteResVersion != tempVersion;

        QLog.Log("[KeyPath] ResourceCheck remote_version:{0} tmp_version:{1}", ClientInfo.remoteResVersion, tempVersion);

        if (force_download)
        {
            if (table.diff_file_list == null || table.diff_file_list.list == null)
            {
                QLog.Log("[KeyPath] ResourceCheck new diff_file_list");
                table.diff_file_list = new DiffFileList();
            }
        }

        // The check runs when the list has entries, the local level is at most 1, or a download is
        // forced; otherwise the update finishes.
        if ((table.diff_file_list != null && table.diff_file_list.list != null && table.diff_file_list.list.Count > 0) || (ClientInfo.ResLocalLevel <= 1 || force_download))
        {
            yield return null;
            
            // The frame budget comes from the target frame rate, with 30 used when it is unset or
            // negative; at 30 fps, stepTime is 15/30 = 0.5 seconds.
            int fps = Application.targetFrameRate;
            if (0 >= fps)
            {
                fps = 30;
            }

            float stepTime = 15.0f / fps;
            int diff_list_count = 0;
            if (table.diff_file_list != null && table.diff_file_list.list != null && table.diff_file_list.list.Count > 0)
            {
                diff_list_count = table.diff_file_list.list.Count;
            }
            QLog.Log("[keypath] ResourceCheck diff_file begin, diff_list_count:{0}, time:{1}", diff_list_count, Time.realtimeSinceStartup);
            
            // Collects only the entries that CheckIsNeedUpdate reports and sums their sizes. For
            // example, if two of three entries with sizes 100 and 200 need updating, size becomes
            // 300.
            DiffFileList outResList = new DiffFileList();
            if (diff_list_count > 0)
            {
                foreach (var res in table.diff_file_list.list)
                {
                    string resName = res.Key;
                    DataInfo resInfo = res.Value;
                    if (ResService.GetInstance().CheckIsNeedUpdate(resName, resInfo.md5))
                    {
                        outResList.list.Add(resName, resInfo);
                        outResList.size += resInfo.size;
                    }
                    
                    // Yield to the next frame after an entry only when the current frame's
                    // deltaTime exceeds stepTime.
                    if (Time.deltaTime > stepTime)
                    {
                        yield return null;
                    }
                }
            }
            int diff_file_count = outResList.list.Count;

            QLog.Log("[keypath] ResourceCheck diff_file end, count:{0}, time:{1}", diff_file_count, Time.realtimeSinceStartup);

            // The filtered list replaces the server list before download.
            table.diff_file_list = outResList;
            GoToDownload(table, fileType);
            UILoadPanel.Instance.CloseSimpletipsPanel();
        }
        else
        {
            UILoadPanel.Instance.SetProcess(1f);
            UpdateControllerEx.Instance.ToUpdateFinish();
        }
    }

    /// <summary>
    /// 解析文件列表 执行文件下载
    /// </summary>
    /// <param name="table">Table.</param>
    /// <param name="fileType">File type.</param>
    public void GoToDownload(MobileJsonTable table, FileType fileType)
    {
        int tempVersion = ResService.Instance.GetTempVersion();
        // Same forced-download rule as ResourceCheck, so an empty list still downloads when the
        // versions differ.
        bool force_download = ClientInfo.remoteResVersion != tempVersion;

        QLog.Log("[KeyPath] GoToDownload remote_version:{0} tmp_version:{1}", ClientInfo.remoteResVersion, tempVersion);
        
        if (force_download || (table.diff_file_list != null && table.diff_file_list.list != null && table.diff_file_list.list.Count > 0))
        {
            string tips = "正在下载最新文件";
            ClientInfo.ReadLoadingModuleString("downing_files", ref tips);
            UILoadPanel.Instance.ShowTips(tips);
            
            if (table.diff_file_list == null || table.diff_file_list.list == null)
            {
                QLog.Log("[KeyPath] GoToDownload new diff_file_list");
                table.diff_file_list = new DiffFileList();
            }

            // The OS remote file list is always added when absent, using the size and md5 from the
            // config, and its size counts toward the total. For example, a list of 300 plus a
            // remote_file_size of 20 gives 320.
            string remoteKey = "/version/remote/" + ClientInfo.GetOsType() + "_remote_file.json";
            if (!table.diff_file_list.list.ContainsKey(remoteKey))
            {
                DataInfo remoteFileInfo = new DataInfo()
                {
                    size = table.remote_file_size,
                    md5 = table.remote_file_md5,
                    priority = 0,
                    version = ClientInfo.remoteResVersion
                };
                
                table.diff_file_list.list.Add(remoteKey, remoteFileInfo);
                table.diff_file_list.size += table.remote_file_size;
            }

            long availableSpace = Unity3DHelper.getSDCardAvailaleSize();
            QLog.Log("[KeyPath] Available system space: {0}", availableSpace);

            // The total download size must fit the SD card's available space, or the update fails
            // before anything is fetched.
            if (table.diff_file_list.size > availableSpace)
            {
                UpdateControllerEx.Instance.ToUpdateError(LoadingError.LS_SPACE_NOT_ENOUGH);
                return;
            }

            bool b2G = Unity3DHelper.is2GConnected();
            bool b3G = Unity3DHelper.is3GConnected();
            bool b4G = Unity3DHelper.is4GConnected();
            bool wifi = Unity3DHelper.isWifiConnected();

            bool bMobile = b2G || b3G || b4G;
            // Confirmation is asked only on 2G, 3G or 4G without wifi; with no detected connection
            // type, the download starts directly.
            bool checkNetType = !wifi && bMobile;
            
            if (checkNetType)
            {
                _isConfirmingUpdate = true;
                
                string tipsUpdate = "你当前未使用Wifi，是否使用手机流量下载资源?";
                ClientInfo.ReadLoadingModuleString("confirm_update_tips", ref tipsUpdate);
                UILoadPanel.Instance.ShowTips(tipsUpdate);

                // The button shows the total size; the answer either starts the file download or
                // ends in a user-cancel error.
                UILoadPanel.Instance.ShowConfirmUpdateButton(true, table.diff_file_list.size, (isUpdate) =>
                {
                    if (isUpdate)
                    {
                        QLog.Log("[KeyPath]GoToDownload User sure to download resource without wifi");
                        UpdateControllerEx.Instance.ToFileDownload(table.diff_file_list, fileType);
                        return;
                    }
				    else
				    {
					    QLog.Log("[KeyPath]GoToDownload User cancel download");
					    UpdateControllerEx.Instance.ToUpdateError(LoadingError.LS_USER_CANCEL_UPDATE);
				    }
                });
            }
            else
            {
                UpdateControllerEx.Instance.ToFileDownload(table.diff_file_list, fileType);
            }
        }
        else
        {
            UILoadPanel.Instance.SetProcess(1f);
            UpdateControllerEx.Instance.ToUpdateFinish();
        }
    }

    /// <summary>
    /// 判断Json对象是否包含某个Key
    /// </summary>
    /// <param name="data">JsonData对象</param>
    /// <param name="key">查询该对象是否包含的Key</param>
    public bool JsonDataContainsKey(JsonData data, string key)
    {
        bool ret = false;

        if (null == data)
        {
            return ret;
        }

        // Null and non-object values (arrays, scalars) return false before the value is treated as
        // a dictionary.
        if (false == data.IsObject)
        {
            return ret;
        }

        IDictionary idict = data;
        if (null == idict)
        {
            return ret;
        }

        // IDictionary.Contains tests the key only, so a key whose value is null still counts as
        // present.
        if (idict.Contains(key))
        {
            ret = true;
        }

        return ret;
    }
}
