/*
 * Business-layer entry for user records, passwords, login data and the KPI report; every method
 * creates its own DAL PrvUser object and forwards its arguments unchanged. SavePrvUser hands the
 * new users, changed users, user-group links and data permissions to the DAL in one call, so how
 * they are written together is decided there. GetModelList reads the first table of the DAL's
 * DataSet, and DataTableToList maps each row, leaving out rows that map to null.
 */
using System.Data;
using System.Collections.Generic;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;
namespace NetDiskPRJ.BLL
{
    /// <summary>
    /// 用户
    /// </summary>
    public class PrvUser
    {
        public PrvUser()
        { }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string logID)
        {
            NetDiskPRJ.DAL.PrvUser dal = new NetDiskPRJ.DAL.PrvUser();
            return dal.Exists(logID);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string FLogID)
        {
            NetDiskPRJ.DAL.PrvUser dal = new NetDiskPRJ.DAL.PrvUser();
            // Delete returns nothing, so the caller cannot tell from this method whether a row was
            // removed.
            dal.Delete(FLogID);
        }

        /// <summary>
        /// 保存用户、权限
        /// </summary>
        public void SavePrvUser(List<NetDiskPRJ.Model.PrvUser> AddPrvUser, List<NetDiskPRJ.Model.PrvUser> UpdatePrvUser, List<NetDiskPRJ.Model.PrvUserGroup> PrvUserGroupList, List<NetDiskPRJ.Model.PrvAllowData> PrvAllowDataList)
        {
            NetDiskPRJ.DAL.PrvUser dal = new NetDiskPRJ.DAL.PrvUser();
            // All four lists are passed together in this order: added users, updated users, user
            // groups, allowed data.
            dal.SavePrvUser(AddPrvUser, UpdatePrvUser,PrvUserGroupList, PrvAllowDataList);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<NetDiskPRJ.Model.PrvUser> GetModelList(string strWhere)
        {
            NetDiskPRJ.DAL.PrvUser dal = new NetDiskPRJ.DAL.PrvUser();
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        public List<NetDiskPRJ.Model.PrvUser> DataTableToList(DataTable dt)
        {
            NetDiskPRJ.DAL.PrvUser dal = new NetDiskPRJ.DAL.PrvUser();
            List<NetDiskPRJ.Model.PrvUser> modelList = new List<NetDiskPRJ.Model.PrvUser>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NetDiskPRJ.Model.PrvUser model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Each row goes through the DAL's DataRowToModel; a null result is skipped,
                    // and an empty table returns an empty list, not null.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }

                }
            }
            return modelList;
        }

        /// <summary>
        /// 更新一条用户名的密码
        /// </summary>
        public bool UpdatePassword(string logid, string password)
        {
            NetDiskPRJ.DAL.PrvUser dal = new NetDiskPRJ.DAL.PrvUser();
            // Returns the DAL's bool for the given log ID and password, passing both values on as
            // received.
            return dal.UpdatePassword(logid, password);
        }


        /// <summary>
        /// 获取用户的密码
        /// </summary>
        public string GetUserPassword(string logID)
        {
            NetDiskPRJ.DAL.PrvUser dal = new NetDiskPRJ.DAL.PrvUser();
            return dal.GetUserPassword(logID);
        }

        /// <summary>
        /// 更新用户登录信息
        /// </summary>
        public void UpdateLoginInfo(string logID, string version, string ipaddr)
        {
            NetDiskPRJ.DAL.PrvUser dal = new NetDiskPRJ.DAL.PrvUser();
            // Version and IP address are forwarded as given; nothing is returned.
            dal.UpdateLoginInfo(logID, version, ipaddr);
        }

        /// <summary>
        /// 获取名称
        /// </summary>
        public string GetUserFullname(string logID)
        {
            NetDiskPRJ.DAL.PrvUser dal = new NetDiskPRJ.DAL.PrvUser();
            return dal.GetUserFullname(logID);
        }

        /// <summary>
        /// 获取用户KPI统计报表
        /// </summary>
        public DataSet GetKPIReport(string beginDate, string endDate)
        {
            NetDiskPRJ.DAL.PrvUser dal = new NetDiskPRJ.DAL.PrvUser();
            // Both dates are passed as strings, so their format must be one the DAL accepts; the
            // DataSet comes back unconverted.
            return dal.GetKPIReport(beginDate, endDate);
        }


    }
}
