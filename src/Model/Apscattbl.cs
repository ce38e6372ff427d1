/*
 * Row of the table catalogue, pairing a table name with its label.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 数据库表
    /// </summary>
    [Serializable]
    public class Apscattbl
    {
        public string aps_tnam { get; set; }
        public string aps_tlabl { get; set; }
    }
}
