/*
 * System parameter row grouped by FParamType; GetStampTaxList returns rows of the stamp tax type
 * alone.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 系统参数
    /// </summary>
    [Serializable]
    public class SysParam
    {
        public string FParamType { get; set; }
        public string FParamNo { get; set; }
        public string FParamName { get; set; }
        public string FParamValue { get; set; }
    }
}
