/*
 * Petty cash balance of one year; GetModelListAll returns these sorted by ascending year.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 零用金年度余额
    /// </summary>
    [Serializable]
    public class SmallFundYearBal
    {
        public decimal FYear { get; set; }
        public decimal FBalAmount { get; set; }
    }
}
