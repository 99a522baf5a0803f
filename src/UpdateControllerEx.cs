/// <summary>
/// Drives the resource update flow as a state machine whose one sink holds seven states: loading
/// panel, first-run unpacking, config request, file download, file extract, finish and error. Init
/// must run before anything else, because it builds the machine and the state objects every other
/// method uses. The To... methods force transitions, and some of them first hand data to the target
/// state's object. Update ticks the machine each frame until isUpdateFinish is set.
/// </summary>
public class UpdateControllerEx : Singleton<UpdateControllerEx> {

    public bool m_is_inited;

    public bool isUpdateFinish;

    //预留给IntroGameStep_Common用于判断是否第一次加载
    private bool mFirstLoad;

    //自定义界面委托显示下载进度
    public delegate void VoidDelegate();

    StateMachine.GameStateMachine m_state_machine;

    string m_main_sink_name;

    //显示等待Loading界面
    ShowLoadingPanelState m_show_loading_panel;

    //首次安装游戏，对本地AssetBundle解压
    FirstTimeGameState m_first_time_game;
	
    //请求Server拉取资源配置信息
    ConfigRequestState m_config_request;
	
    //文件下载状态
    FileDownloadState m_file_download;
	
    //文件校验状态
    FileExtractState m_file_extract;

    //文件下载结束状态
    UpdateFinishState m_update_finish;
	
    //错误状态
    UpdateErrorState m_update_error;

    //是否有更新
    public bool bHasUpdate = false;

    public void Init()
    {
        QLog.Log("Init Update StateMachine");
        m_state_machine = new StateMachine.GameStateMachine();
        m_main_sink_name = "update_main";
        // All states share this sink, and IsUpdateError reads the sink's running state to tell
        // which state is active.
        m_state_machine.CreateSink(m_main_sink_name);
        
        m_show_loading_panel = new ShowLoadingPanelState();
        var init_state = m_state_machine.CreateNormalState(m_show_loading_panel.StateName, m_main_sink_name);
        init_state.SetCallbackAsCListner(m_show_loading_panel);

        m_first_time_game = new FirstTimeGameState();
        init_state = m_state_machine.CreateNormalState(m_first_time_game.StateName, m_main_sink_name);
        init_state.SetCallbackAsCListner(m_first_time_game);

        m_config_request = new ConfigRequestState();
        init_state = m_state_machine.CreateNormalState(m_config_request.StateName, m_main_sink_name);
        init_state.SetCallbackAsCListner(m_config_request);

        m_file_download = new FileDownloadState();
        init_state = m_state_machine.CreateNormalState(m_file_download.StateName, m_main_sink_name);
        init_state.SetCallbackAsCListner(m_file_download);

        m_file_extract = new FileExtractState();
        init_state = m_state_machine.CreateNormalState(m_file_extract.StateName, m_main_sink_name);
        init_state.SetCallbackAsCListner(m_file_extract);

        m_update_finish = new UpdateFinishState();
        init_state = m_state_machine.CreateNormalState(m_update_finish.StateName, m_main_sink_name);
        init_state.SetCallbackAsCListner(m_update_finish);

        m_update_error = new UpdateErrorState();
        init_state = m_state_machine.CreateNormalState(m_update_error.StateName, m_main_sink_name);
        init_state.SetCallbackAsCListner(m_update_error);
        // Only the error state is marked re-enterable, so ToUpdateError can switch to it again
        // while it is already running.
        init_state.SetStateCanReEnter(true);

        m_is_inited = true;
    }

    public void ToShowPanel()
    {
        // Clearing isUpdateFinish here lets Update tick the machine again when the flow restarts
        // from the panel.
        isUpdateFinish = false;
        m_state_machine.ChangeStateForce(m_show_loading_panel.StateName);
    }
    
    public void ToFirstTimeGame()
    {
        m_state_machine.ChangeStateForce(m_first_time_game.StateName);
    }

    public void ToConfigRequest()
    {
        m_state_machine.ChangeStateForce(m_config_request.StateName);
    }

    public void ToFileDownload(DiffFileList downloadList, FileType fileType)
    {
        //此列表会在之后解压使用
        m_file_download.DownloadList = downloadList;
        m_file_download.fileType = fileType;
        // The list and file type are stored on the state object before the forced change, so they
        // are in place when the state starts.
        m_state_machine.ChangeStateForce(m_file_download.StateName);
    }

    public void SetZipFileList(string[] zip_file_list)
    {
        // Only stores the list; call this before ToFileExtract so the extract state has it.
        m_file_extract.extractList = zip_file_list;
    }

    public void ToFileExtract()
    {
        m_state_machine.ChangeStateForce(m_file_extract.StateName);
    }

    public void ToUpdateFinish()
    {
        m_state_machine.ChangeStateForce(m_update_finish.StateName);
    }

    public void ToUpdateError(LoadingError error)
    {
        m_update_error.UpdateError = error;
        m_state_machine.ChangeStateForce(m_update_error.StateName);
    }

    public bool IsUpdateError()
    {
        // Before Init the machine and states are null, so this returns false instead of
        // dereferencing them.
        if(!m_is_inited)
        {
            return false;
        }
        return m_state_machine.GetSinkRunState(m_main_sink_name) == m_update_error.StateName;
    }

    public void Update(float deltaTime)
    {
        // Once the flow is marked finished the machine is no longer ticked, even though it still
        // exists.
        if(isUpdateFinish)
        {
            return ;
        }
        if (m_state_machine != null)
        {
            m_state_machine.Update(deltaTime);
        }
    }    
}
