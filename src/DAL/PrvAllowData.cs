/*
 * Reads data permission rows by an optional filter and maps a row to a model.
 */
using System.Data;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 对象或列表权限
    /// </summary>
    public class PrvAllowData
    {
        public DataSet GetList(string strWhere)
        {
            // A blank filter returns every row, in no set order.
            return DbHelper.Query("SELECT * FROM PrvAllowData" + DbHelper.Where(strWhere));
        }

        public NetDiskPRJ.Model.PrvAllowData DataRowToModel(DataRow row)
        {
            return DbHelper.ToModel<NetDiskPRJ.Model.PrvAllowData>(row);
        }
    }
}
