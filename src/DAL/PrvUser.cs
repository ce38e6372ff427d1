/*
 * Reads and writes users by FLogID. SavePrvUser saves new and changed users in one transaction,
 * together with their group links and data permissions. InsertCmd is shared with TaxEntity, which
 * creates an entity's first user in that entity's transaction. The other methods each run one
 * statement on their own connection.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 用户
    /// </summary>
    public class PrvUser
    {
        /// <summary>
        /// The order here sets $1 to $6 for both the INSERT and the UPDATE, with FLogID as $1.
        /// </summary>
        private static object[] Values(NetDiskPRJ.Model.PrvUser m)
        {
            return new object[] { m.FLogID, m.FUserName, m.FPassword, m.FVersion, m.FIPAddr, m.FLoginTime };
        }

        /// <summary>
        /// Returns the statement without running it, so callers can put it in their own
        /// transaction.
        /// </summary>
        internal static (string, object[]) InsertCmd(NetDiskPRJ.Model.PrvUser m)
        {
            return ("INSERT INTO PrvUser(FLogID, FUserName, FPassword, FVersion, FIPAddr, FLoginTime) VALUES($1, $2, $3, $4, $5, $6)", Values(m));
        }

        public bool Exists(string logID)
        {
            return DbHelper.Exists("PrvUser", "FLogID", logID);
        }

        public bool Delete(string FLogID)
        {
            return DbHelper.Execute("DELETE FROM PrvUser WHERE FLogID=$1", FLogID) > 0;
        }

        /// <summary>
        /// 在一个事务中新增、修改用户，并以给出的列表替换这些用户的组和数据权限
        /// </summary>
        public void SavePrvUser(List<NetDiskPRJ.Model.PrvUser> AddPrvUser, List<NetDiskPRJ.Model.PrvUser> UpdatePrvUser, List<NetDiskPRJ.Model.PrvUserGroup> PrvUserGroupList, List<NetDiskPRJ.Model.PrvAllowData> PrvAllowDataList)
        {
            // Inserts come first, so the later link rows can refer to the new users.
            List<(string, object[])> commands = AddPrvUser.Select(InsertCmd).ToList();
            foreach (NetDiskPRJ.Model.PrvUser m in UpdatePrvUser)
            {
                // FLogID ($1) is only the key, and every other column is overwritten from the
                // model.
                commands.Add(("UPDATE PrvUser SET FUserName=$2, FPassword=$3, FVersion=$4, FIPAddr=$5, FLoginTime=$6 WHERE FLogID=$1", Values(m)));
            }
            // The old links of every added or changed user are cleared before the new ones are
            // inserted. A user in these lists who has no entries in the new lists ends up with no
            // groups and no data permissions.
            foreach (NetDiskPRJ.Model.PrvUser m in AddPrvUser.Concat(UpdatePrvUser))
            {
                commands.Add(("DELETE FROM PrvUserGroup WHERE FLogID=$1", new object[] { m.FLogID }));
                commands.Add(("DELETE FROM PrvAllowData WHERE FLogID=$1", new object[] { m.FLogID }));
            }
            // The link lists are inserted whole, including rows for users outside both user lists.
            commands.AddRange(PrvUserGroupList.Select(PrvUserGroup.InsertCmd));
            foreach (NetDiskPRJ.Model.PrvAllowData m in PrvAllowDataList)
            {
                commands.Add(("INSERT INTO PrvAllowData(FLogID, FDataType, FDataValue) VALUES($1, $2, $3)", new object[] { m.FLogID, m.FDataType, m.FDataValue }));
            }
            // If any statement fails, none of the users, links or permissions are saved.
            DbHelper.ExecuteTran(commands);
        }

        public DataSet GetList(string strWhere)
        {
            return DbHelper.Query("SELECT * FROM PrvUser" + DbHelper.Where(strWhere));
        }

        public NetDiskPRJ.Model.PrvUser DataRowToModel(DataRow row)
        {
            return DbHelper.ToModel<NetDiskPRJ.Model.PrvUser>(row);
        }

        public bool UpdatePassword(string logid, string password)
        {
            return DbHelper.Execute("UPDATE PrvUser SET FPassword=$2 WHERE FLogID=$1", logid, password) > 0;
        }

        public string GetUserPassword(string logID)
        {
            // Null when the user does not exist.
            return DbHelper.Scalar("SELECT FPassword FROM PrvUser WHERE FLogID=$1", logID) as string;
        }

        /// <summary>
        /// 记下登录版本、地址和服务器时间
        /// </summary>
        public void UpdateLoginInfo(string logID, string version, string ipaddr)
        {
            // The login time is taken from the server clock, not the client's.
            DbHelper.Execute("UPDATE PrvUser SET FVersion=$2, FIPAddr=$3, FLoginTime=localtimestamp WHERE FLogID=$1", logID, version, ipaddr);
        }

        public string GetUserFullname(string logID)
        {
            return DbHelper.Scalar("SELECT FUserName FROM PrvUser WHERE FLogID=$1", logID) as string;
        }

        /// <summary>
        /// 每个用户在两日(yyyy-MM-dd，含两端)之间写下的修改日志条数
        /// </summary>
        public DataSet GetKPIReport(string beginDate, string endDate)
        {
            // Rows are counted from the start of the begin date up to the day after the end date,
            // so every time on the end date counts. The LEFT JOIN keeps users with no rows, and
            // COUNT of l.FID gives them 0.
            return DbHelper.Query("SELECT u.FLogID, u.FUserName, COUNT(l.FID) AS FCount FROM PrvUser u LEFT JOIN InfoUpdateFieldLog l ON l.FLogID=u.FLogID AND l.FUpdateTime >= $1::date AND l.FUpdateTime < $2::date + 1 GROUP BY u.FLogID, u.FUserName ORDER BY u.FLogID",
                beginDate, endDate);
        }
    }
}
