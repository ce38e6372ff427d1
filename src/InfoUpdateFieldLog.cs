/*
 * Forwards change-log writes and reads to a new DAL InfoUpdateFieldLog object per call. Unlike the
 * other list readers here, the DAL returns typed model lists itself, so no row conversion happens
 * in this class.
 */
using System.Collections.Generic;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;
namespace NetDiskPRJ.BLL
{
    /// <summary>
    /// 资料修改日志
    /// </summary>
    public class InfoUpdateFieldLog
    {
        public InfoUpdateFieldLog()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(List<NetDiskPRJ.Model.InfoUpdateFieldLog> modelList)
        {
            NetDiskPRJ.DAL.InfoUpdateFieldLog dal = new NetDiskPRJ.DAL.InfoUpdateFieldLog();
            // The whole list goes to the DAL in one call; nothing is returned to report how many
            // rows were added.
            dal.Add(modelList);
        }

        public List<NetDiskPRJ.Model.InfoUpdateFieldLog> GetModelList(string strWhere)
        {
            NetDiskPRJ.DAL.InfoUpdateFieldLog dal = new NetDiskPRJ.DAL.InfoUpdateFieldLog();
            return dal.GetModelList(strWhere);
        }

        public List<NetDiskPRJ.Model.InfoUpdateFieldLog> GetModelListByProject(string projectID)
        {
            NetDiskPRJ.DAL.InfoUpdateFieldLog dal = new NetDiskPRJ.DAL.InfoUpdateFieldLog();
            return dal.GetModelListByProject(projectID);
        }
        #endregion


    }
}
