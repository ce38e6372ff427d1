/*
 * One changed field of a project: table, field, old and new value and the login. FUpdateTime is
 * stamped when left unset, and the KPI report counts these rows per login.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 资料修改日志
    /// </summary>
    [Serializable]
    public class InfoUpdateFieldLog
    {
        public int FID { get; set; }
        public string FProjectID { get; set; }
        public string FTableName { get; set; }
        public string FFieldName { get; set; }
        public string FOldValue { get; set; }
        public string FNewValue { get; set; }
        public string FLogID { get; set; }
        public DateTime? FUpdateTime { get; set; }
    }
}
