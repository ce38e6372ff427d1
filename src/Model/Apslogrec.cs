/*
 * System log row; when it is added without log_time, the tests read one back filled in.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 系统日志
    /// </summary>
    [Serializable]
    public class Apslogrec
    {
        public int seq_id { get; set; }
        public string user_id { get; set; }
        public DateTime? log_time { get; set; }
        public string log_text { get; set; }
    }
}
