/*
 * Reads template categories through one readonly DAL RptTemplateClass instance. GetModelList turns
 * the first table of the DAL's DataSet into models, and GetFStdTemplateFileName returns the DAL's
 * string for a category number.
 */
using System.Data;
using System.Collections.Generic;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;

namespace NetDiskPRJ.BLL
{
    public class RptTemplateClass
    {
        private readonly NetDiskPRJ.DAL.RptTemplateClass dal = new NetDiskPRJ.DAL.RptTemplateClass();


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<NetDiskPRJ.Model.RptTemplateClass> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Tables after the first are not read.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        public List<NetDiskPRJ.Model.RptTemplateClass> DataTableToList(DataTable dt)
        {
            List<NetDiskPRJ.Model.RptTemplateClass> modelList = new List<NetDiskPRJ.Model.RptTemplateClass>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NetDiskPRJ.Model.RptTemplateClass model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models from DataRowToModel are skipped, so an empty or unmapped table
                    // gives an empty list.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }

                }
            }
            return modelList;
        }

        /// <summary>
        /// 通过目录编号得到模版名字
        /// </summary>
        public string GetFStdTemplateFileName(string FRptTemplateClassNo)
        {

            // The category number is passed as a string, and the DAL's answer is returned
            // unchanged.
            return dal.GetFStdTemplateFileName(FRptTemplateClassNo);
        }
    }
}
