/*
 * Controls the shared connection string, tests the connection and clears the connection pool. It
 * reads server time and session data from pg_stat_activity, and fetches chosen columns of any
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 系统设置
    /// </summary>
    public class SysSetting
    {
        /// <summary>
        /// 设置以后所有数据访问使用的连接字符串
        /// </summary>
        public void SetSqlConnectionString(string sqlString)
        {
            // The value is static, so it changes every later call from every DAL class.
            DbHelper.ConnectionString = sqlString;
        }

        /// <summary>
        /// 获取服务器端时间
        /// </summary>
        public DateTime GetServerDatetime()
        {
            // localtimestamp is the server's local time without a time zone.
            return Convert.ToDateTime(DbHelper.Scalar("SELECT localtimestamp"));
        }

        /// <summary>
        /// 数据库连接测试：能连上为 1，否则为 0
        /// </summary>
        public int DBConnectTest()
        {
            // Any exception from opening the connection returns 0, so a bad string and an
            // unreachable server look the same.
            try
            {
                using (DbHelper.Open())
                {
                    return 1;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// 清空该连接字符串的连接池，会话离开服务器
        /// </summary>
        public void CloseSqlConnection()
        {
            // The connection is created only to name the pool. It is never opened.
            using (NpgsqlConnection conn = new NpgsqlConnection(DbHelper.ConnectionString))
            {
                NpgsqlConnection.ClearPool(conn);
            }
        }

        /// <summary>
        /// 获取数据库在线数量
        /// </summary>
        public int GetOnlineCount(string appName)
        {
            // application_name comes from the Application Name setting of the connection string,
            // so only sessions opened with that name are counted.
            return Convert.ToInt32(DbHelper.Scalar("SELECT COUNT(*) FROM pg_stat_activity WHERE application_name=$1", appName));
        }

        /// <summary>
        /// 获取在线列表：登录名(列名为 logidname)、客户端地址、登录时间
        /// </summary>
        public DataSet GetOnlineList(string appName, string logidname)
        {
            // Double quotes in logidname are doubled, so a"b becomes the quoted column name
            // "a""b".
            return DbHelper.Query("SELECT usename AS \"" + logidname.Replace("\"", "\"\"") + "\", client_addr, backend_start FROM pg_stat_activity WHERE application_name=$1", appName);
        }

        /// <summary>
        /// 从数据库取回指定列的数据
        /// </summary>
        public DataTable GetGridRowNewData(List<string> colFiledList, string tableName, string strWhere)
        {
            // Column names are joined with commas into the SELECT list, and only the first result
            // table is returned.
            return DbHelper.Query("SELECT " + string.Join(",", colFiledList) + " FROM " + tableName + DbHelper.Where(strWhere)).Tables[0];
        }
    }
}
