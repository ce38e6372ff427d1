/*
 * Loads permission rows through the DAL PrvAllowData class and maps them to model objects.
 * GetModelList fetches a DataSet for a filter and hands its first table to DataTableToList, which
 * uses its own new DAL object for DataRowToModel.
 */
using System.Data;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;
namespace NetDiskPRJ.BLL
{
    /// <summary>
    /// 对象或列表权限
    /// </summary>
    public class PrvAllowData
    {
        public PrvAllowData()
        { }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.List<NetDiskPRJ.Model.PrvAllowData> GetModelList(string strWhere)
        {
            NetDiskPRJ.DAL.PrvAllowData dal = new NetDiskPRJ.DAL.PrvAllowData();
            DataSet ds = dal.GetList(strWhere);
            // Tables beyond the first are ignored.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        public System.Collections.Generic.List<NetDiskPRJ.Model.PrvAllowData> DataTableToList(DataTable dt)
        {
            NetDiskPRJ.DAL.PrvAllowData dal = new NetDiskPRJ.DAL.PrvAllowData();
            System.Collections.Generic.List<NetDiskPRJ.Model.PrvAllowData> modelList = new System.Collections.Generic.List<NetDiskPRJ.Model.PrvAllowData>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NetDiskPRJ.Model.PrvAllowData model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Each row is mapped by the DAL; a null model is left out, so an empty or
                    // all-null table returns an empty list.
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
