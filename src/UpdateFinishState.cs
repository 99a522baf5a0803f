/*
 * Finishes the update flow: on entry the loading panel shows the enter-game text at full progress,
 * and Reload then commits the remote resource version as local and inspects the downloaded
 * x3d.bytes files. If the DLL has to be swapped, it records the status in dll_status.txt, asks the
 * user to confirm a restart and stops there. Otherwise it clears caches, starts the client proxy's
 * reload coroutine and marks UpdateControllerEx as finished.
 */
using System.IO;
using UnityEngine;
using StateMachine;
using StateMachine.GameStatePredependency;
using LitJson;

public class UpdateFinishState : IGameStateListner
{
    public class DllStatus
    {
        public bool Replace;
        public bool Update;
    }

    /// <summary>
    /// Serializes the two flags as JSON into the shared CommonConst.StringBuffer, which is emptied
    /// first so older contents are not written, and overwrites dll_status.txt in the writable path.
    /// </summary>
    private void SetDllStatus(bool replace, bool update)
    {
        var status = new DllStatus
        {
            Replace = replace,
            Update = update
        };

        CommonConst.StringBuffer.Length = 0;
        var writer = new JsonWriter(CommonConst.StringBuffer);
        JsonMapper.ToJson(status, writer);
        File.WriteAllText(Util.GetWritablePath("dll_status.txt"), CommonConst.StringBuffer.ToString());
    }

    public string StateName
    {
        get { return "UpdateFinish"; }
    }

    public override void OnStateEnter(StateMachineState pCurState)
    {
        QLog.Log("Enter State: {0}", StateName);

        string str = "进入游戏中..";
        UILoadPanel.Instance.ShowLoadCircle(false);
        ClientInfo.ReadLoadingModuleString("enter_game",ref str);
        UILoadPanel.Instance.ShowTips(str);
        UILoadPanel.Instance.SetProcess(1f);
        // Reload runs after the panel is set to full progress, so the tip and the bar are already
        // in place before any restart prompt replaces the tip.
        Reload();
    }

    public override void OnStateQuit(StateMachineState pCurState)
    {
        QLog.Log("Quit State: {0}", StateName);

    }

    public override void OnStateUpdate(StateMachineState pCurState, float elapseTime)
    {
        if (UILoadPanel.Instance.IsProcessEnd)
        {

        }
    }

    void Reload()
    {
        // With bSkipUpdate set, versions and DLL files are left as they are and only the cache and
        // reload steps below run.
        if (!ClientInfo.bSkipUpdate)
        {
            // check need or not restart
            bool needRestart = false;
            ClientInfo.localResVersion = ClientInfo.remoteResVersion;
            ClientInfo.ResLocalLevel = ClientInfo.ResRemoteLevel;
            Singleton<ResService>.Instance.SetRemoteVersion(ClientInfo.remoteResVersion);

            var main_dll_path = Util.GetWritablePath(string.Format("misc/{0}/x3d.bytes", ClientInfo.GetOsType()));
            var download_dll_path = Util.GetWritablePath(string.Format("misc/{0}/x3d.bytes.new", ClientInfo.GetOsType()));
            if (ClientInfo.IsOpenDllUpdate && File.Exists(main_dll_path))
            {
                // Records Replace=true, then renames x3d.bytes to x3d.bytes.new; any existing .new
                // file is deleted first because File.Move throws when the destination exists.
                SetDllStatus(true, false);
                File.Delete(download_dll_path);
                File.Move(main_dll_path, download_dll_path);
                QLog.Log("[KeyPath]UpdateFinish new x3d.bytes");
                needRestart = true;
            }
            else if (File.Exists(download_dll_path))
            {
                // Without the rename, an existing x3d.bytes.new only records Update=true and the
                // flow continues without asking for a restart.
                SetDllStatus(false, true);
            }

            if (needRestart) {
                QLog.Log("[KeyPath]UpdateFinish request for restart comfirm");
                string str = "游戏已更新，请重启游戏体验最新功能";
                ClientInfo.ReadLoadingModuleString("tips_restart", ref str);
                UILoadPanel.Instance.ShowTips(str);
                UILoadPanel.Instance.ShowConfirmRestartButton(true, (isRestart) => {
                    QLog.Log("[KeyPath]UpdateFinish confirm restart result {0}", isRestart);
                    if (isRestart) {
                        Unity3DHelper.RestartApp();
                    }
                });
                // Returning here skips the cache clearing, the coroutine reload and the finish
                // flags below; the only way on from the prompt is choosing restart, which calls
                // RestartApp.
                return;
            }
        }

        Util.ClearUrlCache();

        if (Singleton<UpdateControllerEx>.Instance.bHasUpdate)
        {
            Singleton<ResService>.Instance.ClearResourceStatusCache();
        }

        if (ClientInfo.ResLocalLevel != 9999)
        {
            Singleton<ResService>.Instance.ReloadRemoteVersionJson();
        }
        xClientProxy.StartCoroutineFunc(xClientProxy.Reload(Singleton<UpdateControllerEx>.Instance.bHasUpdate));
        if (ClientInfo.ResLocalLevel == 9999)
        {
            Singleton<ResService>.Instance.StopDownloadThread();
        }
        Singleton<UpdateControllerEx>.Instance.isUpdateFinish = true;
        Singleton<UpdateControllerEx>.Instance.bHasUpdate = false;
    }

    public override void Free()
    {

    }
};
