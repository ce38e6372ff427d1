/*
 * Business-layer access to permission-group menu records, passing each request to the data-access
 * class of the same name. Every method creates its own DAL instance, so the object keeps no state
 * between calls. The read methods take the first table of the returned DataSet and convert its
 * rows to models through DataTableToList. The add and delete methods return the DAL's boolean
 * result directly.
 */
using System.Data;
using System.Collections.Generic;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;
using PrvGrpMenuDAL = NetDiskPRJ.DAL.PrvGrpMenu;
using PrvGrpMenuModel = NetDiskPRJ.Model.PrvGrpMenu;
namespace NetDiskPRJ.BLL
{
    /// <summary>
    /// 权限组菜单
    /// </summary>
    public class PrvGrpMenu
    {
        /// <summary>
        /// 权限组菜单
        /// </summary>
        public PrvGrpMenu()
        {
        }
        #region  BasicMethod

       /// <summary>
       /// 获取某个权限组下的菜单
       /// </summary>
       /// <param name="groupNo">权限组编号</param>
       /// <returns></returns>
        public List<PrvGrpMenuModel> GetMenuListByGrpid(string groupNo)
        {
            PrvGrpMenuDAL dal = new PrvGrpMenuDAL();
            DataSet ds =dal.GetMenuListByGrpid(groupNo);
            // Only the first table of the DataSet is read.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// DataTable转List
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private List<PrvGrpMenuModel> DataTableToList(DataTable dt)
        {
            // This DAL instance is used only to map each row to a model.
            PrvGrpMenuDAL dal = new PrvGrpMenuDAL();
            List<PrvGrpMenuModel> modelList = new List<PrvGrpMenuModel>();
            int rowsCount = dt.Rows.Count;
            // An empty table gives an empty list, not null.
            if (rowsCount > 0)
            {
                PrvGrpMenuModel model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model =dal.DataRowToModel(dt.Rows[n]);
                    // Rows the DAL maps to null are skipped, so the list can be shorter than the
                    // table: five rows with one null mapping give four models.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获取所有菜单
        /// </summary>
        /// <returns></returns>
        public List<PrvGrpMenuModel> GetAllMenuList()
        {
            PrvGrpMenuDAL dal = new PrvGrpMenuDAL();
            // This follows the same conversion path as GetMenuListByGrpid; only the DAL query
            // differs.
            DataSet ds = dal.GetList("");
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 给权限组分配菜单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddGrpMneu(PrvGrpMenuModel model)
        {
            PrvGrpMenuDAL dal = new PrvGrpMenuDAL();
            return dal.Add(model);
        }

        /// <summary>
        /// 删除组下的某个菜单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool DeleteGrpMenu(PrvGrpMenuModel model)
        {
            PrvGrpMenuDAL dal = new PrvGrpMenuDAL();
            // The delete is keyed only by menu item name and group number, so the model's other
            // fields are ignored.
            return dal.Delete(model.FMenuItemName,model.FGroupNo);
        }
        #endregion  BasicMethod
    }
}
