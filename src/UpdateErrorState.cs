/*
 * Shows the loading-panel message for an update failure. The failing LoadingError comes in through
 * the write-only UpdateError property and is read when the state is entered, so it has to be set
 * beforehand. OnStateEnter rebuilds a table that pairs each LoadingError with a text key and a
 * built-in Chinese fallback message. It shows the matching text as a tip, adding the numeric error
 * code for every error except a user-cancelled update, and then tells ResService to stop
 * downloading or writing files. Free empties the table.
 */
using System;
using System.Collections.Generic;
using StateMachine.GameStatePredependency;
using StateMachine;
using System.Linq;


/// <summary>
/// Minimal three-item holder with settable properties, used here to keep an error code, its text
/// key and its fallback message together.
/// </summary>
public class Tuple<T1,T2,T3> {
	public Tuple(T1 item1, T2 item2, T3 item3)  {
		Item1 = item1;
		Item2 = item2;
		Item3 = item3;
	}

	public T1 Item1 {
		get;
		set;
	}

	public T2 Item2 {
		get;
		set;
	}

	public T3 Item3 {
		get;
		set;
	}
}

public class UpdateErrorState : IGameStateListner
{
    #region members
	// 出错code
    private LoadingError m_update_error;

    // 错误信息
    private List<Tuple<LoadingError,string,string>> mErrorList = new List<Tuple<LoadingError, string, string>>();
    #endregion

    #region properties
	/// <summary>
	/// Write-only; OnStateEnter reads the stored value to pick the message and the code, so assign
	/// it before this state is entered.
	/// </summary>
	public LoadingError UpdateError
	{
		set
		{
			m_update_error = value;
		}
	}

    public string StateName
    {
        get { return "UpdateError"; }
    }
    #endregion

    #region methods

    public UpdateErrorState()
    {

    }

    public override void OnStateEnter(StateMachineState pCurState)
    {
        QLog.Log("Enter State: {0}", StateName);

        // Cleared before refilling so that entering this state again does not grow the table with
        // duplicate rows.
        mErrorList.Clear();
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_FILE_RELEASE_FAILED, "file_release_error", "文件释放失败"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_CONFIG_FILE_ERROR, "request_config_error", "请求配置文件失败，请检查网络"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_SDK_ERROR, "force_update", "当前客户端版本过低，请先更新客户端"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_FILE_DOWNLOAD_ERROR, "file_download_error", "文件下载失败"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_TIMEOUT, "file_download_timeout", "文件下载超时"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_MD5_NOT_MATCH, "file_md5_not_match", "文件下载校验失败"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_EXTRACT_ERROR, "extract_error", "解压文件失败"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_PLATFORM_ERROR, "platform_error", "本地配置文件有误"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_NO_INTERNET_ERROR, "wifi_error", "没有网络，请检查网络连接"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_SPACE_NOT_ENOUGH, "no_space_error", "内存空间不足"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_SD_CARD_UNMOUNT, "sd_card_unmount", "sd卡加载失败"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_USER_CANCEL_UPDATE, "cancel_update_error", "您取消了更新"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_SERVER_IS_UPDATING, "server_updating", "88正在更新，请骚等片刻再进入游戏"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_CONFIG_PARAMTER_ERROR, "config_paramter_error", "请求配置参数错误"));
        mErrorList.Add(new Tuple<LoadingError, string, string>(LoadingError.LS_CONFIG_DIFF_FILE_ERROR, "diff_file_error", "差异文件生成失败"));

        // First throws InvalidOperationException when no row has the stored code, so any
        // LoadingError value that reaches this state needs a row above.
        var errorResult = mErrorList.First((error) => error.Item1 == m_update_error);
        string str = errorResult.Item3;
        // str starts as the built-in Chinese text and is passed by ref together with the Item2
        // key, so the loading-module string table can replace it.
        ClientInfo.ReadLoadingModuleString(errorResult.Item2,ref str);
        UILoadPanel.Instance.ShowLoadCircle(false);
        if (m_update_error == LoadingError.LS_USER_CANCEL_UPDATE)
        {
            UILoadPanel.Instance.ShowTips(str);
        }
        else
        {
            string str_error_code = "错误码";
            ClientInfo.ReadLoadingModuleString("error_code",ref str_error_code);
            // For example, with a cast code of 2 the tip shows the message, three spaces, the
            // error-code label, then (2).
            UILoadPanel.Instance.ShowTips(string.Format("{0}   {1}({2})", str, str_error_code, (int)m_update_error));
        }
        // Runs after the tip is shown, whichever error was set.
        Singleton<ResService>.Instance.StopDownloadOrWriteFile();
    }

    public override void OnStateQuit(StateMachineState pCurState)
    {
        QLog.Log("Quit State: {0}", StateName);

    }

    public override void OnStateUpdate(StateMachineState pCurState, float elapseTime)
    {
    }

    public override void Free()
    {
        mErrorList.Clear();
    }

    #endregion
};
