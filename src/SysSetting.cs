/*
 * Wraps database-level services: setting the connection string, a connection test, server time,
 * online users, logging and fetching chosen columns. Most methods build a new DAL SysSetting
 * object, while GetOnlineList and GetGridRowNewData use the readonly SysSettingDAL field. AddLog
 * goes to the DAL Apslogrec class instead. Whether a new DAL object sees a string set by
 * SetSqlConnectionString depends on the DAL, not on this class.
 */
using System;
using System.Data;
using System.Collections.Generic;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;
namespace NetDiskPRJ.BLL
{
    /// <summary>
    /// 系统设置
    /// </summary>
    public class SysSetting
    {
        private readonly NetDiskPRJ.DAL.SysSetting SysSettingDAL = new NetDiskPRJ.DAL.SysSetting();
        public SysSetting()
        { }
      
        #region  BasicMethod
        /// <summary>
        /// 设置字符串
        /// </summary>
        public void SetSqlConnectionString(string sqlString)
        {
            NetDiskPRJ.DAL.SysSetting dal = new NetDiskPRJ.DAL.SysSetting();
            // The string is handed to a fresh DAL object that is discarded after the call.
            dal.SetSqlConnectionString(sqlString);
        }
        /// <summary>
        /// 获取服务器端时间
        /// </summary>
        public DateTime GetServerDatetime()
        {
            NetDiskPRJ.DAL.SysSetting dal = new NetDiskPRJ.DAL.SysSetting();
            return dal.GetServerDatetime();
        }

        /// <summary>
        /// 增加一条日志数据
        /// </summary>
        public bool AddLog(NetDiskPRJ.Model.Apslogrec model)
        {
            NetDiskPRJ.DAL.Apslogrec dal = new NetDiskPRJ.DAL.Apslogrec();
            // Log writes go through the DAL Apslogrec class rather than SysSetting; the DAL's bool
            // is returned as is.
            return dal.Add(model);
        }

        /// <summary>
        /// 数据库连接测试
        /// </summary>
        public int DBConnectTest()
        {
            NetDiskPRJ.DAL.SysSetting dal = new NetDiskPRJ.DAL.SysSetting();
            return dal.DBConnectTest();
        }
        public void CloseSqlConnection()
        {
            NetDiskPRJ.DAL.SysSetting dal = new NetDiskPRJ.DAL.SysSetting();
             dal.CloseSqlConnection();
        }

        /// <summary>
        /// 获取数据库在线数量
        /// </summary>
        public int GetOnlineCount(string appName)
        {
            NetDiskPRJ.DAL.SysSetting dal = new NetDiskPRJ.DAL.SysSetting();
            return dal.GetOnlineCount(appName);
        }

        /// <summary>
        /// 获取在线列表
        /// </summary>
        public DataSet GetOnlineList(string appName, string logidname)
        {
            return SysSettingDAL.GetOnlineList(appName, logidname);
        }

        /// <summary>
        /// 从数据库取回指定列的数据
        /// </summary>
        public DataTable GetGridRowNewData(List<string> colFiledList, string tableName, string strWhere)
        {
            // The column names, table name and filter are forwarded unchanged, and a DataTable,
            // not a DataSet, comes back.
            return SysSettingDAL.GetGridRowNewData(colFiledList, tableName, strWhere);
        }

        #endregion  BasicMethod
    }
}
