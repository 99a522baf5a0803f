/*
 * Reconciles the resource version and level stored in ResService with the version and level files
 * packaged in streaming assets, then moves the update controller on to its config request. On a
 * first launch it seeds every stored version and level from the packaged files and clears the
 * first-enter flag. On later launches it resets them only when the packaged values differ from the
 * stored origin values, treating that as a reinstall. While the state is active, each update tick
 * reloads the remote version JSON.
 */
using System;
using UnityEngine;
using LitJson;
using StateMachine;

public class FirstTimeGameState : StateMachine.GameStatePredependency.IGameStateListner
{
    bool m_is_first_enter_game = false;

    public FirstTimeGameState()
    {

    }
    
    public string StateName
    {
        get { return "FirstTimeGame"; }
    }

    override
    public void OnStateEnter(StateMachineState pCurState)
    {
        QLog.Log("Enter State: {0}", StateName);

        if (Singleton<ResService>.Instance.CheckFirstEnterGame())
        {
            QLog.Log("Enter State: {0} true", StateName);

            // Both files must contain plain integer text, because Convert.ToInt32 throws on
            // anything else.
            int localVersion = Convert.ToInt32(FileHelperEx.Instance.ReadAllTextInStreamingAsset("version/version.txt"));
            int localLevel = Convert.ToInt32(FileHelperEx.Instance.ReadAllTextInStreamingAsset("version/rtype.txt"));
            int localReleaseLevel = localLevel;
            // Only the remote level is raised to at least 100, so a packaged level of 42 is stored
            // as remote 100 while origin and local keep 42.
            if (localReleaseLevel < 100)
                localReleaseLevel = 100;

            PlatformMsgHandler.WebLog();

            QLog.Log("[keypath] First Time Enter Game. local_version[{0}] local_level[{1}]", localVersion, localLevel);

            string firstEnterGameMsg = "如果您是第一次打开游戏,请耐心等待加载";
            // The default tip text is kept unless the loading module strings supply a
            // "first_enter_game" entry.
            ClientInfo.ReadLoadingModuleString("first_enter_game", ref firstEnterGameMsg);
            UILoadPanel.Instance.ShowTips(firstEnterGameMsg);

            Singleton<ResService>.Instance.SetRemoteLevel(localReleaseLevel);
            Singleton<ResService>.Instance.SetRemoteVersion(localVersion);
            Singleton<ResService>.Instance.SetOriginVersion(localVersion);
            Singleton<ResService>.Instance.SetOriginLevel(localLevel);
            Singleton<ResService>.Instance.SetLocalVersion(localVersion);
            Singleton<ResService>.Instance.SetLocalLevel(localLevel);
            Singleton<ResService>.Instance.SetTempVersion(localVersion);

            // The flag is cleared after seeding, so this branch runs only on the first entry.
            Singleton<ResService>.Instance.SetFirstEnterGameFlag(false);
        }
        else
        {
            QLog.Log("Enter State: {0} false", StateName);
            int localLevel = Convert.ToInt32(FileHelperEx.Instance.ReadAllTextInStreamingAsset("version/rtype.txt"));
            int ourLevel = Singleton<ResService>.Instance.GetOriginLevel();
            int localVersion = Convert.ToInt32(FileHelperEx.Instance.ReadAllTextInStreamingAsset("version/version.txt"));
            int ourVersion = Singleton<ResService>.Instance.GetOriginVersion();
            // A change in either value triggers the reset. The comparison is against the origin
            // values, which hold the packaged values recorded the last time they were seeded.
            if (localLevel != ourLevel || localVersion != ourVersion)
            {
                QLog.Log("Re Install detected, change request version from {0} to {1} and level from {2} to {3}",
                    ourLevel, localLevel, ourVersion, localVersion);

                int localReleaseVersion = localVersion;
                int localReleaseLevel = localLevel;
                if(localReleaseLevel < 100)
                    localReleaseLevel = 100;
                Singleton<ResService>.Instance.SetOriginVersion(localVersion);
                Singleton<ResService>.Instance.SetOriginLevel(localLevel);
                Singleton<ResService>.Instance.SetRemoteVersion(localReleaseVersion);
                Singleton<ResService>.Instance.SetRemoteLevel(localReleaseLevel);
                Singleton<ResService>.Instance.SetLocalVersion(localReleaseVersion);
                Singleton<ResService>.Instance.SetLocalLevel(localLevel);
                // Temp version becomes -1 here, whereas a first launch sets it to the packaged
                // version.
                Singleton<ResService>.Instance.SetTempVersion(-1);
            }
        }

        // Both branches reach this call, and only after the stored values are settled.
        Singleton<UpdateControllerEx>.Instance.ToConfigRequest();
    }

    override
    public void OnStateQuit(StateMachineState pCurState)
    {
        QLog.Log("Quit State: {0}", StateName);
    }

    // 更新
    override
    public void OnStateUpdate(StateMachineState pCurState, float elapseTime)
    {

        // Runs on every update tick while this state is current.
        Singleton<ResService>.Instance.ReloadRemoteVersionJson();
    }

    // 销毁
    override
    public void Free()
    {
    }
}
