/*
 * Lists the yearly balance rows and inserts a balance for one year.
 */
using System.Data;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 零用金年度余额
    /// </summary>
    public class SmallFundYearBal
    {
        public DataSet GetListAll()
        {
            // All years, oldest first.
            return DbHelper.Query("SELECT * FROM SmallFundYearBal ORDER BY FYear");
        }

        public void AddYearAmount(decimal year, decimal balAmount)
        {
            // The result is ignored. Whether a year can appear twice depends on the table's
            // constraints.
            DbHelper.Execute("INSERT INTO SmallFundYearBal(FYear, FBalAmount) VALUES($1, $2)", year, balAmount);
        }

        public NetDiskPRJ.Model.SmallFundYearBal DataRowToModel(DataRow row)
        {
            return DbHelper.ToModel<NetDiskPRJ.Model.SmallFundYearBal>(row);
        }
    }
}
