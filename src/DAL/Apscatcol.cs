/*
 * Reads the column catalogue: all columns ordered by table and column, or only the tracked columns
 * of one table. Saves each column's label and tracking flag, with all updates run in one
 * transaction. Rows are turned into models by matching column names to property names.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 系统列
    /// </summary>
    public class Apscatcol
    {
        public DataSet GetListds()
        {
            return DbHelper.Query("SELECT * FROM Apscatcol ORDER BY aps_tnam, aps_cnam");
        }

        /// <summary>
        /// 该表中记录修改日志的列
        /// </summary>
        public DataTable GetTrackColumn(string aps_tnam)
        {
            // aps_track is used directly as the condition, so only rows whose flag is true are
            // returned, ordered by column name.
            return DbHelper.Query("SELECT * FROM Apscatcol WHERE aps_tnam=$1 AND aps_track ORDER BY aps_cnam", aps_tnam).Tables[0];
        }

        /// <summary>
        /// 在一个事务中保存各列的标题和日志标志
        /// </summary>
        public void UpdateByModelList(List<NetDiskPRJ.Model.Apscatcol> ModelUpdateList)
        {
            // Builds one UPDATE per model, keyed by table name and column name. The array order
            // gives $1 to $4. An empty list opens a transaction and commits nothing.
            DbHelper.ExecuteTran(ModelUpdateList.Select(m => ("UPDATE Apscatcol SET aps_clabl=$3, aps_track=$4 WHERE aps_tnam=$1 AND aps_cnam=$2",
                new object[] { m.aps_tnam, m.aps_cnam, m.aps_clabl, m.aps_track })).ToList());
        }

        public NetDiskPRJ.Model.Apscatcol DataRowToModel(DataRow row)
        {
            return DbHelper.ToModel<NetDiskPRJ.Model.Apscatcol>(row);
        }
    }
}
