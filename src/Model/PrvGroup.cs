/*
 * Permission group row: a group number and its display name.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 权限组
    /// </summary>
    [Serializable]
    public class PrvGroup
    {
        public string FGroupNo { get; set; }
        public string FGroupName { get; set; }
    }
}
