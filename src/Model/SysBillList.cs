/*
 * System bill row: a bill number and the name shown for it.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 系统单据
    /// </summary>
    [Serializable]
    public class SysBillList
    {
        public string FBillNo { get; set; }
        public string FBillName { get; set; }
    }
}
