/*
 * Row of the column catalogue: a table, a column and its label, with aps_track set on the columns
 * GetTrackColumn returns.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 系统列
    /// </summary>
    [Serializable]
    public class Apscatcol
    {
        public string aps_tnam { get; set; }
        public string aps_cnam { get; set; }
        public string aps_clabl { get; set; }
        public bool aps_track { get; set; }
    }
}
