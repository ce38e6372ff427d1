/*
 * Loads system parameters through the DAL SysParam class as model lists. GetModelList uses a
 * caller filter and GetStampTaxList a fixed DAL query. Both send the first table of the result to
 * DataTableToList, which builds its own DAL object to map rows.
 */
using System.Data;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;
namespace NetDiskPRJ.BLL
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class SysParam
    {
        public SysParam()
        { }
        #region  BasicMethod

        /// <summary>
        /// 获取实体列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns>List<T></returns>
        public System.Collections.Generic.List<NetDiskPRJ.Model.SysParam> GetModelList(string strWhere)
        {
            NetDiskPRJ.DAL.SysParam dal = new NetDiskPRJ.DAL.SysParam();
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] of the DataSet is converted.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取印花税目录
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<NetDiskPRJ.Model.SysParam> GetStampTaxList()
        {
            NetDiskPRJ.DAL.SysParam dal = new NetDiskPRJ.DAL.SysParam();
            // No filter is taken here; the selection lives in the DAL's GetStampTaxList.
            DataSet ds = dal.GetStampTaxList();
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns>List<T></returns>
        public System.Collections.Generic.List<NetDiskPRJ.Model.SysParam> DataTableToList(DataTable dt)
        {
            // DataTableToList is public, so a caller holding its own DataTable can map it without
            // running a query.
            NetDiskPRJ.DAL.SysParam dal = new NetDiskPRJ.DAL.SysParam();
            System.Collections.Generic.List<NetDiskPRJ.Model.SysParam> modelList = new System.Collections.Generic.List<NetDiskPRJ.Model.SysParam>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NetDiskPRJ.Model.SysParam model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Each row is mapped by DataRowToModel; nulls are skipped, so the result is
                    // never null but may be empty.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }

                }
            }
            return modelList;
        }
        #endregion
    }
}
