/*
 * Passes the DAL Apscattbl list straight through; a new DAL object is made on each GetList call
 * and nothing is converted here.
 */
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;
namespace NetDiskPRJ.BLL
{
    /// <summary>
    /// 数据库表子
    /// </summary>
    public class Apscattbl
    {
        public Apscattbl()
        { }

        public System.Collections.Generic.List<NetDiskPRJ.Model.Apscattbl> GetList()
        {
            NetDiskPRJ.DAL.Apscattbl myDal = new NetDiskPRJ.DAL.Apscattbl();
            return myDal.GetList();
        }
    }
}
