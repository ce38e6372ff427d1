/*
 * Membership row linking one login to one permission group.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 用户组
    /// </summary>
    [Serializable]
    public class PrvUserGroup
    {
        public string FLogID { get; set; }
        public string FGroupNo { get; set; }
    }
}
