/*
 * Lists system bills by an optional filter and saves new bill names for a list of bills in one
 * transaction.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 系统单据
    /// </summary>
    public class SysBillList
    {
        public DataSet GetList(string strWhere)
        {
            // Bills come back ordered by bill number.
            return DbHelper.Query("SELECT * FROM SysBillList" + DbHelper.Where(strWhere) + " ORDER BY FBillNo");
        }

        /// <summary>
        /// 在一个事务中按单据号保存单据名称
        /// </summary>
        public void UpdateByModelList(List<NetDiskPRJ.Model.SysBillList> ModelUpdateList)
        {
            // One UPDATE per model, keyed by FBillNo. A bill number with no row changes nothing
            // and raises no error.
            DbHelper.ExecuteTran(ModelUpdateList.Select(m => ("UPDATE SysBillList SET FBillName=$2 WHERE FBillNo=$1", new object[] { m.FBillNo, m.FBillName })).ToList());
        }

        public NetDiskPRJ.Model.SysBillList DataRowToModel(DataRow row)
        {
            return DbHelper.ToModel<NetDiskPRJ.Model.SysBillList>(row);
        }
    }
}
