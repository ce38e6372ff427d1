/*
 * Reads, checks, inserts, renames and deletes permission groups, all keyed by FGroupNo.
 */
using System.Data;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 权限组
    /// </summary>
    public class PrvGroup
    {
        public DataSet GetList(string strWhere)
        {
            // The list is ordered by group number. A blank filter returns all groups.
            return DbHelper.Query("SELECT * FROM PrvGroup" + DbHelper.Where(strWhere) + " ORDER BY FGroupNo");
        }

        public NetDiskPRJ.Model.PrvGroup DataRowToModel(DataRow row)
        {
            return DbHelper.ToModel<NetDiskPRJ.Model.PrvGroup>(row);
        }

        public bool ExistsGrp(string groupNo)
        {
            // True when at least one row has this group number.
            return DbHelper.Exists("PrvGroup", "FGroupNo", groupNo);
        }

        public bool Add(NetDiskPRJ.Model.PrvGroup model)
        {
            return DbHelper.Execute("INSERT INTO PrvGroup(FGroupNo, FGroupName) VALUES($1, $2)", model.FGroupNo, model.FGroupName) > 0;
        }

        public bool Update(NetDiskPRJ.Model.PrvGroup model)
        {
            // The group number is $1 and serves only as the key, so this updates only FGroupName.
            return DbHelper.Execute("UPDATE PrvGroup SET FGroupName=$2 WHERE FGroupNo=$1", model.FGroupNo, model.FGroupName) > 0;
        }

        public bool Delete(string groupNo)
        {
            // False when no group had this number. User links to the group are removed by
            // PrvUserGroup.DeleteGrpById, not here.
            return DbHelper.Execute("DELETE FROM PrvGroup WHERE FGroupNo=$1", groupNo) > 0;
        }
    }
}
