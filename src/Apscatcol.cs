/*
 * Business-layer wrapper over the DAL Apscatcol class. Each public method builds a fresh DAL
 * object and forwards the call. For reads, it turns the returned rows into model objects through
 * DataTableToList. No state is kept between calls, so the methods can be called in any order.
 */
using System.Data;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;
namespace NetDiskPRJ.BLL
{
    /// <summary>
    /// 系统列权限
    /// </summary>
    public class Apscatcol
    {
        public Apscatcol()
        { }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.List<NetDiskPRJ.Model.Apscatcol> GetListds()
        {
            NetDiskPRJ.DAL.Apscatcol dal = new NetDiskPRJ.DAL.Apscatcol();
            DataSet ds = dal.GetListds();
            // Only the first table of the returned DataSet is read; any further tables are
            // ignored.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.List<NetDiskPRJ.Model.Apscatcol> GetTrackColumn(string aps_tnam)
        {
            NetDiskPRJ.DAL.Apscatcol dal = new NetDiskPRJ.DAL.Apscatcol();
            // Here the DAL hands back a DataTable directly, so it goes straight to DataTableToList
            // without a DataSet step.
            return DataTableToList(dal.GetTrackColumn(aps_tnam));
        }

        public void UpdateByModelList(System.Collections.Generic.List<NetDiskPRJ.Model.Apscatcol> ModelUpdateList)
        {
            NetDiskPRJ.DAL.Apscatcol dal = new NetDiskPRJ.DAL.Apscatcol();
            dal.UpdateByModelList(ModelUpdateList);
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        public System.Collections.Generic.List<NetDiskPRJ.Model.Apscatcol> DataTableToList(DataTable dt)
        {
            NetDiskPRJ.DAL.Apscatcol dal = new NetDiskPRJ.DAL.Apscatcol();
            System.Collections.Generic.List<NetDiskPRJ.Model.Apscatcol> modelList = new System.Collections.Generic.List<NetDiskPRJ.Model.Apscatcol>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NetDiskPRJ.Model.Apscatcol model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows for which DataRowToModel returns null are dropped, so the list can be
                    // shorter than the table; an empty table gives an empty list, never null.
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
