/*
 * Writes field-change log rows in one transaction and reads them back as models ordered by FID,
 * either by a filter or by project.
 */
using System.Collections.Generic;
using System.Linq;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 资料修改日志
    /// </summary>
    public class InfoUpdateFieldLog
    {
        /// <summary>
        /// 在一个事务中增加多条日志，未给时间时取服务器时间
        /// </summary>
        public void Add(List<NetDiskPRJ.Model.InfoUpdateFieldLog> modelList)
        {
            // One INSERT per model, with parameters in the listed column order. A null FUpdateTime
            // takes the server's local timestamp.
            DbHelper.ExecuteTran(modelList.Select(m => ("INSERT INTO InfoUpdateFieldLog(FProjectID, FTableName, FFieldName, FOldValue, FNewValue, FLogID, FUpdateTime) VALUES($1, $2, $3, $4, $5, $6, COALESCE($7, localtimestamp))",
                new object[] { m.FProjectID, m.FTableName, m.FFieldName, m.FOldValue, m.FNewValue, m.FLogID, m.FUpdateTime })).ToList());
        }

        public List<NetDiskPRJ.Model.InfoUpdateFieldLog> GetModelList(string strWhere)
        {
            // An empty filter returns every log row. Ordering by FID gives a stable order.
            return DbHelper.QueryList<NetDiskPRJ.Model.InfoUpdateFieldLog>("SELECT * FROM InfoUpdateFieldLog" + DbHelper.Where(strWhere) + " ORDER BY FID");
        }

        public List<NetDiskPRJ.Model.InfoUpdateFieldLog> GetModelListByProject(string projectID)
        {
            // The project ID is bound, not spliced, and the rows come back in FID order.
            return DbHelper.QueryList<NetDiskPRJ.Model.InfoUpdateFieldLog>("SELECT * FROM InfoUpdateFieldLog WHERE FProjectID=$1 ORDER BY FID", projectID);
        }
    }
}
