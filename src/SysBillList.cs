/*
 * Lists and updates system bill definitions through the DAL SysBillList class, with a new DAL
 * object per method. GetSysBillListAll asks for a list with no filter and converts its first table
 * in the private DataTableToList. UpdateBySysBillModelList passes the caller's whole list to the
 * DAL's UpdateByModelList.
 */
using System.Data;
using System.Collections.Generic;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;
namespace NetDiskPRJ.BLL
{
    /// <summary>
    /// 系统单据列表
    /// </summary>
    public class SysBillList
    {
        public SysBillList()
        { }

        /// <summary>
        /// 组织系统单据
        /// </summary>
        public System.Collections.Generic.List<NetDiskPRJ.Model.SysBillList> GetSysBillListAll()
        {
            NetDiskPRJ.DAL.SysBillList dal = new NetDiskPRJ.DAL.SysBillList();
            // An empty filter string is passed, so no caller condition narrows the rows.
            DataSet ds = dal.GetList(""); //一般情况下是取所有的列
            return DataTableToList(ds.Tables[0]);
        }

        public void UpdateBySysBillModelList(System.Collections.Generic.List<NetDiskPRJ.Model.SysBillList> ModelUpdateList)
        {
            NetDiskPRJ.DAL.SysBillList dal = new NetDiskPRJ.DAL.SysBillList();
            // The list is forwarded as one batch, and nothing is returned to the caller.
            dal.UpdateByModelList(ModelUpdateList);
        }

        #region ExtensionMethod 扩展方法
        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private System.Collections.Generic.List<NetDiskPRJ.Model.SysBillList> DataTableToList(DataTable dt)
        {
            NetDiskPRJ.DAL.SysBillList dal = new NetDiskPRJ.DAL.SysBillList();
            System.Collections.Generic.List<NetDiskPRJ.Model.SysBillList> modelList = new System.Collections.Generic.List<NetDiskPRJ.Model.SysBillList>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NetDiskPRJ.Model.SysBillList model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Null models are dropped; an empty table gives an empty list.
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
