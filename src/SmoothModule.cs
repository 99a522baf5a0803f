/*
 * Adjusts a smooth-quality level from the measured frame rate. Each OnUpdate counts a frame, and
 * once more than a second has passed that count becomes the second's FPS and goes into a 15-slot
 * history. When 15 seconds have passed since the last level change or scene change, the history is
 * averaged without its minimum and compared with the two thresholds given to SetSmoothFpsConfig. A
 * new level is stored and mapped onto the hardware quality setting.
 */
using UnityEngine;

public class SmoothModule : Singleton<SmoothModule>
{

    public enum SmoothLevel
    {
        SHigh = 0,
        SMedium,
        SLow
    }
    private const int TIME_ONE_SECOND = 1000000;
    
    private int fps_counter = 0;
    private int runtime_fps = 0;
    /// <summary>
    /// Starts at int.MaxValue so that the first average evaluated always passes the drop test
    /// below.
    /// </summary>
    private int last_ave_fps = int.MaxValue;
    private float s_now_time = 0;
    private float s_last_time = 0;

    //动态调整各模块精细度和特效数量等控制的等级
    //0高画质，1中画质，2低画质
    private int m_client_smooth_level = 0;      //当前的画质等级
    private float m_last_change_level_time = 0;
    private static int STAT_SECOND = 15;      //统计帧率平均值的时间
    //统计FPS的的列表，顶部为最近的一次帧率值 
    private int[] m_fps_list = new int[STAT_SECOND];       //统计帧率平均值的帧率列表
    //Config文件需要高画质的最低的fps值
    private float s_fps_high_medium_divide;
    
    //Config文件需要中画质的最低的fps值
    private float s_fps_medium_low_divide;
    
    public static SmoothModule GetInstance()
    {
        return Singleton<SmoothModule>.GetInstance();
    }

    [LuaInterface.DoNotToLua]
    public void OnUpdate()
    {
        CaculateSmoothLevel();
    }

    [LuaInterface.DoNotToLua]
    public void CaculateSmoothLevel()
    {
        s_now_time = getMicroseconds();
        //帧率计数加1
        fps_counter++;
        // Closes a window of just over one second; the frames counted in it are taken as that
        // second's FPS.
        if (s_now_time - s_last_time > TIME_ONE_SECOND)
        {
            // While a scene change delay is flagged, the window's frames are thrown away and the
            // level-change time moves forward, so no later average includes samples from the
            // change.
            if (TerrainHelper.changingScenetimeDelayFlag == true)
            {
                fps_counter = 0;
                s_last_time = s_now_time;
                m_last_change_level_time = s_now_time; 
                return;
            }
            
            //获取runtime_fps
            runtime_fps = fps_counter;
            fps_counter = 0;

            //开始统计
            //更新帧率记录列表
            for (int i = STAT_SECOND - 1; i > 0; i--)
            {
                m_fps_list[i] = m_fps_list[i - 1];
            }
            m_fps_list[0] = runtime_fps;

            int ave_fps = 0;
            //加上时间判断，要统计的列表中的值都是在判断后记录的才进行统计
            if (s_now_time - m_last_change_level_time > TIME_ONE_SECOND * STAT_SECOND)
            {
                //统计规则，去掉最小值，然后求平均值
                int min_fps = m_fps_list[0];
                int sum_fps = 0;
                for (int i = 0; i < STAT_SECOND; i++)
                {
                    if (m_fps_list[i] < min_fps)
                    {
                        min_fps = m_fps_list[i];
                    }
                    sum_fps = sum_fps + m_fps_list[i];
                }
                // Example: fourteen seconds at 30 and one at 16 give (436 - 16) / 14 = 30, so a
                // single slow second does not lower the average. Integer division truncates the
                // result.
                ave_fps = (sum_fps - min_fps) / (STAT_SECOND - 1);
                //计算画质等级等级
                int level = 0;

                // The level is recalculated only when the average falls more than 3 below the last
                // stored average. last_ave_fps is updated only inside this branch, so a rising
                // average leaves it unchanged.
                if (last_ave_fps - ave_fps > 3)
                {
                    // Both comparisons are strict, so an average equal to the high/medium divide
                    // selects medium. Until SetSmoothFpsConfig is called both thresholds are 0,
                    // and any positive average selects level 0.
                    if (ave_fps > s_fps_high_medium_divide)
                    {
                        level = 0;
                    }
                    else if (ave_fps > s_fps_medium_low_divide)
                    {
                        level = 1;
                    }
                    else
                    {
                        level = 2;
                    }                    


                    if (level != m_client_smooth_level)
                    {
                        QLog.Log("---------SmoothLevel->ave_fps : {0} ----------", ave_fps.ToString());

                        m_client_smooth_level = level;
                        // Restarts the 15-second wait so the next average uses only seconds
                        // measured under the new level.
                        m_last_change_level_time = s_now_time;

                        SetPlayerQualityLevel(level);
                    }

                    last_ave_fps = ave_fps;
                    
                }

            }
            //更新
            s_last_time = s_now_time;
        }
    }

    public void SetSmoothFpsConfig(int h_m_divide, int m_l_divide)
    {
        s_fps_high_medium_divide = h_m_divide;
        s_fps_medium_low_divide = m_l_divide;
    }

    public int GetSmoothLevel()
    {
        return m_client_smooth_level;
    }

    /// <summary>
    /// Moves only within the device's first quality tier. A High device switches between High and
    /// Medium for levels 0 and 1, and a Medium device switches between Medium and Low for levels 1
    /// and 2. Every other combination changes nothing.
    /// </summary>
    private void SetPlayerQualityLevel(int  level)
    {
        if (HardWareQuality.GetFirstQualityLevel() == HardWareQuality.QualityLevelType.High)
        {
            if (level == 0)  //hight_high
            {
                HardWareQuality.SetPlayerQualityLevel((int)HardWareQuality.QualityLevelType.High);
            }
            if (level == 1)  //high_medium
            {
                HardWareQuality.SetPlayerQualityLevel((int)HardWareQuality.QualityLevelType.Medium);
            }
        }
        if (HardWareQuality.GetFirstQualityLevel() == HardWareQuality.QualityLevelType.Medium)
        {
            if (level == 1) //medium_medium
            {
                HardWareQuality.SetPlayerQualityLevel((int)HardWareQuality.QualityLevelType.Medium);
            }
            if (level == 2) //medium_low
            {
                HardWareQuality.SetPlayerQualityLevel((int)HardWareQuality.QualityLevelType.Low);
            }
        }
    }

    //获取线程 时间戳
    private ulong getMicroseconds()
    {
        // Converts seconds since startup to whole microseconds.
        return (ulong)(UnityEngine.Time.realtimeSinceStartup * 1000000);     //s转成微秒
    }

}
