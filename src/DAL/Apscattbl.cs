/*
 * Reads every row of the table catalogue as models, ordered by table name.
 */
using System.Collections.Generic;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 数据库表
    /// </summary>
    public class Apscattbl
    {
        public List<NetDiskPRJ.Model.Apscattbl> GetList()
        {
            return DbHelper.QueryList<NetDiskPRJ.Model.Apscattbl>("SELECT * FROM Apscattbl ORDER BY aps_tnam");
        }
    }
}
