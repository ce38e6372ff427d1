using System.Data;
using System.IO;
using System.Linq;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// Common
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 得到数据表
        /// </summary>
        public DataSet getListBySql(string SQLSyntax)
        {
            return DbHelper.Query(SQLSyntax);
        }

        /// <summary>
        /// 导出EDI：从 startIndex 行起每行一行，各列以 Tab 分隔，文件重写
        /// </summary>
        public void UpdateByEDI(DataRow[] rows, string filePath, int startIndex)
        {
            File.WriteAllLines(filePath, rows.Skip(startIndex).Select(r => string.Join("\t", r.ItemArray)));
        }
    }
}
