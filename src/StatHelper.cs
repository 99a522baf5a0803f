/*
 * A persistent debug and statistics component. CreateInstance, also reached through Instance,
 * builds it once on a GameObject that survives scene loads. While the GUI flag is on, Update
 * measures FPS over half-second intervals, logs slow frames, samples used memory at most every
 * five seconds and can trigger vertex statistics. Many setters and getters only hold debug and
 * effect-hiding switches for other code to read. Errors passed to AlertWindow are queued for
 * on-screen display and, when enabled, uploaded once per distinct message, while BeginTimer and
 * EndTimer measure named spans in milliseconds for OnGUITimer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using StatManager;
using ResData;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// 性能统计总入口。
/// 统计内容包含： FPS 显存优化，以及统计无素
/// </summary>
public class StatHelper : MonoBehaviour
{
    /// <summary>
    /// The single instance; only CreateInstance sets it.
    /// </summary>
    private static StatHelper mInst = null;
	public bool m_enable_gui = false;
	public bool m_enable_gui_detail = false;
	public bool m_display_stats_performance = false;
	public bool enableFpsPanel = false;
	public bool mLuaMgrUpdate = true;
	public bool mXClientUpdate = true;

	private float m_last_time = 0.0f;
	private float m_current_time = 0.0f;
	private bool m_display_stats_fps_only = true;
	private bool m_display_stats_mem_only = true;
	private bool m_print_stats_spf = true;
	//记录调试log开关
	private bool m_open_log_debug = false;
	//记录特效调试log开关
	private bool m_open_log_effect_debug = false;
	//记录模型调试log开关
	private bool m_open_log_model_debug = false;
	/// <summary>
	/// Number of frames between the Lua interaction reports in Update.
	/// </summary>
	public float count_frame = 1;
	private float m_fScreenWidth = 480f;
	private float m_fScreenHeight = 854f;
	private float m_fScaleWidth;
	private float m_fScaleHeight;

	//隐藏所有特效开关
	private bool m_hide_all_effect = false;
    //隐藏自己的特效开关
    private bool m_hide_mainrole_effect = false;
    //隐藏其他人的特效开关
    private bool m_hide_otherrole_effect = false;
    //隐藏场景特效开关
    private bool m_hide_scene_effect = false;

	//一下是原来StatModule的内容
	private bool mShowNormalDebugUI = false;
	private bool mShowDetailDebugUI = false;
	private GUIStyle mInfoStyle = null;
	private GUIStyle mSeparatorStyle = null;

	/// <summary>
	/// Length in seconds of each FPS averaging interval.
	/// </summary>
	private float f_UpdateInterval = 0.5f;
	public float count_Fps = 0;
	public bool start_count = false;
	private float f_Fps;
	private float f_LastInterval;
	private int i_Frames;
	/// <summary>
	/// When set, AlertWindow queues messages into mErrorList so they can be displayed.
	/// </summary>
	public static bool mErrorPrint = false;
	List<string> mErrorList = new List<string>();
	/// <summary>
	/// Maps the MD5 of an error summary to its count. upLoadError uses it to send each distinct
	/// summary only once, and the shown code never clears it.
	/// </summary>
	Dictionary<string, int> g_error_md5_record = new Dictionary<string, int>();
	private int m_used_memory = 0;
	public static int mPSCnt = 0;

	// for user statis
	private Dictionary<string, float> m_item_list = new Dictionary<string, float>();
    private Dictionary<string, float> m_show_item_list = new Dictionary<string, float>();

	public static bool m_upload_lua_error = false;
	// end 

	void Awake()
	{
		// Scale factors from a 480x854 reference layout to the real screen, used by DoAlertWindow.
		// A 960-pixel-wide screen gives m_fScaleWidth = 2.
		m_fScaleWidth = Screen.width * 1.0f / m_fScreenWidth;
		m_fScaleHeight= Screen.height * 1.0f / m_fScreenHeight;
	}

	public void setLuaMgrUpdate(bool isUpdate)
	{
		mLuaMgrUpdate = isUpdate;
	}

	public void setXClientUpdate(bool isUpdate)
	{
		mXClientUpdate = isUpdate;
	}

	/// <summary>
	/// Creates the component lazily on a new GameObject marked DontDestroyOnLoad, so it survives
	/// scene loads; later calls return the same component.
	/// </summary>
	public static StatHelper CreateInstance()
	{
		if (mInst == null) {
			GameObject obj = new GameObject("StatHelper");
			DontDestroyOnLoad (obj);
			mInst = obj.AddComponent<StatHelper> ();
		}
		return mInst;
	}

    public static StatHelper Instance()
    {
		return CreateInstance();
    }

    public float GetNowFPS()
    {
        return f_Fps;
    }

    public bool GetEnableGUI()
    {
        return m_enable_gui;
    }

    public bool GetEnableGUIDetail()
    {
        return m_enable_gui_detail;
    }

    public void SetEnableGUI(bool enable)
    {
        m_enable_gui = enable;
    }

    public void SetEnableGUIDetail(bool enable)
    {
        m_enable_gui_detail = enable;
    }

    public void SetEnableDisplayPerformance(bool enable)
    {
        m_display_stats_performance = enable;
    }

    public void SetEnableDisplayFpsOnly( bool enable )
    {
        m_display_stats_fps_only = enable;
    }

    public void SetEnableDisplayMemOnly( bool enable )
    {
        m_display_stats_mem_only = enable;
    }

    public void SetEnablePrintStatSpf( bool enable )
    {
        m_print_stats_spf = enable;
    }


    //隐藏所有特效设置开关
    public void SetHideAllEffect( bool hide )
    {
        m_hide_all_effect = hide;
    }

	public bool GetHideAllEffect()
	{
		return m_hide_all_effect;
	}

    //隐藏玩家自己特效设置开关
    public void SetHideMainRoleEffect( bool hide )
    {
        m_hide_mainrole_effect = hide;
    }

	public bool GetHideMainRoleEffect()
	{
		return m_hide_mainrole_effect;
	}

    //隐藏其他玩家特效设置开关
    public void SetHideOtherRoleEffect( bool hide )
    {
        m_hide_otherrole_effect = hide;
    }

	public bool GetHideOtherRoleEffect()
	{
		return m_hide_otherrole_effect;
	}

    //隐藏场景特效设置开关
    public void SetHideSceneEffect( bool hide )
    {
        m_hide_scene_effect = hide;
    }

	public bool GetHideSceneEffect()
	{
		return m_hide_scene_effect;
	}

    //设置记录调试log开关
    public void SetOpenLogDebug(bool enable)
    {
        QLog.Log("set log debug : {0}", enable);
        m_open_log_debug = enable;
    }
    
    //获取记录调试log开关
	public bool GetOpenLogDebug()
    {
        return m_open_log_debug;
    }


    //设置模型调试log开关
    public void SetOpenLogModelDebug(bool enable)
    {
        QLog.Log("set model log debug : {0}", enable);
        m_open_log_model_debug = enable;
    }

    //获取模型调试log开关
	public bool GetOpenLogModelDebug()
    {
        return m_open_log_model_debug;
    }


    //设置特效记录调试log开关
    public void SetOpenLogEffectDebug(bool enable)
    {
        QLog.Log("set effect log debug : {0}", enable);
        m_open_log_effect_debug = enable;
    }

    //获取特效记录调试log开关
	public bool GetOpenLogEffectDebug()
    {
        return m_open_log_effect_debug;
    }
    
    //获取FPS柱状图统计开关
    public bool getEnableFpsPanel()
    {
        return enableFpsPanel;
    }
    
    //开启FPS柱状图统计
    public void setEnableFpsPanel(bool enable)
    {
        enableFpsPanel = enable;
        // Turning the panel on attaches StaticPanel to the main camera, and turning it off
        // destroys that component.
        if (enable)
        {
            StaticPanel.CreateInstance();
        }
        else
        {
            StaticPanel.Destroy();
        }
        
    }

    void Start()
    {
        // Starts the first FPS interval at the current time.
        f_LastInterval = Time.realtimeSinceStartup;
        i_Frames = 0;

        mInfoStyle = new GUIStyle();
        mInfoStyle.normal.textColor = Color.white;
        mInfoStyle.fontSize = 15;
        mSeparatorStyle = new GUIStyle();
        mSeparatorStyle.normal.textColor = Color.red;
        mSeparatorStyle.fontSize = 15;
    }

    // Update is called once per frame
    void Update()
    {
        m_current_time = Time.realtimeSinceStartup;
        i_Frames++;

		
		// This class only resets count_Fps. When it equals count_frame and start_count is set, the
		// Lua interaction counter is logged and both counters restart.
		if (count_Fps == count_frame && start_count)
		{
			QLog.Log("每" + count_frame + "帧c# lua交互次数：" + LuaScriptMgr.getLuaObjectCount);
			count_Fps = 0;
			LuaScriptMgr.getLuaObjectCount = 0;
		}
		

        // Until half a second has passed since the last report, only the frame counter advances.
        if (Time.realtimeSinceStartup < f_LastInterval + f_UpdateInterval)
        {
            return;
        }

        // The frame count and interval start are reset only inside this branch. While the GUI flag
        // is off, frames keep accumulating, so the first FPS after enabling it is averaged over
        // the whole time it was off.
        if (GetEnableGUI())
        {
            // Example: 30 frames over 0.5 seconds give 60 FPS.
            f_Fps = i_Frames / (Time.realtimeSinceStartup - f_LastInterval);
            mPSCnt = PerformanceModule.Instance.StatPSCnt();

            if (m_print_stats_spf)
            {
                // Milliseconds per frame: 60 FPS gives about 16.7 ms. Below about 33.3 FPS the
                // value exceeds 30 ms and is logged.
                float spf = 1000.0f / f_Fps;
                if (spf > 30.0f)
                {
                    QLog.Log("Now SPF bigger than 30ms ,  the time is " + spf + " ms");
                }
            }

            m_current_time = Time.realtimeSinceStartup;
            // Memory is sampled at most once every five seconds, and only at half-second report
            // boundaries.
            if ( m_current_time - m_last_time > 5f )
            {
                m_last_time = Time.realtimeSinceStartup;
                if (m_display_stats_mem_only)
                {
					m_used_memory = XDevice.GetInstance().GetUsedMemory();
                }
            }
            
            i_Frames = 0;
            f_LastInterval = Time.realtimeSinceStartup;        

            if ( m_display_stats_performance )
            {
                PerformanceModule.Instance.StatVerticesAndTriangles();
            }
        }
    }

    public void ShowTextureList()
    {
        PerformanceModule.Instance.ListTexture();
    }

    public void PrintMemPerformanceLog()
    {
        PerformanceModule.Instance.PrintLog(true);
		InputEventManager.Instance.PrintObjectLog();
    }
    
    //弹警报窗口
    public void AlertWindow(string type, string content, bool isUpload = true)
    {
        // At most six messages are queued; later ones are not shown until DoAlertWindow removes
        // some. Uploading does not depend on the queue.
        if (mErrorPrint && mErrorList.Count < 6)
        {
            mErrorList.Add(content);
        }
		if (m_upload_lua_error && isUpload)
		{
			upLoadError(type, content);
		}
    }

    public string StrToMD5(string str)
    {
        // Hashes the UTF-8 bytes with MD5 and writes each of the 16 result bytes as two lowercase
        // hex digits, giving a 32-character string.
        byte[] strData = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(str);
        System.Security.Cryptography.MD5 provider = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] result = provider.ComputeHash(strData);
        string md5 = string.Empty;
        for (int i = 0; i < result.Length; i++)
        {
            md5 += result[i].ToString("x2");
        }
        return md5.ToLower();
    }
    
    public void upLoadError(string type, string content)
    {
        int repeat = 0;
        string summary = content;
        // Messages longer than 200 characters are identified by their first 199 characters only,
        // so long errors sharing that prefix count as one. The full text is still sent in the msg
        // field.
        if (content.Length > 200)
        {
            summary = content.Substring(0, 199);
        }
        string md5 = StrToMD5(summary);
        // Summaries already seen are skipped entirely. The hash is recorded before sending, so a
        // message is not sent again later even when no URL is known; repeat is always 1 here.
        if (!g_error_md5_record.ContainsKey(md5))
        {
            repeat++;
            g_error_md5_record.Add(md5, repeat);
            QLog.Log("start upload {0} error", type);
            WWWForm wwwData = new WWWForm();
            wwwData.AddField("sys_type", XDevice.GetInstance().getDeviceModel() );
            wwwData.AddField("res_ver", DataRow.m_data_version + string.Empty);
            wwwData.AddField("code_type", type);
            wwwData.AddField("error_id", md5);
            // The last read message type is only logged; it is not added to the form.
            if (Protocal.g_read_msg_type != 0)
            {
                QLog.Log("upload error NetId = " + Protocal.g_read_msg_type);
            }
            wwwData.AddField("msg", content);
            wwwData.AddField("cur_time", DateTime.Now.ToLocalTime().ToString());
            wwwData.AddField("code_ver", "0000");
            if(ClientInfo.error_url != null)
            {
                // The response arrives later in AsyncHttpResponse, which only logs the status.
                HttpAccessor.GetInstance().StartRequestGetEx(ClientInfo.error_url, AsyncHttpResponse, 15000, 3, wwwData);
            }
            else
            {
                QLog.Log("Have not get the ClientInfo.error_url, can't send wwwform");
            }
        }
    }

    private void AsyncHttpResponse(HttpRequestResult result)
    {
        QLog.Log("Http Status Code :" + result.Status);
        if (result.Status == RequestResultType.Http_ResultOK)
        {
            QLog.Log("upload success");
        }
        else
        {
            QLog.Log("upload error fail :" + result.Error);
        }
    }

    //窗口函数接口
    void DoAlertWindow(int windowID)
    {
        // Shows the oldest queued error, so mErrorList must not be empty while this window is
        // drawn. Pressing close removes it and exposes the next one.
        GUI.Label(new Rect(0 *m_fScaleWidth, 20*m_fScaleHeight, 300*m_fScaleWidth, 528*m_fScaleHeight), mErrorList[0]);
        if (GUI.Button(new Rect(226*m_fScaleWidth, 420*m_fScaleHeight, 38*m_fScaleWidth, 35*m_fScaleHeight), "close"))
        {
            mErrorList.RemoveAt(0);
        }
    }
    
    //弹确认窗口
    public void OKCancleWindow()
    {
    }

    void DoOKCancleWindow(int windowid)
    {
        // Pressing OK quits the application.
        GUI.Label(new Rect(10, 30, 200, 150), "逻辑DLL已更新，确认退出？");
        GUI.backgroundColor = Color.white;
        if (GUI.Button(new Rect(210, 170, 80, 20), "OK"))
        {
            Application.Quit();
        }
    }

    //显示粒子创建量
    public void GetFXCreateCount()
    {
        QLog.Log("log fx create count info");
    }

    //输出模型备份父节点信息
    public void GetModelRootNodeAllInfo()
    {
        QLog.Log("log model root info");
        ModelHierarchyManager.GetInstance().GetModelRootNodeAllInfo();
    }
    
    //输出模型池子模板父节点信息
    public void GetModelTemplatePoolNodeAllInfo()
    {
        QLog.Log("log model template info");
        ModelHierarchyManager.GetInstance().GetModelTemplatePoolNodeAllInfo();
        
    }

    // 开始计时器 name - 计数器的唯一标识
	public void BeginTimer(string name) {
		// Overwrites any earlier start for the same name, so a repeated begin measures from the
		// latest call.
		m_item_list[name] = Time.realtimeSinceStartup;   	
	}
    
    // 结束计时器 name - 计数器的唯一标识
	public float EndTimer(string name) {
		float time = 0.0f;
		// A name that was never started yields 0, which is still stored and logged. The start
		// entry is kept, so calling EndTimer again measures from the same start.
		if (m_item_list.ContainsKey(name)) {
			time = Time.realtimeSinceStartup - m_item_list[name];
        }

        // Returns seconds but stores milliseconds: a span from 10.00 s to 10.25 s returns 0.25 and
        // shows "name:250.00ms".
        m_show_item_list[name] = time * 1000; // 转换成ms
		string log = name + ":" + m_show_item_list[name].ToString("f2") + "ms";
		QLog.Log("[key_stat] " + log);

		return time;
	}

	// 开始采样 name - 采样的唯一标识 只在编辑器下有作用 用于快速检测某段代码的耗时 定位性能瓶颈
	public void BeginSample(string name) {
    }

    // 结束采样
    public void EndSample() {
    }

    void OnGUITimer()
    {
    	// One label per recorded timer, stacked 15 pixels apart and starting at y = 115.
    	int spacing = 1;
    	foreach(string key in m_show_item_list.Keys) {
    		string trackText = key + ":" + m_show_item_list[key].ToString("f2") + "ms";
    		GUI.Label(new Rect(0, 100 + 15 * spacing, 500, 200), trackText);
    		spacing = spacing + 1;
    	}
    }
    //LuaStep 测试用例,统计时间
    public void LogTime(string str)
    {
        // "hh" gives a 12-hour clock with no AM/PM marker.
        Debug.Log(string.Format("[{0}]: {1}", System.DateTime.Now.ToString("[yyyy/MM/dd/ hh:mm:ss]"), str));
    }
    //LuaStep 测试用例,统计时间 精确到毫秒
    public void LogTimeMS(string str)
    {
        // Same as LogTime, with ten-thousandths of a second added.
        Debug.Log(string.Format("[{0}]: {1}", System.DateTime.Now.ToString("[yyyy/MM/dd/ hh:mm:ss:ffff]"), str));
    }
}
