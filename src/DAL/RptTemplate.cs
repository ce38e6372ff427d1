/*
 * Stores report templates with their class number, file name and content. Add lets the database
 * assign FRptTemplateID and returns it. The updates change either the content alone or the class
 * and file name. Single reads return a model or null, and list reads return DataSets ordered by
 * ID.
 */
using System;
using System.Data;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 报表模板
    /// </summary>
    public class RptTemplate
    {
        /// <summary>
        /// 增加一个模板，返回新的 FRptTemplateID
        /// </summary>
        public decimal Add(NetDiskPRJ.Model.RptTemplate model)
        {
            // RETURNING sends back the generated ID as a scalar, which is converted to decimal.
            return Convert.ToDecimal(DbHelper.Scalar("INSERT INTO RptTemplate(FRptTemplateClassNo, FFilename, FContent) VALUES($1, $2, $3) RETURNING FRptTemplateID",
                model.FRptTemplateClassNo, model.FFilename, model.FContent));
        }

        public bool ExistsFFilename(string FFilename)
        {
            // Checks across all classes, not only within one class.
            return DbHelper.Exists("RptTemplate", "FFilename", FFilename);
        }

        /// <summary>
        /// 只更新模板内容
        /// </summary>
        public bool UpdateFContent(NetDiskPRJ.Model.RptTemplate model)
        {
            // Only FRptTemplateID and FContent of the model are used.
            return DbHelper.Execute("UPDATE RptTemplate SET FContent=$2 WHERE FRptTemplateID=$1", model.FRptTemplateID, model.FContent) > 0;
        }

        /// <summary>
        /// 更新目录和文件名，内容不变
        /// </summary>
        public bool Update(NetDiskPRJ.Model.RptTemplate model)
        {
            return DbHelper.Execute("UPDATE RptTemplate SET FRptTemplateClassNo=$2, FFilename=$3 WHERE FRptTemplateID=$1", model.FRptTemplateID, model.FRptTemplateClassNo, model.FFilename) > 0;
        }

        public NetDiskPRJ.Model.RptTemplate GetModel(decimal FRptTemplateID)
        {
            // Null when no template has this ID.
            return DbHelper.QueryModel<NetDiskPRJ.Model.RptTemplate>("SELECT * FROM RptTemplate WHERE FRptTemplateID=$1", FRptTemplateID);
        }

        /// <summary>
        /// 模板连同其目录的标准模板文件名
        /// </summary>
        public NetDiskPRJ.Model.RptTemplate GetModelAddFStdTemplateFileName(decimal FRptTemplateID)
        {
            // The LEFT JOIN keeps templates whose class is missing, and their standard file name
            // stays null. ToModel copies it only if the model has a matching property.
            return DbHelper.QueryModel<NetDiskPRJ.Model.RptTemplate>("SELECT t.*, c.FStdTemplateFileName FROM RptTemplate t LEFT JOIN RptTemplateClass c ON c.FRptTemplateClassNo=t.FRptTemplateClassNo WHERE t.FRptTemplateID=$1", FRptTemplateID);
        }

        public bool Delete(decimal FRptTemplateID)
        {
            return DbHelper.Execute("DELETE FROM RptTemplate WHERE FRptTemplateID=$1", FRptTemplateID) > 0;
        }

        /// <summary>
        /// 模板列表，不含内容
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // FContent is not selected, so the list stays small.
            return DbHelper.Query("SELECT FRptTemplateID, FRptTemplateClassNo, FFilename FROM RptTemplate" + DbHelper.Where(strWhere) + " ORDER BY FRptTemplateID");
        }

        /// <summary>
        /// 模板列表，含内容
        /// </summary>
        public DataSet GetListByFContent(string strWhere)
        {
            // Every column is selected, FContent included.
            return DbHelper.Query("SELECT * FROM RptTemplate" + DbHelper.Where(strWhere) + " ORDER BY FRptTemplateID");
        }

        public NetDiskPRJ.Model.RptTemplate DataRowToModel(DataRow row)
        {
            return DbHelper.ToModel<NetDiskPRJ.Model.RptTemplate>(row);
        }
    }
}
