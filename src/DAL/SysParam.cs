/*
 * Reads system parameters by an optional filter, or only those whose type equals StampTaxType.
 */
using System.Data;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class SysParam
    {
        /// <summary>
        /// 印花税目录的参数类型
        /// </summary>
        public const string StampTaxType = "StampTax";

        /// <summary>
        /// Ordered by parameter type, then by parameter number.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelper.Query("SELECT * FROM SysParam" + DbHelper.Where(strWhere) + " ORDER BY FParamType, FParamNo");
        }

        /// <summary>
        /// 获取印花税目录
        /// </summary>
        public DataSet GetStampTaxList()
        {
            // The type is bound as a parameter and not written into the SQL text.
            return DbHelper.Query("SELECT * FROM SysParam WHERE FParamType=$1 ORDER BY FParamNo", StampTaxType);
        }

        public NetDiskPRJ.Model.SysParam DataRowToModel(DataRow row)
        {
            return DbHelper.ToModel<NetDiskPRJ.Model.SysParam>(row);
        }
    }
}
