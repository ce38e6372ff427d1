/*
 * Reads and adds yearly balance records through the DAL SmallFundYearBal class, with each method
 * building its own DAL object.
 */
using System.Data;
using System.Collections.Generic;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;
namespace NetDiskPRJ.BLL
{
	/// <summary>
	/// 零用金年度金额
	/// </summary>
	public class SmallFundYearBal
	{
        #region  BasicMethod
		public List<NetDiskPRJ.Model.SmallFundYearBal> GetModelListAll()
		{
			NetDiskPRJ.DAL.SmallFundYearBal dal=new NetDiskPRJ.DAL.SmallFundYearBal();
			DataSet ds= dal.GetListAll();
			// GetListAll takes no filter; only the first table of its DataSet is converted.
			return DataTableToList(ds.Tables[0]);
		}

        /// <summary>
        /// 增加年结余额
        /// </summary>
        public void AddYearAmount(decimal year,decimal balAmount)
        {
            NetDiskPRJ.DAL.SmallFundYearBal dal = new NetDiskPRJ.DAL.SmallFundYearBal();
            // Both year and balance are decimals; the year is not range-checked here before going
            // to the DAL.
            dal.AddYearAmount(year, balAmount);
        }
	
		#endregion  BasicMethod

		#region  ExtensionMethod
		/// <summary>
		/// 对象实体绑定数据
		/// </summary>
		private List<NetDiskPRJ.Model.SmallFundYearBal> DataTableToList(DataTable dt)
		{
            NetDiskPRJ.DAL.SmallFundYearBal dal = new NetDiskPRJ.DAL.SmallFundYearBal();
			NetDiskPRJ.Model.SmallFundYearBal model;
			List<NetDiskPRJ.Model.SmallFundYearBal> modelList=new List<NetDiskPRJ.Model.SmallFundYearBal>();
			int rowsCount=dt.Rows.Count; 
			if(rowsCount>0)
			{
				for(int n=0;n<rowsCount;n++)
				{
					// A row the DAL maps to null is skipped, so the list may hold fewer models
					// than the table has rows.
					model=dal.DataRowToModel(dt.Rows[n]);
					if (model!=null)
					{
						modelList.Add(model);
					}
					
				}
			} 
			return modelList;
		}
		#endregion
		
	}
}
