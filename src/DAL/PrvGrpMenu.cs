/*
 * Reads, inserts and deletes the menu items granted to permission groups. A row is keyed by group
 * number plus menu item name.
 */
using System.Data;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 权限组菜单
    /// </summary>
    public class PrvGrpMenu
    {
        public DataSet GetMenuListByGrpid(string groupNo)
        {
            // Items come back ordered by menu item name.
            return DbHelper.Query("SELECT * FROM PrvGrpMenu WHERE FGroupNo=$1 ORDER BY FMenuItemName", groupNo);
        }

        public DataSet GetList(string strWhere)
        {
            return DbHelper.Query("SELECT * FROM PrvGrpMenu" + DbHelper.Where(strWhere));
        }

        public bool Add(NetDiskPRJ.Model.PrvGrpMenu model)
        {
            // Each call adds one menu item to one group.
            return DbHelper.Execute("INSERT INTO PrvGrpMenu(FGroupNo, FMenuItemName) VALUES($1, $2)", model.FGroupNo, model.FMenuItemName) > 0;
        }

        public bool Delete(string FMenuItemName, string FGroupNo)
        {
            // The menu item name is $1 and the group number is $2, the reverse of Add's column
            // order.
            return DbHelper.Execute("DELETE FROM PrvGrpMenu WHERE FMenuItemName=$1 AND FGroupNo=$2", FMenuItemName, FGroupNo) > 0;
        }

        public NetDiskPRJ.Model.PrvGrpMenu DataRowToModel(DataRow row)
        {
            return DbHelper.ToModel<NetDiskPRJ.Model.PrvGrpMenu>(row);
        }
    }
}
