/*
 * Checks the settings and common services against the live PostgreSQL server. It covers connection
 * testing, server time, counting and listing sessions by application name, free SQL queries,
 * tab-separated EDI export and the system log. The assembly attribute turns off parallel runs for
 * all test classes in the assembly, so tests that switch the connection string or share database
 * rows do not overlap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using NetDiskPRJ.DAL;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetDiskPRJ.Tests
{
    public class SystemTests
    {
        private readonly BLL.SysSetting sys = new BLL.SysSetting();

        [Fact]
        public void Connection_TestsTimesAndClosesItsSessions()
        {
            string standard = DbHelper.ConnectionString;
            // A second connection string tagged with its own ApplicationName, so this test's
            // sessions can be counted apart from all others.
            string closing = new NpgsqlConnectionStringBuilder(standard) { ApplicationName = "CloseTest" }.ConnectionString;
            try
            {
                // DBConnectTest returns 1 when a connection opens and 0 when it fails, as the
                // wrong password below shows.
                Assert.Equal(1, sys.DBConnectTest());
                Assert.InRange(sys.GetServerDatetime(), DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));
                sys.SetSqlConnectionString(new NpgsqlConnectionStringBuilder(standard) { Password = "wrong" }.ConnectionString);
                Assert.Equal(0, sys.DBConnectTest());
                sys.SetSqlConnectionString(closing);
                // At this point one session is open under the CloseTest name.
                Assert.Equal(1, sys.GetOnlineCount("CloseTest"));
                // CloseSqlConnection ends the session; the server may take a moment to drop it
                // from its list.
                sys.CloseSqlConnection();
            }
            finally
            {
                // Restored in finally so a failed assertion does not leave this test's string in
                // place for later tests.
                sys.SetSqlConnectionString(standard);
            }
            // Polls up to 50 times at 100 ms, about 5 seconds, until the closed session
            // disappears.
            for (int i = 0; i < 50 && sys.GetOnlineCount("CloseTest") > 0; i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal(0, sys.GetOnlineCount("CloseTest"));
        }

        [Fact]
        public void OnlineSessions_AreThoseOfTheApplication()
        {
            // At least the test's own connection runs under NetDiskPRJ.
            Assert.True(sys.GetOnlineCount("NetDiskPRJ") >= 1);
            Assert.Equal(0, sys.GetOnlineCount("nobody"));
            // The second argument names the login column of the result, which is expected to read
            // netdisk; backend_start is a column of the PostgreSQL pg_stat_activity view.
            DataTable online = sys.GetOnlineList("NetDiskPRJ", "FLogID").Tables[0];
            Assert.Equal("netdisk", online.Rows[0]["FLogID"]);
            Assert.True(online.Columns.Contains("backend_start"));
        }

        [Fact]
        public void FreeQueries_ReturnTheAskedRows()
        {
            new BLL.PrvGroup().Add(new Model.PrvGroup { FGroupNo = "grid1", FGroupName = "Grid" });
            // GetGridRowNewData selects the given columns from the named table with a raw WHERE
            // fragment.
            DataTable dt = sys.GetGridRowNewData(new List<string> { "FGroupName" }, "PrvGroup", "FGroupNo='grid1'");
            Assert.Equal("Grid", Assert.Single(dt.Rows.Cast<DataRow>())[0]);
            // getListBySql runs any SQL text; 1 + 1 comes back as a boxed int because PostgreSQL
            // types it as integer.
            Assert.Equal(2, new BLL.Common().getListBySql("SELECT 1 + 1").Tables[0].Rows[0][0]);
        }

        [Fact]
        public void UpdateByEDI_WritesTheRowsFromTheIndexAnew()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("no");
            dt.Columns.Add("amount", typeof(int));
            dt.Rows.Add("a", 1);
            dt.Rows.Add("b", DBNull.Value);
            dt.Rows.Add("c", 3);
            string path = Path.GetTempFileName();
            // Writes each row as one line of tab-separated values; DBNull becomes an empty field.
            new BLL.Common().UpdateByEDI(dt.Select(), path);
            Assert.Equal(new[] { "a\t1", "b\t", "c\t3" }, File.ReadAllLines(path));
            // The DAL overload starts at the given zero-based row index, so index 2 writes only
            // row c, and the file is overwritten rather than appended to.
            new DAL.Common().UpdateByEDI(dt.Select(), path, 2);
            Assert.Equal(new[] { "c\t3" }, File.ReadAllLines(path));
        }

        [Fact]
        public void SystemLog_ListsNewestFirstUpToTop()
        {
            // No log_time is given; the read-back below shows one filled in.
            Assert.True(sys.AddLog(new Model.Apslogrec { user_id = "log1", log_text = "first" }));
            Assert.True(sys.AddLog(new Model.Apslogrec { user_id = "log1", log_text = "second", log_time = new DateTime(2020, 1, 1) }));
            BLL.LogQuery query = new BLL.LogQuery();
            // An empty top argument returns all matching rows.
            List<Model.Apslogrec> all = query.GetLogList("", "user_id='log1'");
            // second comes first although its log_time is older, so the list is not ordered by
            // log_time but by when rows were added, latest first.
            Assert.Equal(new[] { "second", "first" }, all.Select(l => l.log_text));
            Assert.Equal(new DateTime(2020, 1, 1), all[0].log_time);
            Assert.NotNull(all[1].log_time);
            // A top of 1 keeps only the latest added row.
            Assert.Equal("second", Assert.Single(query.GetLogList("1", "user_id='log1'")).log_text);
        }
    }
}
