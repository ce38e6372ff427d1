/*
 * Reads system log records through one readonly DAL Apslogrec instance created with the object.
 */
using System.Collections.Generic;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;

namespace NetDiskPRJ.BLL
{
	/// <summary>
	/// 系统日志查询
	/// </summary>
    public class LogQuery
	{
      private readonly NetDiskPRJ.DAL.Apslogrec ApslogrecDAL = new NetDiskPRJ.DAL.Apslogrec();
	  #region  BasicMethod

      /// <summary>
      /// 获取日志内容
      /// </summary>
      /// <param name="strWhere"></param>
      /// <returns></returns>
      public List<NetDiskPRJ.Model.Apslogrec> GetLogList(string top, string strWhere)
     {
         // The ordering text is fixed here, so callers always get the highest seq_id first; top
         // and strWhere pass through unchanged.
         return ApslogrecDAL.GetList(top, strWhere," ORDER BY seq_id DESC ");
     }

		#endregion  BasicMethod
	}
}
