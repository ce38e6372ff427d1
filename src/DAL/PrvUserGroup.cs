/*
 * Manages the links between users and permission groups. InsertCmd builds the insert statement for
 * both Add and PrvUser.SavePrvUser.
 */
using System.Data;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 用户组
    /// </summary>
    public class PrvUserGroup
    {
        /// <summary>
        /// Returns the statement without running it, so SavePrvUser can batch it in a transaction.
        /// </summary>
        internal static (string, object[]) InsertCmd(NetDiskPRJ.Model.PrvUserGroup m)
        {
            return ("INSERT INTO PrvUserGroup(FLogID, FGroupNo) VALUES($1, $2)", new object[] { m.FLogID, m.FGroupNo });
        }

        /// <summary>
        /// 某一用户的组
        /// </summary>
        public DataSet GetGrpListByLogid(string logID)
        {
            // Returns one row per group of this user, ordered by group number.
            return DbHelper.Query("SELECT * FROM PrvUserGroup WHERE FLogID=$1 ORDER BY FGroupNo", logID);
        }

        public DataSet GetList(string strWhere)
        {
            return DbHelper.Query("SELECT * FROM PrvUserGroup" + DbHelper.Where(strWhere));
        }

        /// <summary>
        /// 删除某一权限组的全部用户关系
        /// </summary>
        public bool DeleteGrpById(string groupNo)
        {
            // Removes the links of every user to this group. It is false when the group had no
            // members.
            return DbHelper.Execute("DELETE FROM PrvUserGroup WHERE FGroupNo=$1", groupNo) > 0;
        }

        public bool Add(NetDiskPRJ.Model.PrvUserGroup model)
        {
            (string sql, object[] args) = InsertCmd(model);
            // The tuple is split so the arguments reach Execute as its parameter array.
            return DbHelper.Execute(sql, args) > 0;
        }

        public bool Delete(string FLogID, string FGroupNo)
        {
            // Deletes a single link, matched by both user and group.
            return DbHelper.Execute("DELETE FROM PrvUserGroup WHERE FLogID=$1 AND FGroupNo=$2", FLogID, FGroupNo) > 0;
        }

        public NetDiskPRJ.Model.PrvUserGroup DataRowToModel(DataRow row)
        {
            return DbHelper.ToModel<NetDiskPRJ.Model.PrvUserGroup>(row);
        }
    }
}
