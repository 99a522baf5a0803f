/*
 * Plain data holder with public fields only; the empty constructor leaves the lists null and every
 * other field at its default.
 */
using System.Collections.Generic;

namespace StatManager
{
    public class TimeMarkInfo
    {
        public bool is_visit;
        public string mark_name;
        public ulong start_time;
        public int start_count;
        public List<ulong> interval_record;
        public bool in_for_record;
        public ulong cur_for_record_time;
        public List<FrameRecord> frame_record_list;
        public List<StatInterval> sil;

        public TimeMarkInfo()
        {
        }
    }
}
