/*
 * Writes a single log row and reads log rows back as models, with an optional row limit and
 * filter.
 */
using System.Collections.Generic;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 系统日志
    /// </summary>
    public class Apslogrec
    {
        /// <summary>
        /// 增加一条日志，未给时间时取服务器时间
        /// </summary>
        public bool Add(NetDiskPRJ.Model.Apslogrec model)
        {
            // A null log_time becomes NULL, so COALESCE stores the server's current local
            // timestamp instead.
            return DbHelper.Execute("INSERT INTO Apslogrec(user_id, log_time, log_text) VALUES($1, COALESCE($2, localtimestamp), $3)",
                model.user_id, model.log_time, model.log_text) > 0;
        }

        /// <summary>
        /// 获得前 top 条日志，top 为空时取全部
        /// </summary>
        public List<NetDiskPRJ.Model.Apslogrec> GetList(string top, string strWhere, string filedOrder)
        {
            // An empty top binds NULL, and PostgreSQL treats LIMIT NULL as no limit. A top that is
            // not an integer makes int.Parse throw.
            return DbHelper.QueryList<NetDiskPRJ.Model.Apslogrec>("SELECT * FROM Apslogrec" + DbHelper.Where(strWhere) + filedOrder + " LIMIT $1",
                string.IsNullOrEmpty(top) ? null : (object)int.Parse(top));
        }
    }
}
