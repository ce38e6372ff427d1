/*
 * Reads report template classes and looks up a class's standard template file name by its class
 * number.
 */
using System.Data;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 报表模板目录
    /// </summary>
    public class RptTemplateClass
    {
        public DataSet GetList(string strWhere)
        {
            // Classes come back ordered by class number.
            return DbHelper.Query("SELECT * FROM RptTemplateClass" + DbHelper.Where(strWhere) + " ORDER BY FRptTemplateClassNo");
        }

        public NetDiskPRJ.Model.RptTemplateClass DataRowToModel(DataRow row)
        {
            return DbHelper.ToModel<NetDiskPRJ.Model.RptTemplateClass>(row);
        }

        /// <summary>
        /// 通过目录编号得到标准模板文件名
        /// </summary>
        public string GetFStdTemplateFileName(string FRptTemplateClassNo)
        {
            // Null when the class does not exist or has no file name.
            return DbHelper.Scalar("SELECT FStdTemplateFileName FROM RptTemplateClass WHERE FRptTemplateClassNo=$1", FRptTemplateClassNo) as string;
        }
    }
}
