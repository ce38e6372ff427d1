/*
 * Report-template access through one readonly DAL RptTemplate instance made with the object.
 * Single-record methods key on a decimal template ID and return the DAL's result unchanged.
 * GetModelList and GetListByFContent both take the first table of a DAL DataSet and map it through
 * DataTableToList, which skips rows the DAL maps to null. ExistsFFilename lets a caller check for
 * a file name before calling Add.
 */
using System.Data;
using System.Collections.Generic;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;


namespace NetDiskPRJ.BLL
{
    public class RptTemplate
    {
        private readonly NetDiskPRJ.DAL.RptTemplate dal = new NetDiskPRJ.DAL.RptTemplate();

        #region BasicMethod
        public decimal Add(NetDiskPRJ.Model.RptTemplate model)
        {
            // The id comes back as a decimal, the same type that GetModel, Delete and
            // GetModelAddFStdTemplateFileName take.
            return dal.Add(model);
        }

        /// <summary>
        /// 根据指定的FFilename是否已经存在，以便于插入
        /// </summary>
        /// <param name="FFilename"></param>
        /// <returns></returns>
        public bool ExistsFFilename(string FFilename)
        {
            return dal.ExistsFFilename(FFilename);
        }

        /// <summary>
        /// 更新模板内容
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateFContent(NetDiskPRJ.Model.RptTemplate model)
        {
            // Only the content update goes through this call, while Update sends the whole model
            // to a different DAL method; which columns each writes is set in the DAL.
            return dal.UpdateFContent(model);
        }

        /// <summary>
        /// 根据模板id得到一个对象实体
        /// </summary>
        public NetDiskPRJ.Model.RptTemplate GetModelAddFStdTemplateFileName(decimal FRptTemplateID)
        {

            // Uses the same decimal key as GetModel but calls a separate DAL method.
            return dal.GetModelAddFStdTemplateFileName(FRptTemplateID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public NetDiskPRJ.Model.RptTemplate GetModel(decimal FRptTemplateID)
        {

            return dal.GetModel(FRptTemplateID);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(NetDiskPRJ.Model.RptTemplate model)
        {

            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(decimal FRptTemplateID)
        {

            return dal.Delete(FRptTemplateID);
        }

        /// <summary>
        /// 得到特定分类目录下的对象实体列表
        /// </summary>
        public List<NetDiskPRJ.Model.RptTemplate> GetListByFContent(string strWhere)
        {
            DataSet ds = dal.GetListByFContent(strWhere);
            // The filter text goes to GetListByFContent rather than GetList; only the first result
            // table is converted.
            return DataTableToList(ds.Tables[0]);
        }
        #endregion
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<NetDiskPRJ.Model.RptTemplate> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }


        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        public List<NetDiskPRJ.Model.RptTemplate> DataTableToList(DataTable dt)
        {
            List<NetDiskPRJ.Model.RptTemplate> modelList = new List<NetDiskPRJ.Model.RptTemplate>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NetDiskPRJ.Model.RptTemplate model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Uses the field-level dal; a row mapped to null is skipped, and an empty
                    // table gives an empty list.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }

                }
            }
            return modelList;
        }
    }
}
