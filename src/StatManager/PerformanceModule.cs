/*
 * Collects runtime performance statistics for a Unity client and writes them as formatted lines
 * through QLog.PerformanceLog. Three static flags decide what runs. With fame_static_flag,
 * StartMarkTime and EndMarkTime time named spans in microseconds into per-flag TimeMarkInfo
 * entries. UpdateFrameMonitor folds each entry's raw intervals into one FrameRecord, and PrintLog
 * folds those records into a StatInterval and prints it. With mem_static_flag, Update sums
 * Profiler.GetRuntimeMemorySize over each asset type found by Resources.FindObjectsOfTypeAll and
 * fills m_stat_queue, which PrintLog prints as sizes and percentages. PrintLog's output is gated
 * by print_performance_log and time_interval, and the class also tracks queue lengths, an
 * FPS-based smooth level and object snapshots for leak diffs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevelopTools;
using CLRWraper;
using LuaInterface;
using UnityEngine;
using UnityEngine.Profiling;
using Object = UnityEngine.Object;
using Comparison = System.Comparison<UnityEngine.Shader>;
using Comparison2 = System.Comparison<System.Collections.Generic.KeyValuePair<string, int>>;
using Comparison3 = System.Comparison<UnityEngine.Texture>;
namespace StatManager
{
    /// <summary>
    /// Accessed through the lazy Instance property. The timing map m_frame_time and the queue map
    /// are static, so their contents outlive any one instance, while the memory totals and FPS
    /// state belong to the instance.
    /// </summary>
    public class PerformanceModule
    {
        /// <summary>
        /// PrintLog returns at once unless this is set or force_flag is passed. EndMarkTime also
        /// reads it to log any single span longer than 1000 microseconds.
        /// </summary>
        [DoNotToLua]
        public static bool print_performance_log = false;
        /// <summary>
        /// Gates StartMarkTime and EndMarkTime, so no timing entry is created or closed while it is
        /// false. It also gates the fold in UpdateFrameMonitor and the frame section of PrintLog.
        /// </summary>
        [DoNotToLua]
        public static bool fame_static_flag = false;
        /// <summary>
        /// When set, Update runs the memory pass and returns before the frame fold. PrintLog's
        /// memory section and ProccessMemMark also require it.
        /// </summary>
        [DoNotToLua]
        public static bool mem_static_flag = false;
        /// <summary>
        /// Seconds that must pass between two non-forced PrintLog outputs, compared against
        /// Time.realtimeSinceStartup.
        /// </summary>
        [DoNotToLua]
        public static int time_interval = 25;
        /// <summary>
        /// Baseline of unused reserved managed heap. Update stores it unscaled in m_stat_queue and
        /// subtracts it from the current value before adding to the total.
        /// </summary>
        [DoNotToLua]
        public static uint m_start_managedheapreservedunused_mem = 0;
        /// <summary>
        /// Baseline of used managed heap, treated the same way as the reserved baseline above.
        /// </summary>
        [DoNotToLua]
        public static uint m_start_managedheapused_mem = 0;
        //-----Code smooth level start-----//
        public enum SmoothLevel
        {
            /// <summary>
            /// Lower numbers mean smoother play: CaculateSmoothLevel picks SHigh above
            /// s_fps_high_medium_divide, SMedium above s_fps_medium_low_divide, and SLow otherwise.
            /// </summary>
            SHigh = 0,
            SMedium,
            SLow
        }

        /// <summary>
        /// Created by the Instance getter and reset to null by the finalizer.
        /// </summary>
        private static PerformanceModule _instance = null;

        /// <summary>
        /// UpdateFrameMonitor, RecordQueue and PushMarkTime return immediately when this is false.
        /// </summary>
        private bool m_is_work = true;
        //======memory static start=======//
        private Dictionary<string, float> m_stat_queue = new Dictionary<string, float>();
        /// <summary>
        /// Written by two methods with different units. StatTextureMem stores bytes/1000/1024,
        /// while ListTexture stores the sum in KB, so the value reflects whichever of them ran
        /// last.
        /// </summary>
        private float m_texture_mem = 0;
        private int m_texture_cnt = 0;

        /// <summary>
        /// Used-memory figure multiplied by 1000. PrintLog uses it as the denominator of every
        /// percentage it prints.
        /// </summary>
        private float m_current_mem = 0;
        /// <summary>
        /// Running sum built by Update from each category. StatTotalMem also overwrites it with the
        /// Android native-heap figure.
        /// </summary>
        private float m_total_stat_mem = 0;

        [DoNotToLua]
        public int m_start_mem = 0;
        private float m_mono_mem;

        private int m_mesh_cnt;
        private float m_mesh_mem;

        private int m_material_cnt;
        private float m_material_mem = 0;


        private int m_scene_game_objects = 0;

        private int m_scene_object = 0;

        /// <summary>
        /// Filled by init with seven types. StatSceneObjects adds up the FindObjectsOfTypeAll
        /// counts of each one.
        /// </summary>
        private List<System.Type> m_type_array = new List<System.Type>();

        private int m_total_object = 0;
        /// <summary>
        /// Cap on each mark's sil history. PrintLog removes the oldest entry only when the count is
        /// already above 60 and then appends, so a list settles at 61 entries.
        /// </summary>
        private const int DEFAULT_RECORD_LENGTH = 60;
        private const int PERFRAME_RECORD_LENGTH = 600;
        /// <summary>
        /// Accumulated by FontPresent with the sizes passed in.
        /// </summary>
        private float m_front_present;
        private float m_front_unpresent;
        private float m_font_mem = 0f;

        private float m_ps_mem = 0;
        private int m_ps_cnt = 0;
        /// <summary>
        /// Microseconds per second, matching the unit returned by getMicroseconds.
        /// </summary>
        private const int TIME_ONE_SECOND = 1000000;
        private float m_lua_script_pack_mem = 0;
        private float m_lua_mem = 0;
        private float m_shader_mem = 0;

        private float m_managedheap_reservedunsed_mem = 0;
        private float m_managedheap_used_mem = 0;

        private float m_start_bind_lua_mem = 0;
        private float m_end_bind_lua_mem = 0;

        private float m_start_require_lua = 0;
        private float m_end_require_lua = 0;
        private float m_animationclips_mem = 0;

        [DoNotToLua]
        public int m_vertices;
        [DoNotToLua]
        public int m_meshTriangles;
        [DoNotToLua]
        public int m_skinnedMeshTriangles;
        private int m_meshCount;
        //=========memory static end=======//


        //========fps monitor start========//
        private int fps_counter = 0;
        /// <summary>
        /// Number of one-second FPS samples kept and averaged. TIME_ONE_SECOND * STAT_SECOND is
        /// also the 10 s wait after a level change before the level is re-evaluated.
        /// </summary>
        private static int STAT_SECOND = 10;
        private int runtime_fps = 0;
        /// <summary>
        /// Holds the newest sample at index 0. Each completed second shifts the array right by one
        /// and drops the oldest sample.
        /// </summary>
        private int[] m_fps_list = new int[STAT_SECOND];
        private float last_show_time = 0;
        private float s_now_time = 0;

        /// <summary>
        /// Starts at SHigh until the first evaluation runs.
        /// </summary>
        private int m_client_smooth_level = (int)SmoothLevel.SHigh;
        private float m_last_change_level_time = 0;
        private float m_ignore_level_time = 0;
        private bool m_is_in_background = false;

        private float s_last_time = 0;
        private const int MIN_FRAME_SECOND = 33334;

        /// <summary>
        /// Default FPS thresholds of 28 and 20. SetSmoothFpsConfig can replace them.
        /// </summary>
        private float s_fps_high_medium_divide = 28f;
        private float s_fps_medium_low_divide = 20f;

        private bool m_is_stop_level = false;

        /// <summary>
        /// Printed in the frame-monitor header. 16667 is 1000000/60 rounded, the microseconds in
        /// one frame at 60 fps.
        /// </summary>
        const int TIME_PER_FRAME = 16667;

        //========fps monitor end=========//

        //========queue monitor start======//
        private static Dictionary<string, QueueInfo> QueueInfoMonitorMap = new Dictionary<string, QueueInfo>();
        //========queue monitor end======//

        //========frame time monitor start======//
        static Dictionary<int, TimeMarkInfo> m_frame_time = new Dictionary<int, TimeMarkInfo>();
        /// <summary>
        /// Baseline snapshot taken by BeginObjectLeakChecks and compared against a fresh snapshot
        /// in EndObjectLeakChecks.
        /// </summary>
        List<GameObject> m_gameobject_record = new List<GameObject>();
        List<Object> m_object_record = new List<Object>();

        //========frame time monitor start======//
        private bool m_is_init = false;

        /// <summary>
        /// Set when UpdateFrameMonitor starts a fold. PrintLog subtracts it from the current time
        /// to report stat_cost.
        /// </summary>
        private float stat_frame_start_time = 0; //统计的时间 消耗

        public PerformanceModule()
        {

        }
        /// <summary>
        /// On first access, builds the instance and runs init. A fresh object always has m_is_init
        /// false, so init always runs exactly when an instance is created here.
        /// </summary>
        public static PerformanceModule Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PerformanceModule();
                    if (!_instance.m_is_init)
                    {
                        _instance.init();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Clears the type list and nulls the static _instance, so the next Instance access builds
        /// a new object. The static timing and queue maps keep their contents.
        /// </summary>
        ~PerformanceModule()
        {
            m_type_array.Clear();
            _instance = null;
        }

        /// <summary>
        /// Sets m_is_init and fills m_type_array in a fixed order. The Clear comes first, so a
        /// repeated call does not duplicate entries.
        /// </summary>
        private void init()
        {
            m_is_init = true;
            m_type_array.Clear();
            m_type_array.Add(typeof(GameObject));
            m_type_array.Add(typeof(Mesh));
            m_type_array.Add(typeof(Material));
            m_type_array.Add(typeof(Texture));
            m_type_array.Add(typeof(Animation));
            m_type_array.Add(typeof(AudioClip));
            m_type_array.Add(typeof(AnimationClip));
        }

        #region ------statmem------
        /// <summary>
        /// Called by PrintLog's memory section. With mem_static_flag set, it rebuilds m_stat_queue
        /// and m_total_stat_mem and returns without folding frame times; otherwise it only runs
        /// UpdateFrameMonitor.
        /// </summary>
        void Update()
        {

            if (mem_static_flag)
            {

                // Refreshes m_lua_script_pack_mem before it is added to the queue further down.
                StatLuaScriptMem(0);
                // Every entry below is written with Dictionary.Add, which throws on a key that
                // already exists. Clearing first lets repeated passes reuse the same labels.
                m_stat_queue.Clear();
                m_current_mem = XDevice.GetInstance().GetUsedMemory() * 1000;

                m_total_stat_mem = 0;
                // Queue entries carry an extra factor of 1000 that PrintLog removes. For example,
                // m_start_mem 50 is stored as 50,000,000 and printed as 50000 KB, while the total
                // gains 50000.
                m_stat_queue.Add("start_memory", m_start_mem * 1000 * 1000); //16M for System,16Mbitmap for renderbuffer,2452-32
                m_total_stat_mem += m_start_mem * 1000;

				// The two managed-heap baselines are stored raw, with no scaling.
				m_stat_queue.Add("start_HeapReserved_mem",m_start_managedheapreservedunused_mem);//start Managed Heap VM MB
                m_stat_queue.Add("start_Heapused_mem", m_start_managedheapused_mem);//start Managed Heap VM MB

                // StatFontMem divides bytes by 1000*1000, while this line multiplies by 1000*1024.
                // Font sizes do not go into m_total_stat_mem.
                StatFontMem();
                m_stat_queue.Add("font", m_font_mem * 1000 * 1024);

                // StatTextureMem returns bytes/1000/1024, and multiplying by 1000*1024 brings the
                // queue value back to bytes. For example, 2,048,000 bytes gives 2.0, stored as
                // 2,048,000, printed as 2048 KB, and 2048 is added to the total.
                StatTextureMem();
                m_stat_queue.Add("total_texture", m_texture_mem * 1000 * 1024);
                m_total_stat_mem += m_texture_mem * 1024;

                // GetLuaBindMem is the difference of two stored fields. It is read twice, once for
                // the queue and once for the total.
                m_stat_queue.Add("bind_lua_mem ", GetLuaBindMem() * 1024);
                m_total_stat_mem += GetLuaBindMem() * 1024;

                m_stat_queue.Add("require_lua", GetRequireLuaMem() * 1024 * 1000);
                m_total_stat_mem += GetRequireLuaMem() * 1024;


                // The pack value goes into the queue unscaled, and only a thousandth of it goes
                // into the total.
                m_stat_queue.Add("lua_script_pack", m_lua_script_pack_mem);
                m_total_stat_mem += m_lua_script_pack_mem / 1000;

                // StatLuaMem stores the Lua heap in KB times 1000. For example, 3500 KB becomes
                // 3,500,000, prints as 3500 KB, and adds 3500 to the total.
                StatLuaMem();
                m_stat_queue.Add("lua", m_lua_mem);
                m_total_stat_mem += m_lua_mem / 1000;

                // Mesh, mono, material, particle, shader and animation-clip entries all follow the
                // texture pattern: the queue gets the value times 1000*1024, and the total gets it
                // times 1024.
                StatMeshMem();
                m_stat_queue.Add("mesh", m_mesh_mem * 1000 * 1024);
                m_total_stat_mem += m_mesh_mem * 1024;

                StatMonoMem();
                m_stat_queue.Add("mono", m_mono_mem * 1000 * 1024);
                m_total_stat_mem += m_mono_mem * 1024;

                StatMaterialMem();
                m_stat_queue.Add("material", m_material_mem * 1000 * 1024);
                m_total_stat_mem += m_material_mem * 1024;

                StatPSMem();
                m_stat_queue.Add("ParticleSystem", m_ps_mem * 1000 * 1024);
                m_total_stat_mem += m_ps_mem * 1024;

                StatShaderMem();
                m_stat_queue.Add("shader", m_shader_mem * 1000 * 1024);
                m_total_stat_mem += m_shader_mem * 1024;

                StatAnimationClipsMem();
                m_stat_queue.Add("AnimationClip", m_animationclips_mem * 1000 * 1024);
                m_total_stat_mem += m_animationclips_mem * 1024;

                // The raw byte figure goes into the queue. Only the growth since the start
                // baseline, divided by 1000, is added to the total.
                StatManagedHeapReservedUnusedSize();
				m_stat_queue.Add("HeapReseverdMem", m_managedheap_reservedunsed_mem);//Managed Heap VM MB
                m_total_stat_mem += (m_managedheap_reservedunsed_mem -m_start_managedheapreservedunused_mem) / 1000;

                StatManagedHeapUsedSize();
                m_stat_queue.Add("HeapUsedMem", m_managedheap_used_mem);       //Managed Heap Used MB
                m_total_stat_mem += (m_managedheap_used_mem - m_start_managedheapused_mem) / 1000;
                // Sound size in KB is multiplied by 1024 for the queue and is not added to
                // m_total_stat_mem.
                float soundMem = GetSoundMem();
                m_stat_queue.Add("SoundMem", soundMem * 1024);
                ObjectTranslator translator = ObjectTranslator.Get(Singleton<LuaScriptMgr>.Instance.lua.L);
                return;
            }
            // Reached only when mem_static_flag is false.
            UpdateFrameMonitor();
        }
        #endregion


        #region ------smooth level------

        #region 获取平滑等级
        /// <summary>
        /// 测试客户端的运行流畅程度，目前使用Fps这个指标
        /// 调用逻辑，每帧调用该函数
        /// </summary>
        private void CaculateSmoothLevel()
        {
            // Counts frames since the last one-second boundary. For example, if 45 frames are
            // counted before more than 1,000,000 microseconds pass, runtime_fps becomes 45.
            fps_counter++;
            s_now_time = (float)getMicroseconds();
            if (s_now_time - s_last_time > (float)TIME_ONE_SECOND)
            {
                runtime_fps = fps_counter;
                fps_counter = 0;
                // Shifts older samples toward the end so index 0 can hold this second's count.
                for (int i = STAT_SECOND - 1; i > 0; --i)
                {
                    m_fps_list[i] = m_fps_list[i - 1];
                }
                m_fps_list[0] = runtime_fps;
                // Re-evaluates only after 10 s have passed since the last recorded level change.
                // From then on it re-evaluates every second until the level changes again.
                if (s_now_time - m_last_change_level_time > TIME_ONE_SECOND * STAT_SECOND)
                {
                    int sum = 0;
                    for (int i = 0; i < STAT_SECOND; ++i)
                    {
                        sum += m_fps_list[i];
                    }
                    // Integer average of the ten samples. For example, a sum of 250 gives 25,
                    // which is not above 28 but is above 20, so the level is SMedium.
                    int stat_level = sum / STAT_SECOND;
                    int bSmoothLevel = 0;
                    if (stat_level > s_fps_high_medium_divide)
                    {
                        bSmoothLevel = (int)SmoothLevel.SHigh;
                    }
                    else if (stat_level > s_fps_medium_low_divide)
                    {
                        bSmoothLevel = (int)SmoothLevel.SMedium;
                    }
                    else
                    {
                        bSmoothLevel = (int)SmoothLevel.SLow;
                    }


                    // A new level records the change time, which restarts the 10 s wait. An
                    // unchanged level only refreshes that time once 120 s have passed since the
                    // last change.
                    if (bSmoothLevel != m_client_smooth_level)
                    {
                        m_client_smooth_level = bSmoothLevel;
                        m_last_change_level_time = s_now_time;
                    }
                    else if (s_now_time - m_last_change_level_time > 120.0f * (float)TIME_ONE_SECOND)
                    {
                        m_client_smooth_level = bSmoothLevel;
                        m_last_change_level_time = s_now_time;

                    }
                }
                // Moves the one-second window forward only when a boundary has been crossed, so
                // fps_counter keeps counting across the frames in between.
                s_last_time = s_now_time;
            }
        }

        /// <summary>
        /// Stores integer thresholds into the float fields compared by CaculateSmoothLevel. The
        /// comparisons are strict, so an average exactly equal to a threshold falls into the lower
        /// level.
        /// </summary>
        private void SetSmoothFpsConfig(int h_m_divide, int m_l_divide)
        {
            s_fps_high_medium_divide = h_m_divide;
            s_fps_medium_low_divide = m_l_divide;
        }

        private int GetSmoothLevel()
        {
            return m_client_smooth_level;
        }
        #endregion

        #region  switch to menu mode

        /// <summary>
        /// Shared time base for every start_time and interval in m_frame_time and for the FPS
        /// window. It converts realtimeSinceStartup seconds to whole microseconds.
        /// </summary>
        private ulong getMicroseconds()
        {
            return (ulong)(Time.realtimeSinceStartup * 1000000);
        }


        #endregion
        #endregion



        #region ------monitor frame time------



        /// <summary>
        /// For every mark, reduces the raw intervals gathered since the last call into one
        /// FrameRecord, holding their sum, largest value and count. It is called from Update and at
        /// the start of each enabled PrintLog.
        /// </summary>
        private void UpdateFrameMonitor()
        {
            if (!m_is_work)
            {
                return;
            }
            if (fame_static_flag)
            {
                stat_frame_start_time = (float)getMicroseconds();
                var enumerator = m_frame_time.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    TimeMarkInfo value = enumerator.Current.Value;
                    int list_count = value.interval_record.Count;
                    {
                        ulong temp_max_value = 0;
                        ulong temp_min_value = 999999999;
                        ulong temp_sum_value = 0;
                        // For example, intervals 120, 300 and 80 give total_time 500,
                        // max_call_use_time 300 and call_count 3.
                        for (int i = 0; i < value.interval_record.Count; ++i)
                        {
                            temp_max_value = temp_max_value < value.interval_record[i] ? value.interval_record[i] : temp_max_value;
                            temp_min_value = temp_min_value > value.interval_record[i] ? value.interval_record[i] : temp_min_value;
                            temp_sum_value += value.interval_record[i];
                        }
                        FrameRecord new_record = new FrameRecord();
                        new_record.total_time = temp_sum_value;
                        new_record.max_call_use_time = temp_max_value;
                        new_record.call_count = value.interval_record.Count;
                        enumerator.Current.Value.frame_record_list.Add(new_record);

                        // Clearing here makes the next FrameRecord cover only the calls recorded
                        // after this fold.
                        enumerator.Current.Value.interval_record.Clear();
                    }
                }
                // The enumerator is a struct obtained manually, so it is disposed explicitly after
                // the loop.
                enumerator.Dispose();
            }
        }

        #endregion


        #region ------Unity资源统计-----

        /// <summary>
        /// Counts every loaded Component by its full runtime type name, then sets five entries to
        /// the total loaded counts of those base types. Those keys are short names, so they stay
        /// separate from the namespaced component keys.
        /// </summary>
        void PrintUnityClass()
        {
            Dictionary<string, int> tempRes = new Dictionary<string, int>();

            //统计所有types
            Object[] components = Resources.FindObjectsOfTypeAll(typeof(Component));
            foreach (Object component in components)
            {
                string tname = component.GetType().ToString();
                if (tempRes.ContainsKey(tname))
                {
                    tempRes[tname]++;
                }
                else
                {
                    tempRes[tname] = 1;
                }
            }
            //额外把基础的gamobject and mesh and texture count输入进去
            tempRes["GameObject"] = Resources.FindObjectsOfTypeAll(typeof(GameObject)).Length;
            tempRes["Material"] = Resources.FindObjectsOfTypeAll(typeof(Material)).Length;
            tempRes["Mesh"] = Resources.FindObjectsOfTypeAll(typeof(Mesh)).Length;
            tempRes["Texture"] = Resources.FindObjectsOfTypeAll(typeof(Texture)).Length;
            tempRes["Shader"] = Resources.FindObjectsOfTypeAll(typeof(Shader)).Length;

            QLog.PerformanceLog("PrintUnityClassCount_begin");

            // Logs the number of distinct keys first, then the sum of all counts.
            QLog.PerformanceLog("obj count :  {0}", tempRes.Count);
            int sum = 0;

            foreach (KeyValuePair<string, int> kvp in tempRes)
            {
                sum += tempRes[kvp.Key];
            }
            QLog.PerformanceLog("all obj count sum:  {0}", sum);
            foreach (KeyValuePair<string, int> kvp in tempRes)
            {

                QLog.PerformanceLog("ObjectsTypeCount  {0} : {1}", kvp.Key, kvp.Value);
            }

            QLog.PerformanceLog("PrintUnityClassCount_end");
        }
        private float m_last_print_log_time = 0;
        private float m_current_time = 0;


        /// <summary>
        /// Every enabled call folds pending intervals through UpdateFrameMonitor before the
        /// interval check, even when nothing is printed. Output then runs in this order: forced
        /// extras, the frame section, then the memory section.
        /// </summary>
        public void PrintLog(bool force_flag = false)
        {
            if (!print_performance_log && !force_flag)
            {
                return;
            }
            m_current_time = Time.realtimeSinceStartup;
            UpdateFrameMonitor();

            // For example, with time_interval 25 and the last print at 100.0 s, a call at 120 s
            // returns and a call at 125.5 s prints. force_flag always passes.
            if (m_current_time - m_last_print_log_time > (float)time_interval || force_flag)
            {
                m_last_print_log_time = m_current_time;
            }
            else
            {
                return;
            }


            if (force_flag)
            {
                QLog.PerformanceLog("Mem|Reserved:" + XDevice.GetInstance().GetUsedMemory().ToString("d") +
                "|" + Instance.GetTotalReservedMemory().ToString("d"));
                // GetLuaCount returns KB, so integer division by 1024 gives whole MB.
                int sum = Instance.GetLuaCount() / 1024;
                QLog.PerformanceLog("Unity|Lua:" + Instance.GetTotalAllocatedMemory().ToString("d") + "|" + sum.ToString("d"));

                PrintUnityClass();
            }
            if (fame_static_flag)
            {
                QLog.PerformanceLog("**********frame_monitor**************" + Time.frameCount.ToString());
                string temp = string.Empty;
                temp = string.Format("{0, 42} {1, 5}KB  ", "total_time_per_frame", TIME_PER_FRAME.ToString("f0"));
                QLog.PerformanceLog(temp);
                var enumerator = m_frame_time.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // For each mark, combines the FrameRecords built since the last print into one
                    // StatInterval. It computes the mean time per fold, the mean calls per fold,
                    // the mean time per call, the largest fold and the largest single call.
                    ulong frame_ave = 0;
                    ulong frame_max_time = 0;
                    ulong frame_call_max_time = 0;
                    int frame_call_count_sum = 0;
                    List<FrameRecord> temp_array = enumerator.Current.Value.frame_record_list;
                    for (int i = 0; i < temp_array.Count; ++i)
                    {
                        frame_ave += temp_array[i].total_time;
                        frame_call_count_sum += temp_array[i].call_count;
                        if (frame_max_time < temp_array[i].total_time)
                        {
                            frame_max_time = temp_array[i].total_time;
                        }
                        if (frame_call_max_time < temp_array[i].max_call_use_time)
                        {
                            frame_call_max_time = temp_array[i].max_call_use_time;
                        }
                    }
                    StatInterval new_sil = new StatInterval();
                    new_sil.frame_ave = 0;
                    new_sil.frame_call_count_ave = 0;
                    // The guard leaves both averages at 0 when no fold has happened, which avoids
                    // division by zero.
                    if (temp_array.Count > 0)
                    {
                        // For example, folds with totals 500, 700 and 300 and call counts 3, 4 and
                        // 2 give frame_ave 1500/3 = 500, frame_call_count_ave 9/3 = 3, and
                        // frame_call_ave 1500/9 = 166.
                        new_sil.frame_ave = (int)frame_ave / temp_array.Count;
                        new_sil.frame_call_count_ave = frame_call_count_sum / temp_array.Count;
                    }
                    new_sil.frame_max_time = (float)frame_max_time;
                    new_sil.frame_call_max_time = (float)frame_call_max_time;
                    new_sil.frame_call_ave = 0;
                    // A mark whose folds saw no calls keeps frame_call_ave at 0.
                    if (frame_call_count_sum > 0)
                    {
                        new_sil.frame_call_ave = (int)frame_ave / frame_call_count_sum;
                    }
                    if (enumerator.Current.Value.sil.Count > DEFAULT_RECORD_LENGTH)
                    {
                        enumerator.Current.Value.sil.RemoveAt(0);
                    }
                    enumerator.Current.Value.sil.Add(new_sil);
                    // Clearing means the next print summarises only the folds made after this one.
                    enumerator.Current.Value.frame_record_list.Clear();
                    temp = string.Format("[CPU] {0, 20}   call_ave{1, 8}us    frame_ave{2, 8}us     frame_max_time{3,8}us     call_max_time{4,8}us", enumerator.Current.Value.mark_name, new_sil.frame_call_ave, new_sil.frame_ave, new_sil.frame_max_time, new_sil.frame_call_max_time);
                    QLog.PerformanceLog(temp);
                }
                enumerator.Dispose();

                {
                    // stat_frame_start_time is set in UpdateFrameMonitor at the start of this call,
                    // so this is the cost of this call's fold and print.
                    float cost_sc = getMicroseconds() - stat_frame_start_time;
                    temp = string.Format("{0, 8} {1, 8}", "stat_cost", cost_sc);
                    QLog.PerformanceLog(temp);

                    QLog.PerformanceLog("\n");
                }

            }
            // Update refreshes m_stat_queue, m_current_mem and m_total_stat_mem before they are
            // printed.
            if (mem_static_flag)
            {
                Update();
                string temp = string.Empty;
                QLog.PerformanceLog("**********memory_monitor**************");
                temp = string.Format("{0, 30} {1, 20}KB  ", "current_memory", m_current_mem.ToString("f0"));
                QLog.PerformanceLog(temp);
                // Share of used memory covered by the categories summed in Update, as
                // total*100/current.
                temp = string.Format("{0, 30} {1, 20}KB  {2, 14}% ", "total_stat_mem", m_total_stat_mem.ToString("f0"), ((m_total_stat_mem * 100) / m_current_mem).ToString("f2"));
                QLog.PerformanceLog(temp);
                foreach (string sKey in m_stat_queue.Keys)
                {
                    // Undoes the factor of 1000 stored by Update. The cast to int truncates the
                    // stored float before the division.
                    int stat_sz = (int)m_stat_queue[sKey] / 1000;
                    temp = string.Format("{0, 30} {1, 20}KB  {2, 14}% ", sKey, stat_sz.ToString(), ((stat_sz * 100f) / m_current_mem).ToString("f2"));
                    QLog.PerformanceLog(temp);
                }
                // After the table, logs the textures over 20 KB and the per-type object counts.
                ListTexture();
                ListMonobehaviour();
            }
            QLog.PerformanceLog("\n");

        }

        /// <summary>
        /// Bits per pixel for the listed formats. Any other format returns 0, so its computed size
        /// is 0.
        /// </summary>
        [DoNotToLua]
        private int GetBitsPerPixel(TextureFormat format)
        {
            switch (format)
            {
                case TextureFormat.Alpha8: //  Alpha-only texture format, 8 bit integer
                    return 8;
                case TextureFormat.ARGB4444: //  A 16 bits/pixel texture format. Texture stores color with an alpha channel.
                    return 16;
                case TextureFormat.RGBA4444:   //  A 16 bits/pixel texture format, with alpha channel.
                    return 16;
                case TextureFormat.RGB24:    // A color texture format, 8 bits per channel.
                    return 24;
                case TextureFormat.RGBA32:   //Color with alpha texture format, 8 bits per channel.
                    return 32;
                case TextureFormat.ARGB32:   //Color with alpha texture format, 8 bits per channel.
                    return 32;
                case TextureFormat.RGB565:   // A 16 bit color texture format.
                    return 16;
                case TextureFormat.DXT1:     // Compressed color texture format.
                    return 4;
                case TextureFormat.DXT5:    //	Compressed color with alpha channel texture format.
                    return 8;
                case TextureFormat.PVRTC_RGB2://	PowerVR (iOS) 2 bits/pixel compressed color texture format.
                    return 2;
                case TextureFormat.PVRTC_RGBA2: //	PowerVR (iOS) 2 bits/pixel compressed with alpha channel texture format.
                    return 2;
                case TextureFormat.PVRTC_RGB4://	PowerVR (iOS) 4 bits/pixel compressed color texture format.
                    return 4;
                case TextureFormat.PVRTC_RGBA4: //	PowerVR (iOS) 4 bits/pixel compressed with alpha channel texture format.
                    return 4;
                case TextureFormat.ETC_RGB4:// 	ETC (GLES2.0) 4 bits/pixel compressed RGB texture format.
                    return 4;
                case TextureFormat.ETC2_RGBA8://	ETC2 (GL ES 3.0) 8 bits/pixel compressed RGBA texture format.
                    return 8;
                case TextureFormat.BGRA32://	Color with alpha texture format, 8 bits per channel.
                    return 32;

                default:
                    return 0;
            }
        }

        [DoNotToLua]
        private int CalculateTextureSizeBytes(Texture tTexture)
        {
            int tWidth = tTexture.width;
            int tHeight = tTexture.height;
            if (tTexture is Texture2D)
            {
                Texture2D tTexture2D = tTexture as Texture2D;
                int bitsPerPixel = GetBitsPerPixel(tTexture2D.format);
                int mipMapCount = tTexture2D.mipmapCount;
                int mipLevel = 1;
                int tSize = 0;
                while (mipLevel <= mipMapCount)
                {
                    // The bytes are computed as pixels times bits divided by 8 in integer
                    // arithmetic. At 4 bits per pixel, a 1x1 level contributes 4/8 = 0.
                    tSize += tWidth * tHeight * bitsPerPixel / 8;
                    tWidth /= 2;
                    tHeight /= 2;
                    mipLevel++;
                }

                return tSize;
            }
            if (tTexture is Cubemap)
            {
                Cubemap tTextureCube = tTexture as Cubemap;
                int bitsPerPixel = GetBitsPerPixel(tTextureCube.format);
                return tWidth * tHeight * 6 * bitsPerPixel / 8;
            }
            return 0;
        }

        [DoNotToLua]
        public int StatTextureCnt()
        {
            Object[] tResourcesTextures = Resources.FindObjectsOfTypeAll(typeof(Texture));
            m_texture_cnt = tResourcesTextures.Length;
            tResourcesTextures = null;
            return m_texture_cnt;
        }

        [DoNotToLua]
        public float StatTextureMem()
        {
            m_texture_mem = 0;
            Object[] tResourcesTextures = Resources.FindObjectsOfTypeAll(typeof(Texture));

            foreach (Texture tTexture in tResourcesTextures)
            {
                m_texture_mem += Profiler.GetRuntimeMemorySize(tTexture);
            }
            tResourcesTextures = null;
            m_texture_mem = m_texture_mem / 1000 / 1024;
            return m_texture_mem;
        }

        [DoNotToLua]
        public void ListQueue()
        {
            QLog.PerformanceLog("**********queue monitorr**************");
            string temp = string.Empty;
            foreach (string sKey in QueueInfoMonitorMap.Keys)
            {
                QueueInfo now_info = QueueInfoMonitorMap[sKey];
                temp = string.Format("{0, 30} {1, 20}", sKey, (now_info.avg_record));
                QLog.PerformanceLog(temp);
            }
            QLog.PerformanceLog(string.Empty);
        }

        [DoNotToLua]
        public void ListShader()
        {
            QLog.PerformanceLog("**********shader monitorr**************");
            Shader[] resourcesShaders = (Shader[])Resources.FindObjectsOfTypeAll(typeof(Shader));

            // Comparing s2 against s1 reverses the order to descending. The size is queried again
            // on every comparison.
            System.Array.Sort(resourcesShaders, delegate (Shader s1, Shader s2) { return Profiler.GetRuntimeMemorySize(s2).CompareTo(Profiler.GetRuntimeMemorySize(s1)); });
            string temp = string.Empty;
            float sum = 0;
            int index = 0;
            foreach (Shader tShader in resourcesShaders)
            {
                index++;
                if (index < 20)
                {
                    temp = string.Format("{0, 80} {1, 20}kb", tShader.name, Profiler.GetRuntimeMemorySize(tShader) / 1000);
                    QLog.PerformanceLog(temp);
                }
                sum += Profiler.GetRuntimeMemorySize(tShader);

            }
            resourcesShaders = null;
            temp = string.Format("{0, 80} {1, 20}kb", "Shader Total ", sum / 1000);
            QLog.PerformanceLog(temp);
            QLog.PerformanceLog(string.Empty);
        }

        [DoNotToLua]
        public void ListTexture()
        {
            QLog.PerformanceLog("**********texture list**************");
            string temp = string.Empty;
            m_texture_mem = 0;
            int sz = 0;
            int index = 0;
            Texture[] resourcesTextures = (Texture[])Resources.FindObjectsOfTypeAll(typeof(Texture));

            System.Array.Sort(resourcesTextures, delegate (Texture t1, Texture t2) { return Profiler.GetRuntimeMemorySize(t2).CompareTo(Profiler.GetRuntimeMemorySize(t1)); });
            foreach (Texture tTexture in resourcesTextures)
            {
                index++;
                sz = Profiler.GetRuntimeMemorySize(tTexture) >> 10;
                m_texture_mem += sz;
                if (sz > 20)
                {
                    // The as-cast yields null for textures that are not Texture2D, so reading
                    // .format throws. The catch then prints the runtime type name in place of the
                    // format.
                    try
                    {
                        temp = string.Format("{0, 30} {1, 20}KB  {2, 20} ", tTexture.name, sz.ToString("f0"), (tTexture as Texture2D).format.ToString());
                        QLog.PerformanceLog(temp);
                    }
                    catch
                    {
                        temp = string.Format("{0, 30} {1, 20}KB  {2, 20} ", tTexture.name, sz.ToString("f0"), (tTexture.GetType()).ToString());
                        QLog.PerformanceLog(temp);
                    }
                }
            }
            resourcesTextures = null;
            temp = string.Format("{0, 30} {1, 20}Mb", "total_texture", (m_texture_mem / 1024).ToString("f0"));
            QLog.PerformanceLog(temp);
            QLog.PerformanceLog(string.Empty);
        }

        public float StatTotalMem()
        {
            AndroidJavaClass tActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject app = tActivity.GetStatic<AndroidJavaObject>("currentActivity");

            m_total_stat_mem = (float)(app.Call<long>("getNativeHeapAllocateSize") / 1024.0f / 1000.0f);

            return m_total_stat_mem;
        }

        public float StatMonoMem()
        {
            m_mono_mem = Profiler.GetMonoHeapSize() / 1000 / 1024;
            return m_mono_mem;
        }



        private int GetObjectsOfTypeAll(System.Type type)
        {
            if (type == null)
            {
                return 0;
            }
            Object[] objects = Resources.FindObjectsOfTypeAll(type);
            return objects.Length;
        }

        public int StatMeshCnt()
        {
            m_mesh_cnt = GetObjectsOfTypeAll(typeof(Mesh));
            return m_mesh_cnt;
        }

        public float StatMeshMem()
        {
            Object[] resourcesMesh = Resources.FindObjectsOfTypeAll(typeof(Mesh));
            m_mesh_mem = 0;
            foreach (Object tResource in resourcesMesh)
            {
                m_mesh_mem += Profiler.GetRuntimeMemorySize(tResource);
            }
            m_mesh_mem = m_mesh_mem / 1000 / 1024;
            return m_mesh_mem;
        }

        public int StatMaterialCnt()
        {
            m_material_cnt = GetObjectsOfTypeAll(typeof(Material));
            return m_material_cnt;
        }

        public float StatMaterialMem()
        {
            m_material_mem = 0;
            Object[] resourcesMaterials = Resources.FindObjectsOfTypeAll(typeof(Material));

            foreach (Object tMaterial in resourcesMaterials)
            {
                m_material_mem += Profiler.GetRuntimeMemorySize(tMaterial);
            }
            m_material_mem = m_material_mem / 1000 / 1024;
            return m_material_mem;
        }

        public int StatSceneGameObjects()
        {
            Object[] gameObjects = Resources.FindObjectsOfTypeAll(typeof(GameObject));
            m_scene_game_objects = gameObjects.Length;
            return m_scene_game_objects;
        }

        public int StatSceneObjects()
        {
            m_scene_object = 0;
            foreach (System.Type tType in m_type_array)
            {
                m_scene_object += GetObjectsOfTypeAll(tType);
            }

            return m_scene_object;
        }

        public int StatTotalObjects()
        {
            m_total_object = GetObjectsOfTypeAll(typeof(Object));
            return m_total_object;
        }

        [DoNotToLua]
        public Dictionary<string, int> GetQueue()
        {
            Dictionary<string, int> temp = new Dictionary<string, int>();
            foreach (string sKey in QueueInfoMonitorMap.Keys)
            {
                QueueInfo now_info = QueueInfoMonitorMap[sKey];
                temp.Add(sKey, now_info.avg_record);
            }
            return temp;
        }

        [DoNotToLua]
        public void RecordQueue(string queuname, int len)
        {
            if (!m_is_work)
            {
                return;
            }
            if (QueueInfoMonitorMap.ContainsKey(queuname))
            {

                QueueInfo tempInfo = QueueInfoMonitorMap[queuname];
                if (len > tempInfo.max_record)
                {
                    tempInfo.max_record = len;
                }
                if (len < tempInfo.min_record)
                {
                    tempInfo.min_record = len;
                }
                // Integer division, so odd sums round toward zero, for example (11 + 4) / 2 = 7.
                tempInfo.avg_record = (tempInfo.avg_record + len) / 2;
                tempInfo.now_record = len;
                QueueInfoMonitorMap.Remove(queuname);
                QueueInfoMonitorMap.Add(queuname, tempInfo);
            }
            else
            {
                QueueInfo now_info = new QueueInfo();
                now_info.max_record = len;
                now_info.min_record = len;
                now_info.avg_record = len;
                now_info.now_record = len;
                QueueInfoMonitorMap.Add(queuname, now_info);
            }
        }

        private void FontPresent(uint size)
        {
            m_front_present += size;
        }

        private void FontUnPresent(uint size)
        {
            m_front_unpresent += size;
        }

        /// <summary>
        /// Divides by 1000*1000 on a float, unlike the 1000*1024 used for the other categories.
        /// </summary>
        public float StatFontMem()
        {
            Object[] resourcesFonts = Resources.FindObjectsOfTypeAll(typeof(Font));
            m_font_mem = 0;
            if (resourcesFonts != null)
            {
                foreach (Object tFond in resourcesFonts)
                {
                    m_font_mem += Profiler.GetRuntimeMemorySize(tFond);
                }
            }
            m_font_mem = m_font_mem / 1000 / 1000;
            return m_font_mem;
        }

        public float StatPSMem()
        {
            Object[] resourcesPS = Resources.FindObjectsOfTypeAll(typeof(ParticleSystem));
            m_ps_mem = 0;
            if (resourcesPS != null)
            {
                foreach (Object tPS in resourcesPS)
                {
                    m_ps_mem += Profiler.GetRuntimeMemorySize(tPS);
                }
            }
            m_ps_mem = m_ps_mem / 1000 / 1000;
            return m_ps_mem;
        }

        public int StatPSCnt()
        {
            m_ps_cnt = 0;
            Object[] resourcesPS = Resources.FindObjectsOfTypeAll(typeof(ParticleSystem));
            HandleParticleCount(resourcesPS, ref m_ps_cnt);

            return m_ps_cnt;
        }


        public void StatUsedEffect()
        {
        }


        private string CaculateAEffecMem(ParticleInstance fx)
        {
            return string.Empty;
        }

        private void PrintEffectLog(List<AttachedFX> list)
        {
        }

        public void ListPS()
        {
            StatUsedEffect();
        }
        public void ListModel()
        {

        }

        public void StatLuaMem()
        {
            m_lua_mem = GetLuaCount() * 1000;
        }


        #region Lua内存统计
        public int GetLuaCount()
        {
            return LuaDLL.lua_gc(Singleton<LuaScriptMgr>.Instance.lua.L, LuaGCOptions.LUA_GCCOUNT, 0);
        }
        #endregion

        [DoNotToLua]
        public uint GetTotalAllocatedMemory()
        {
            return Profiler.GetTotalAllocatedMemory() / (1024 * 1024);
        }

        [DoNotToLua]
        public uint GetTotalReservedMemory()
        {
            return Profiler.GetTotalReservedMemory() / (1024 * 1024);
        }

        public void StatLuaScriptMem(float sz)
        {
            m_lua_script_pack_mem = Singleton<LuaLoader>.Instance.GetLuaPakCount();
        }


        public float StatShaderMem()
        {
            m_shader_mem = 0;
            Object[] resourcesShaders = Resources.FindObjectsOfTypeAll(typeof(Shader));

            foreach (Object tShader in resourcesShaders)
            {
                m_shader_mem += Profiler.GetRuntimeMemorySize(tShader);
            }
            m_shader_mem = m_shader_mem / 1024 / 1000;
            return m_shader_mem;
        }
        public float StatAnimationClipsMem()
        {
            m_animationclips_mem = 0;
            Object[] resourcesAnimationClips = Resources.FindObjectsOfTypeAll(typeof(AnimationClip));

            foreach (AnimationClip tAnimationClip in resourcesAnimationClips)
            {
                m_animationclips_mem += Profiler.GetRuntimeMemorySize(tAnimationClip);
            }
            m_animationclips_mem = m_animationclips_mem / 1024 / 1000;
            return m_animationclips_mem;
        }


        [DoNotToLua]
        public float StatManagedHeapReservedUnusedSize()
        {
            m_managedheap_reservedunsed_mem = (float)Profiler.GetTotalUnusedReservedMemory();
            return m_managedheap_reservedunsed_mem;
        }

        [DoNotToLua]
        public float StatManagedHeapUsedSize()
        {
            m_managedheap_used_mem = (float)Profiler.usedHeapSize;
            return m_managedheap_used_mem;
        }

        public int GetCurrentMem()
        {
            return Singleton<XDevice>.Instance.GetUsedMemory();
        }

        /// <summary>
        /// 打印某个时间点的内存排查关键点
        /// </summary>
        /// <param name="mark_name">关键点标识</param>
        /// 
        public void ProccessMemMark(string mark_name)
        {
            if (!mem_static_flag)
            {
                return;
            }
            int sz = Singleton<XDevice>.Instance.GetUsedMemory();
            QLog.PerformanceLog("[sMemMark] " + mark_name + "  " + sz + " M");
        }

        #region 打印内存统计日志

        #region 统计bind内存数量

        public float GetLuaBindMem()
        {
            return m_end_bind_lua_mem - m_start_bind_lua_mem;
        }

        public float GetRequireLuaMem()
        {
            return m_end_require_lua - m_start_require_lua;
        }
        #endregion
        #endregion
        #region 打印部位信息

        #region 返回音效相关资源的大小
        public float GetSoundMem()
        {
            float totalSize = 0.0f;

            //获取所有创建的AudioSource大小
            Object[] resourcesAS = Resources.FindObjectsOfTypeAll(typeof(AudioSource));
            foreach (Object obj in resourcesAS)
            {
                AudioSource audioSource = obj as AudioSource;
                totalSize += Profiler.GetRuntimeMemorySize(audioSource);
            }
            //获取所有创建的AudioClip大小
            resourcesAS = Resources.FindObjectsOfTypeAll(typeof(AudioClip));
            foreach (Object obj in resourcesAS)
            {
                AudioClip clip = obj as AudioClip;
                totalSize += Profiler.GetRuntimeMemorySize(clip);
            }

            return totalSize/1024.0f; //kb
        }

        #endregion
        
        public void StatVerticesAndTriangles()
        {
            Object[] resourcesGameObject = Resources.FindObjectsOfTypeAll(typeof(GameObject));
            HandleVerticesInfo(resourcesGameObject, ref m_vertices, ref m_meshTriangles, ref m_skinnedMeshTriangles, ref m_meshCount);
        }
        private void HandleParticleCount(Object[] objs, ref int particleCount)
        {
            particleCount = 0;
            foreach (ParticleSystem go in objs)
            {
                particleCount += go.particleCount;
            }
        }

        void DictionarySort(ref Dictionary<string, int> dic)
        {
            if (dic.Count > 0)
            {
                List<KeyValuePair<string, int>> myList = new List<KeyValuePair<string, int>>(dic);
                myList.Sort(delegate (KeyValuePair<string, int> s1, KeyValuePair<string, int> s2) { return s2.Value.CompareTo(s1.Value); });
                dic.Clear();
                foreach (KeyValuePair<string, int> kvp in myList)
                {
                    dic.Add(kvp.Key, kvp.Value);
                }

            }
        }

        void ListMonobehaviour()
        {
            Object[] resourcesGameObject = Resources.FindObjectsOfTypeAll(typeof(Object));
            //统计
            Object[] resourcesBehaviour = Resources.FindObjectsOfTypeAll(typeof(Behaviour));
            Dictionary<string, int> objectCount = new Dictionary<string, int>();

            foreach (Object obj in resourcesGameObject)
            {
                // Skips entries that compare equal to null, so destroyed objects are not counted.
                if (obj == null || obj.Equals(null))
                {
                    continue;
                }
                //处理封包
                GameObject tgameObject = obj as GameObject;
                if (tgameObject != null && !tgameObject.Equals(null))
                {
                    // Counts components on this GameObject and its descendants, so a component can
                    // be counted again under each GameObject whose subtree contains it.
                    Object[] resourcesDesTestChild = tgameObject.GetComponentsInChildren(typeof(Component));  //typeof(Object)也进去了 因为gameObject.getComponentInChildren 会有循环 一直找到
                    //增加统计
                    if (resourcesDesTestChild != null && !resourcesDesTestChild.Equals(null))
                    {
                        foreach (Object child in resourcesDesTestChild)
                        {
                            if (child == null || child.Equals(null))
                            {
                                continue;
                            }
                            string tname = (child.GetType()).ToString();
                            if (string.IsNullOrEmpty(tname))
                            {
                                continue;
                            }
                            if (objectCount.ContainsKey(tname))
                            {
                                objectCount[tname]++;
                            }
                            else
                            {

                                objectCount.Add(tname, 1);
                            }
                        }
                    }
                }

                string tname1 = (obj.GetType()).ToString();
                if (!string.IsNullOrEmpty(tname1) && objectCount.ContainsKey(tname1))
                {
                    objectCount[tname1]++;
                }
                else if (!string.IsNullOrEmpty(tname1))
                {

                    objectCount.Add(tname1, 1);
                }
            }
            resourcesGameObject = null;
            //统计
            foreach (Object obj in resourcesBehaviour)
            {
                if (obj == null || obj.Equals(null))
                {
                    continue;
                }
                //增加统计
                if (objectCount.ContainsKey(obj.name))
                {
                    objectCount[obj.name]++;
                }
                else
                {
                    objectCount.Add(obj.name, 1);
                }
            }

            QLog.PerformanceLog("**********Object monitorr**************");
            DictionarySort(ref objectCount);
            string temp = string.Empty;
            float sum = 0;
            int index = 0;
            foreach (string okey in objectCount.Keys)
            {
                index++;
                // The index is incremented before the test, so at most 49 rows print, while the
                // sum covers every key.
                if (index < 50)
                {
                    temp = string.Format("{0, 80} {1, 20}", okey, (objectCount[okey]));
                    QLog.PerformanceLog(temp);
                }
                sum += objectCount[okey];
            }
            resourcesGameObject = null;
            objectCount.Clear();
            temp = string.Format("{0, 80} {1, 20}", "Object Count Total ", sum);
            QLog.PerformanceLog(temp);
            QLog.PerformanceLog(string.Empty);
        }
        private void HandleVerticesInfo(Object[] objs, ref int vertices, ref int meshTriangles, ref int skinnedMeshTriangles, ref int meshCount)
        {
            vertices = 0;
            skinnedMeshTriangles = 0;
            meshTriangles = 0;
            meshCount = 0;
            foreach (GameObject go in objs)
            {
                HandleMeshFilterInfo(go, ref vertices, ref meshTriangles, ref meshCount);
                HandleSkinnedMeshRendererInfo(go, ref vertices, ref skinnedMeshTriangles, ref meshCount);
            }
        }

        private void HandleMeshFilterInfo(GameObject go, ref int vertices, ref int meshTriangles, ref int meshCount)
        {
            Component[] meshFilters = go.GetComponents(typeof(MeshFilter));
            for (int i = 0; i < meshFilters.Length; ++i)
            {
                MeshFilter meshFilter = (MeshFilter)meshFilters[i];
                if (meshFilter != null && meshFilter.sharedMesh != null && meshFilter.sharedMesh.isReadable)
                {
                    vertices += meshFilter.sharedMesh.vertexCount;
                    meshTriangles += meshFilter.sharedMesh.triangles.Length / 3;
                }
                meshCount++;
            }
        }

        private void HandleSkinnedMeshRendererInfo(GameObject go, ref int vertices, ref int skinnedMeshTriangles, ref int meshCount)
        {
            Component[] smrs = go.GetComponents(typeof(SkinnedMeshRenderer));
            for (int i = 0; i < smrs.Length; ++i)
            {
                SkinnedMeshRenderer smr = (SkinnedMeshRenderer)smrs[i];
                if (smr != null && smr.sharedMesh != null && smr.sharedMesh.isReadable)
                {
                    vertices += smr.sharedMesh.vertexCount;
                    skinnedMeshTriangles += smr.sharedMesh.triangles.Length / 3;
                }
                meshCount++;
            }
        }
        #endregion
        #endregion

        #region ---memory stat together with frame--

        /// <summary>
        /// 在for循环中统计
        /// </summary>
        /// <param name="time_flag"></param>
        /// <param name="mark_name"></param>
        /// <param name="data_level"></param>
        public void BeginForRecord(int time_flag, string mark_name, int data_level)
        {
            StartMarkTime(time_flag, mark_name, data_level);
            if (m_frame_time.ContainsKey(time_flag))
            {
                m_frame_time[time_flag].in_for_record = true;
                m_frame_time[time_flag].cur_for_record_time = 0;
            }
        }

        /// <summary>
        /// 在for循环中统计
        /// </summary>
        /// <param name="time_flag"></param>
        /// <param name="mark_name"></param>
        /// <param name="data_level"></param>
        public void EndForRecord(int time_flag, string mark_name, int data_level)
        {
            // Appends the total accumulated by EndMarkTime as a single interval. It does nothing
            // if the mark was never created.
            if (m_frame_time.ContainsKey(time_flag))
            {
                m_frame_time[time_flag].interval_record.Add(m_frame_time[time_flag].cur_for_record_time);
            }
        }

        /// <summary>
        /// 开始统计时间
        /// </summary>
        /// <param name="time_flag"> If the flag is NULL, Use "Function Address" instead! </param>
        public void StartMarkTime(int time_flag, string mark_name, int data_level = 0)
        {
            if (!fame_static_flag)
            {
                return;
            }
            if (!m_frame_time.ContainsKey(time_flag))
            {

                List<int> visit_flags = new List<int>();
                visit_flags.Add(11000000);
                bool is_visit = false;
                for (int i = 0; i < visit_flags.Count; ++i)
                {
                    if (visit_flags[i] == time_flag)
                    {
                        is_visit = true;
                        break;
                    }
                }
                TimeMarkInfo TimeMark = new TimeMarkInfo();
                TimeMark.is_visit = is_visit;
                TimeMark.mark_name = mark_name;
                TimeMark.start_time = getMicroseconds();
                TimeMark.start_count = 1;
                TimeMark.interval_record = new List<ulong>();
                TimeMark.in_for_record = false;
                TimeMark.cur_for_record_time = 0;
                TimeMark.frame_record_list = new List<FrameRecord>();
                TimeMark.sil = new List<StatInterval>();
                m_frame_time.Add(time_flag, TimeMark);
            }
            else
            {
                // The time is taken only when the count reaches 1 after incrementing, which
                // happens when it was 0 after a completed span.
                m_frame_time[time_flag].start_count++;
                if (m_frame_time[time_flag].start_count == 1)
                {
                    m_frame_time[time_flag].start_time = getMicroseconds();
                }
            }
        }

        /// <summary>
        /// 结束统计时间
        /// </summary>
        public void EndMarkTime(int time_flag)
        {
            if (!fame_static_flag)
            {
                return;
            }
            if (m_frame_time.ContainsKey(time_flag))
            {
                m_frame_time[time_flag].start_count--;
                if (m_frame_time[time_flag].start_count == 0)
                {
                    ulong cost = getMicroseconds() - m_frame_time[time_flag].start_time;
                    if (print_performance_log && cost > 1000)
                    {
                        string temp = string.Format("[CPU_frame]{0,20} {1, 20} {2,10}us", Time.frameCount, m_frame_time[time_flag].mark_name, cost);
                        QLog.PerformanceLog(temp);
                    }
                    // In accumulate mode, the span is added to the running total for EndForRecord.
                    // Otherwise it is stored as its own interval.
                    if (m_frame_time[time_flag].in_for_record)
                    {
                        m_frame_time[time_flag].cur_for_record_time += cost;
                    }
                    else
                    {
                        m_frame_time[time_flag].interval_record.Add(cost);
                    }

                }

            }
        }

        /// <summary>
        /// 开始统计时间
        /// </summary>
        /// <param name="time_flag"> If the flag is NULL, Use "Function Address" instead! </param>
        public void StartLuaMarkTime(int time_flag, string mark_name)
        {
            // The offset puts Lua flags in their own key range of the shared map. For example, Lua
            // flag 5 becomes key 90000005.
            StartMarkTime(90000000 + time_flag, mark_name, 0);
        }

        /// <summary>
        /// 结束统计时间
        /// </summary>
        public void EndLuaMarkTime(int time_flag)
        {

            // Uses the same offset as StartLuaMarkTime so the key matches the one opened there.
            EndMarkTime(90000000 + time_flag);
        }

        public void PushMarkTime(int time_flag, ulong time)
        {
            // Depends on m_is_work rather than fame_static_flag. A time pushed for a flag with no
            // entry yet is dropped.
            if (!m_is_work)
            {
                return;
            }
            if (m_frame_time.ContainsKey(time_flag))
            {
                m_frame_time[time_flag].interval_record.Add(time);
            }
        }


        [DoNotToLua]
        public Dictionary<int, TimeMarkInfo> GetTimeMarkInfo()
        {
            return m_frame_time;
        }




        #endregion


        public void BeginObjectLeakChecks()
        {
            // m_checking_leaks stops a second Begin from replacing the baseline. Unused assets are
            // unloaded and a GC is run before both snapshots are taken.
            if (!m_checking_leaks)
            {
                m_checking_leaks = true;
                m_gameobject_record.Clear();
                m_object_record.Clear();
                Resources.UnloadUnusedAssets();
                System.GC.Collect();
                m_gameobject_record = new List<GameObject>(Resources.FindObjectsOfTypeAll(typeof(GameObject)) as GameObject[]);
                m_object_record = new List<Object>(Resources.FindObjectsOfTypeAll(typeof(Object)));
            }
        }


        public void EndObjectLeakChecks()
        {
            // Takes new snapshots and logs the objects now present that were absent from the
            // baseline, using Except under default equality. It does nothing unless a check is in
            // progress.
            if (m_checking_leaks)
            {
                m_checking_leaks = false;
                List<GameObject> now_gameobject_record = new List<GameObject>(Resources.FindObjectsOfTypeAll(typeof(GameObject)) as GameObject[]);
                List<Object> now_object_record = new List<Object>(Resources.FindObjectsOfTypeAll(typeof(Object)));
                var gameobject_delta = now_gameobject_record.Except(m_gameobject_record);
                var object_delta = now_object_record.Except(m_object_record);

                QLog.PerformanceLog("--------------------------------------------- ------------------------------------");
                QLog.PerformanceLog("--------------------------------------------- ------------------------------------");
                QLog.PerformanceLog("--------------------------------------------- ------------------------------------");
                QLog.PerformanceLog("-----------------------------delta GameObject ------------------------------------");
                QLog.PerformanceLog("-----------------------------before count : " + m_gameobject_record.Count.ToString());
                QLog.PerformanceLog("-----------------------------after count : " + now_gameobject_record.Count.ToString());
                foreach (GameObject item in gameobject_delta)
                {
                    QLog.PerformanceLog("name:" + item.name);

                }
                QLog.PerformanceLog("--------------------------------------------- ------------------------------------");
                QLog.PerformanceLog("--------------------------------------------- ------------------------------------");
                QLog.PerformanceLog("--------------------------------------------- ------------------------------------");
                QLog.PerformanceLog("-----------------------------delta Object ------------------------------------");
                QLog.PerformanceLog("-----------------------------before count : " + m_object_record.Count.ToString());
                QLog.PerformanceLog("-----------------------------after count : " + now_object_record.Count.ToString());
                foreach (Object item in object_delta)
                {
                    QLog.PerformanceLog("name:" + item.name + "  type:" + ((item.GetType()).ToString()));
                }
                QLog.PerformanceLog("--------------------------------------------- ------------------------------------");
                QLog.PerformanceLog("--------------------------------------------- ------------------------------------");
                QLog.PerformanceLog("--------------------------------------------- ------------------------------------");
                // Only the Object baseline is cleared here. The GameObject baseline stays until
                // the next BeginObjectLeakChecks clears it.
                m_object_record.Clear();
            }
        }

        float total_effect__mem = 0;
        float total_effect_texture_mem = 0;
        /// <summary>
        /// True from BeginObjectLeakChecks until EndObjectLeakChecks. EndObjectLeakChecks ignores
        /// calls while it is false.
        /// </summary>
        bool m_checking_leaks = false;
        /// <summary>
        /// A value type, so every change made through a copy has to be written back into
        /// QueueInfoMonitorMap, as RecordQueue does.
        /// </summary>
        private struct QueueInfo
        {
            public int max_record;
            public int min_record;
            public int avg_record;
            public int now_record;
        };
    }
}
