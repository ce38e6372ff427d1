/*
 * Connects to the database, prints the server time and the number of open sessions for one
 * application name, then makes sure a sample permission group exists and lists all groups. A
 * connection string given as the first argument replaces the default before any database call is
 * made. If the connection test fails, nothing else runs and the exit code is 1.
 */
using System;
using NetDiskPRJ.BLL;

namespace NetDiskPRJ.Example
{
    /// <summary>
    /// 示例：连接数据库，显示服务器时间和在线数，增加并列出权限组
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            SysSetting sys = new SysSetting();
            // This must run before every other call, because every later data access reads the
            // connection string set here.
            sys.SetSqlConnectionString(args.Length > 0 ? args[0] : NetDiskPRJ.DAL.DbHelper.ConnectionString);
            // DBConnectTest yields 1 only when a connection opens, so any other value ends the run
            // with exit code 1.
            if (sys.DBConnectTest() != 1)
            {
                Console.WriteLine("Cannot connect to the database.");
                return 1;
            }
            Console.WriteLine("Server time: " + sys.GetServerDatetime());
            Console.WriteLine("Online (NetDiskPRJ): " + sys.GetOnlineCount("NetDiskPRJ"));
            PrvGroup group = new PrvGroup();
            // The existence check keeps a second run from inserting EX01 again.
            if (!group.ExistsGrp("EX01"))
            {
                group.Add(new NetDiskPRJ.Model.PrvGroup { FGroupNo = "EX01", FGroupName = "Example group" });
            }
            foreach (NetDiskPRJ.Model.PrvGroup g in group.GetList())
            {
                Console.WriteLine("Group " + g.FGroupNo + ": " + g.FGroupName);
            }
            return 0;
        }
    }
}
