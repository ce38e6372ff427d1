/*
 * User row keyed by FLogID; UpdateLoginInfo sets the version and IP address and stamps the login
 * time itself.
 */
using System;

namespace NetDiskPRJ.Model
{
    /// <summary>
    /// 用户
    /// </summary>
    [Serializable]
    public class PrvUser
    {
        public string FLogID { get; set; }
        public string FUserName { get; set; }
        public string FPassword { get; set; }
        public string FVersion { get; set; }
        public string FIPAddr { get; set; }
        public DateTime? FLoginTime { get; set; }
    }
}
