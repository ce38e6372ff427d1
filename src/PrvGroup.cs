/*
 * Manages permission groups by delegating to the DAL PrvGroup class, with a new DAL object made
 * inside every method. The two list readers differ only in the filter: GetList passes an empty
 * string and GetModelList passes the caller's text. Both send the first table of the result
 * through the private DataTableToList. The exists, add, update and delete calls return the DAL's
 * bool unchanged.
 */
using System.Data;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;
namespace NetDiskPRJ.BLL
{
    /// <summary>
    /// 权限组设置
    /// </summary>
    public class PrvGroup
    {
        public PrvGroup()
        { }

        /// <summary>
        /// 获取实体列表
        /// </summary>
        /// <returns>List<T></returns>
        public System.Collections.Generic.List<NetDiskPRJ.Model.PrvGroup> GetList()
        {
            NetDiskPRJ.DAL.PrvGroup dal = new NetDiskPRJ.DAL.PrvGroup();
            // The filter passed is the empty string; which rows that selects is decided by the
            // DAL's GetList.
            DataSet ds = dal.GetList("");
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取实体列表
        /// </summary>
        /// <param name="where"></param>
        /// <returns>List<T></returns>
        public System.Collections.Generic.List<NetDiskPRJ.Model.PrvGroup> GetModelList(string where)
        {
            NetDiskPRJ.DAL.PrvGroup dal = new NetDiskPRJ.DAL.PrvGroup();
            DataSet ds = dal.GetList(where);
            return DataTableToList(ds.Tables[0]);
        }

        #region ExtensionMethod
        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns>List<T></returns>
        private System.Collections.Generic.List<NetDiskPRJ.Model.PrvGroup> DataTableToList(DataTable dt)
        {
            // Private, so callers only reach it through GetList and GetModelList; rows that
            // DataRowToModel maps to null are skipped.
            NetDiskPRJ.DAL.PrvGroup dal = new NetDiskPRJ.DAL.PrvGroup();
            System.Collections.Generic.List<NetDiskPRJ.Model.PrvGroup> modelList = new System.Collections.Generic.List<NetDiskPRJ.Model.PrvGroup>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NetDiskPRJ.Model.PrvGroup model;
                for (int n = 0; n < rowsCount; n++)
                {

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

        /// <summary>
        /// Returns the DAL's answer for the group number as is; nothing here trims or checks the
        /// input.
        /// </summary>
        public bool ExistsGrp(string groupNo)
        {
            NetDiskPRJ.DAL.PrvGroup dal = new NetDiskPRJ.DAL.PrvGroup();
            return dal.ExistsGrp(groupNo);
        }
        public bool Add(NetDiskPRJ.Model.PrvGroup model)
        {
            NetDiskPRJ.DAL.PrvGroup dal = new NetDiskPRJ.DAL.PrvGroup();
            return dal.Add(model);
        }
        public bool Update(NetDiskPRJ.Model.PrvGroup model)
        {
            NetDiskPRJ.DAL.PrvGroup dal = new NetDiskPRJ.DAL.PrvGroup();
            return dal.Update(model);
        }
        public bool Delete(string groupNo)
        {
            NetDiskPRJ.DAL.PrvGroup dal = new NetDiskPRJ.DAL.PrvGroup();
            return dal.Delete(groupNo);
        }



    }
}
