/*
 * Every DAL class goes through this: each call opens its own connection from the static connection
 * string, runs the command and disposes of it. Arguments bind in order to $1, $2 and so on. Query
 * results become DataSets, or models through ToModel, which copies each column into the public
 * property of the same name. ExecuteTran runs a list of commands on one connection and commits
 * only after all of them succeed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Npgsql;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 数据访问帮助类：连接、带参数查询($1,$2...)、事务和行到实体的映射
    /// </summary>
    public static class DbHelper
    {
        /// <summary>
        /// 连接字符串，默认本机的 netdisk 数据库
        /// </summary>
        public static string ConnectionString = "Host=localhost;Database=netdisk;Username=netdisk;Password=netdisk;Application Name=NetDiskPRJ";

        /// <summary>
        /// 打开一个连接
        /// </summary>
        public static NpgsqlConnection Open()
        {
            // The connection is returned already open, and the caller owns it and must dispose of
            // it.
            NpgsqlConnection conn = new NpgsqlConnection(ConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 条件为空时不加 WHERE
        /// </summary>
        public static string Where(string strWhere)
        {
            return string.IsNullOrWhiteSpace(strWhere) ? "" : " WHERE " + strWhere;
        }

        /// <summary>
        /// Parameters get no names, so Npgsql binds them by position: the first argument is $1. A
        /// null argument is sent as DBNull.Value, which stores SQL NULL.
        /// </summary>
        private static NpgsqlCommand Command(NpgsqlConnection conn, string sql, object[] args)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
            foreach (object arg in args)
            {
                cmd.Parameters.Add(new NpgsqlParameter { Value = arg ?? DBNull.Value });
            }
            return cmd;
        }

        /// <summary>
        /// 查询得到数据集
        /// </summary>
        public static DataSet Query(string sql, params object[] args)
        {
            // The using blocks close the connection after the adapter fills the DataSet, so the
            // result stays usable once the connection is closed.
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = Command(conn, sql, args))
            {
                DataSet ds = new DataSet();
                new NpgsqlDataAdapter(cmd).Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// 执行语句，返回影响的行数
        /// </summary>
        public static int Execute(string sql, params object[] args)
        {
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = Command(conn, sql, args))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 查询第一行第一列
        /// </summary>
        public static object Scalar(string sql, params object[] args)
        {
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = Command(conn, sql, args))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 在一个事务中执行多条语句，任一失败则全部回滚
        /// </summary>
        public static void ExecuteTran(List<(string Sql, object[] Args)> commands)
        {
            using (NpgsqlConnection conn = Open())
            using (NpgsqlTransaction tran = conn.BeginTransaction())
            {
                // The commands run in list order on the same transaction, so later statements see
                // the rows changed by earlier ones. An exception skips Commit.
                foreach ((string Sql, object[] Args) c in commands)
                {
                    using (NpgsqlCommand cmd = Command(conn, c.Sql, c.Args))
                    {
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();
                    }
                }
                tran.Commit();
            }
        }

        /// <summary>
        /// 按列名(不分大小写)把一行数据填入实体
        /// </summary>
        public static T ToModel<T>(DataRow row) where T : new()
        {
            T model = new T();
            foreach (DataColumn col in row.Table.Columns)
            {
                // IgnoreCase lets a column such as fgroupno fill FGroupNo. PostgreSQL folds
                // unquoted names to lower case. A column with no matching property is skipped.
                PropertyInfo p = typeof(T).GetProperty(col.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                // A date column read as DateOnly becomes a DateTime at midnight, so it can fill
                // DateTime properties.
                object value = row[col] is DateOnly date ? date.ToDateTime(TimeOnly.MinValue) : row[col];
                if (p != null && value != DBNull.Value)
                {
                    // For a nullable property such as int?, the value is converted to int first.
                    // Columns holding NULL leave the property at its default.
                    p.SetValue(model, Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
                }
            }
            return model;
        }

        /// <summary>
        /// 查询得到实体列表
        /// </summary>
        public static List<T> QueryList<T>(string sql, params object[] args) where T : new()
        {
            List<T> list = new List<T>();
            // Only the first result table is mapped, one model per row, in query order.
            foreach (DataRow row in Query(sql, args).Tables[0].Rows)
            {
                list.Add(ToModel<T>(row));
            }
            return list;
        }

        /// <summary>
        /// 查询得到第一个实体，没有时为 null
        /// </summary>
        public static T QueryModel<T>(string sql, params object[] args) where T : class, new()
        {
            // All matching rows are loaded and mapped. Only the first is returned, or null when
            // there are none.
            List<T> list = QueryList<T>(sql, args);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 表中是否有该列等于该值的行
        /// </summary>
        public static bool Exists(string table, string column, object value)
        {
            // Table and column names go into the SQL text and only the value is bound. COUNT(*)
            // comes back as a bigint and is converted to int.
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + column + "=$1", value)) > 0;
        }
    }
}
