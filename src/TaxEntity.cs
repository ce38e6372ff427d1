/*
 * Business-layer access to legal-entity records through one readonly DAL TaxEntity instance. Most
 * members forward straight to that DAL, including paging and counting by filter. Unlike the other
 * classes here, DataTableToList does not call a DAL DataRowToModel. It reads each known column
 * from the row itself, copies only non-empty values into a new model, and keeps every row.
 * GetAllList is GetList with an empty filter.
 */
using System;
using System.Data;
using System.Collections.Generic;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;
namespace NetDiskPRJ.BLL
{
	/// <summary>
	/// 法人实体表
	/// </summary>
    public class TaxEntity
    {
        private readonly NetDiskPRJ.DAL.TaxEntity dal = new NetDiskPRJ.DAL.TaxEntity();

        #region 基本方法
        public bool Exists(string FEntityNo)
        {
            return dal.Exists(FEntityNo);
        }

        public bool Add(NetDiskPRJ.Model.TaxEntity model)
        {
            return dal.Add(model);
        }

        public bool Update(NetDiskPRJ.Model.TaxEntity model)
        {
            return dal.Update(model);
        }

        public bool Delete(string FEntityNo)
        {
            return dal.Delete(FEntityNo);
        }

        public bool DeleteList(string FEntityNolist)
        {
            // The whole list of entity numbers is passed as one string; its format is whatever the
            // DAL's DeleteList expects.
            return dal.DeleteList(FEntityNolist);
        }

        public NetDiskPRJ.Model.TaxEntity GetModel(string FEntityNo)
        {
            return dal.GetModel(FEntityNo);
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Top, filter and order text go to the DAL unchanged.
            return dal.GetList(Top, strWhere, filedOrder);
        }

        public List<NetDiskPRJ.Model.TaxEntity> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        public List<NetDiskPRJ.Model.TaxEntity> DataTableToList(DataTable dt)
        {

            // Builds models from named columns, so each column must exist in the table, since the
            // DataRow indexer throws ArgumentException for a missing name.
            List<NetDiskPRJ.Model.TaxEntity> modelList = new List<NetDiskPRJ.Model.TaxEntity>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NetDiskPRJ.Model.TaxEntity model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new NetDiskPRJ.Model.TaxEntity();
                    // A database NULL comes back as DBNull.Value, whose ToString is the empty
                    // string, so the empty-string test is what skips NULL columns and leaves the
                    // model's default in place.
                    if (dt.Rows[n]["FEntityNo"] != null && dt.Rows[n]["FEntityNo"].ToString() != "")
                    {
                        model.FEntityNo = dt.Rows[n]["FEntityNo"].ToString();
                    }
                    if (dt.Rows[n]["FEntityName"] != null && dt.Rows[n]["FEntityName"].ToString() != "")
                    {
                        model.FEntityName = dt.Rows[n]["FEntityName"].ToString();
                    }
                    if (dt.Rows[n]["FShortName"] != null && dt.Rows[n]["FShortName"].ToString() != "")
                    {
                        model.FShortName = dt.Rows[n]["FShortName"].ToString();
                    }
                    if (dt.Rows[n]["FSerialNo"] != null && dt.Rows[n]["FSerialNo"].ToString() != "")
                    {
                        model.FSerialNo = dt.Rows[n]["FSerialNo"].ToString();
                    }
                    if (dt.Rows[n]["FStartDate"] != null && dt.Rows[n]["FStartDate"].ToString() != "")
                    {
                        // The value is turned to text and parsed back with DateTime.Parse under
                        // the current culture; text that is not a date makes Parse throw
                        // FormatException, which stops the whole conversion.
                        model.FStartDate = DateTime.Parse(dt.Rows[n]["FStartDate"].ToString());
                    }
                    if (dt.Rows[n]["FUnitLeader"] != null && dt.Rows[n]["FUnitLeader"].ToString() != "")
                    {
                        model.FUnitLeader = dt.Rows[n]["FUnitLeader"].ToString();
                    }
                    if (dt.Rows[n]["FUnitTel"] != null && dt.Rows[n]["FUnitTel"].ToString() != "")
                    {
                        model.FUnitTel = dt.Rows[n]["FUnitTel"].ToString();
                    }
                    if (dt.Rows[n]["FLinker"] != null && dt.Rows[n]["FLinker"].ToString() != "")
                    {
                        model.FLinker = dt.Rows[n]["FLinker"].ToString();
                    }
                    if (dt.Rows[n]["FLinkerMobile"] != null && dt.Rows[n]["FLinkerMobile"].ToString() != "")
                    {
                        model.FLinkerMobile = dt.Rows[n]["FLinkerMobile"].ToString();
                    }
                    if (dt.Rows[n]["FLinkerTel"] != null && dt.Rows[n]["FLinkerTel"].ToString() != "")
                    {
                        model.FLinkerTel = dt.Rows[n]["FLinkerTel"].ToString();
                    }
                    if (dt.Rows[n]["FAppVer"] != null && dt.Rows[n]["FAppVer"].ToString() != "")
                    {
                        model.FAppVer = dt.Rows[n]["FAppVer"].ToString();
                    }
                    if (dt.Rows[n]["FDBVer"] != null && dt.Rows[n]["FDBVer"].ToString() != "")
                    {
                        model.FDBVer = dt.Rows[n]["FDBVer"].ToString();
                    }
                    // Every row is added, even one whose columns were all empty, so the list has
                    // one model per table row.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        public DataSet GetAllList()
        {
            // The empty filter string is handed to GetList; which rows that selects is left to the
            // DAL.
            return GetList("");
        }

        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }

        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // startIndex and endIndex are passed as given; whether the range is inclusive or
            // one-based is set by the DAL.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
        public NetDiskPRJ.Model.TaxEntity GetModel()
        {
            return dal.GetModel();
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(NetDiskPRJ.Model.TaxEntity model, NetDiskPRJ.Model.PrvUser PrvUserModel)
        {
            // This overload sends the entity and a user model together and returns nothing, unlike
            // Add(model), which returns the DAL's bool.
            dal.Add(model, PrvUserModel);
        }

        /// <summary>
        /// 根据主表主键得到客户端最大版本
        /// </summary>
        public string GetVersion()
        {
            // Returns the DAL's version string unchanged.
            return dal.GetVersion();
        }
        #endregion

    }
}
