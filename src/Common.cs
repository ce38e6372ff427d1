/*
 * Thin facade over one shared DAL Common instance, held in a readonly field created with the
 * object, that runs a caller-supplied SQL text and passes EDI rows on to the DAL.
 */
using System.Data;
using NetDiskPRJ.DAL;
using NetDiskPRJ.Model;


namespace NetDiskPRJ.BLL
{
    /// <summary>
    /// Common
    /// </summary>
    public class Common
    {
        private readonly NetDiskPRJ.DAL.Common commonDAL = new NetDiskPRJ.DAL.Common();
        public Common()
        { }


        #region  BasicMethod

        /// <summary>
        ///  得到数据表
        /// </summary>
        public DataSet getListBySql(string SQLSyntax)
        {
            return commonDAL.getListBySql(SQLSyntax);
        }

        /// <summary>
        /// 导出EDI
        /// </summary>
        public void UpdateByEDI(DataRow[] rows, string filePath)
        {
            // The third argument is always passed as 0 from this method.
            commonDAL.UpdateByEDI(rows, filePath, 0);
        }
        #endregion
    }
}
