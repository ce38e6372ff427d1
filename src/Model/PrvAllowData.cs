/*
 * Gives a login one allowed data item, stated as a type and a value.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 对象或列表权限
    /// </summary>
    [Serializable]
    public class PrvAllowData
    {
        public string FLogID { get; set; }
        public string FDataType { get; set; }
        public string FDataValue { get; set; }
    }
}
