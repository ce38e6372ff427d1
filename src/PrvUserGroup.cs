/*
 * Manages links between users and permission groups through the DAL PrvUserGroup class, building a
 * new DAL object in every method. The two readers, one by user log ID and one by a filter string,
 * take the first table of the DAL's DataSet and map it in the private DataTableToList. The add and
 * delete calls return the DAL's bool unchanged.
 */
using System.Data;
using System.Collections.Generic;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;
namespace NetDiskPRJ.BLL
{
    /// <summary>
    /// 用户组
    /// </summary>
    public class PrvUserGroup
    {
        public PrvUserGroup()
        { }

        /// <summary>
        /// 获取某一用户的组
        /// </summary>
        public List<NetDiskPRJ.Model.PrvUserGroup> GetGrpListByLogid(string logID)
        {
            NetDiskPRJ.DAL.PrvUserGroup dal = new NetDiskPRJ.DAL.PrvUserGroup();
            DataSet ds = dal.GetGrpListByLogid(logID);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<NetDiskPRJ.Model.PrvUserGroup> GetModelList(string strWhere)
        {
            NetDiskPRJ.DAL.PrvUserGroup dal = new NetDiskPRJ.DAL.PrvUserGroup();
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 删除某一权限组的用户关系
        /// </summary>
        public bool DeleteGrpById(string groupNo)
        {
            NetDiskPRJ.DAL.PrvUserGroup dal = new NetDiskPRJ.DAL.PrvUserGroup();
            // Only the group number is passed, unlike DeleteGrpUser, which needs both a log ID and
            // a group number.
            return dal.DeleteGrpById(groupNo);
        }

        /// <summary>
        /// 增加一个用户组
        /// </summary>
        public bool AddGrpUser(NetDiskPRJ.Model.PrvUserGroup model)
        {
            NetDiskPRJ.DAL.PrvUserGroup dal = new NetDiskPRJ.DAL.PrvUserGroup();
            // AddGrpUser forwards to the DAL method named Add, so the names on the two layers
            // differ.
            return dal.Add(model);
        }

        /// <summary>
        /// 删除一条用户组
        /// </summary>
        public bool DeleteGrpUser(NetDiskPRJ.Model.PrvUserGroup model)
        {
            NetDiskPRJ.DAL.PrvUserGroup dal = new NetDiskPRJ.DAL.PrvUserGroup();
            // The model is read only for FLogID and FGroupNo; a null model throws
            // NullReferenceException here before the DAL is reached.
            return dal.Delete(model.FLogID,model.FGroupNo);
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private List<NetDiskPRJ.Model.PrvUserGroup> DataTableToList(DataTable dt)
        {
            NetDiskPRJ.DAL.PrvUserGroup dal = new NetDiskPRJ.DAL.PrvUserGroup();
            List<NetDiskPRJ.Model.PrvUserGroup> modelList = new List<NetDiskPRJ.Model.PrvUserGroup>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NetDiskPRJ.Model.PrvUserGroup model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows that DataRowToModel turns into null are left out of the list.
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
