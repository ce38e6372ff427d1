/*
 * Reads and writes the legal entity table by FEntityNo. It also offers paging, counting, and a
 * lookup of the largest version. The generic helpers GetModel<T> and First<T> let the Entity class
 * read the same rows into its own model type. The two-argument Add inserts the entity and its
 * first user in one transaction, using PrvUser.InsertCmd.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 法人实体表
    /// </summary>
    public class TaxEntity
    {
        /// <summary>
        /// These twelve columns match, in order, the array that Values builds.
        /// </summary>
        private const string InsertSql = "INSERT INTO TaxEntity(FEntityNo, FEntityName, FShortName, FSerialNo, FStartDate, FUnitLeader, FUnitTel, FLinker, FLinkerMobile, FLinkerTel, FAppVer, FDBVer) VALUES($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12)";

        /// <summary>
        /// FEntityNo comes first, so it is $1 in both the insert and the update key.
        /// </summary>
        private static object[] Values(NetDiskPRJ.Model.TaxEntity m)
        {
            return new object[] { m.FEntityNo, m.FEntityName, m.FShortName, m.FSerialNo, m.FStartDate, m.FUnitLeader, m.FUnitTel, m.FLinker, m.FLinkerMobile, m.FLinkerTel, m.FAppVer, m.FDBVer };
        }

        public bool Exists(string FEntityNo)
        {
            return DbHelper.Exists("TaxEntity", "FEntityNo", FEntityNo);
        }

        public bool Add(NetDiskPRJ.Model.TaxEntity model)
        {
            return DbHelper.Execute(InsertSql, Values(model)) > 0;
        }

        /// <summary>
        /// 在一个事务中增加实体及其第一个用户
        /// </summary>
        public void Add(NetDiskPRJ.Model.TaxEntity model, NetDiskPRJ.Model.PrvUser PrvUserModel)
        {
            // The entity is inserted before the user. If either insert fails, neither row is kept.
            DbHelper.ExecuteTran(new List<(string, object[])> { (InsertSql, Values(model)), PrvUser.InsertCmd(PrvUserModel) });
        }

        public bool Update(NetDiskPRJ.Model.TaxEntity model)
        {
            // The same twelve values are used, with $1 only in WHERE, so every other column is
            // overwritten.
            return DbHelper.Execute("UPDATE TaxEntity SET FEntityName=$2, FShortName=$3, FSerialNo=$4, FStartDate=$5, FUnitLeader=$6, FUnitTel=$7, FLinker=$8, FLinkerMobile=$9, FLinkerTel=$10, FAppVer=$11, FDBVer=$12 WHERE FEntityNo=$1", Values(model)) > 0;
        }

        public bool Delete(string FEntityNo)
        {
            return DbHelper.Execute("DELETE FROM TaxEntity WHERE FEntityNo=$1", FEntityNo) > 0;
        }

        /// <summary>
        /// 删除以逗号分隔的多个主键
        /// </summary>
        public bool DeleteList(string FEntityNolist)
        {
            // The cast keeps the string array as one parameter; without it, params would bind each
            // element as its own argument. For example, "A, B" splits and trims to A and B, which
            // ANY matches.
            return DbHelper.Execute("DELETE FROM TaxEntity WHERE FEntityNo = ANY($1)", (object)FEntityNolist.Split(',', StringSplitOptions.TrimEntries)) > 0;
        }

        public NetDiskPRJ.Model.TaxEntity GetModel(string FEntityNo)
        {
            return GetModel<NetDiskPRJ.Model.TaxEntity>(FEntityNo);
        }

        /// <summary>
        /// The model type is chosen by the caller, so Entity can read these rows into its own
        /// model.
        /// </summary>
        internal T GetModel<T>(string FEntityNo) where T : class, new()
        {
            return DbHelper.QueryModel<T>("SELECT * FROM TaxEntity WHERE FEntityNo=$1", FEntityNo);
        }

        /// <summary>
        /// 编号最小的实体
        /// </summary>
        public NetDiskPRJ.Model.TaxEntity GetModel()
        {
            return First<NetDiskPRJ.Model.TaxEntity>("*");
        }

        internal T First<T>(string columns) where T : class, new()
        {
            // Columns go into the SQL text as given. The result is the row with the lowest
            // FEntityNo, or null.
            return DbHelper.QueryModel<T>("SELECT " + columns + " FROM TaxEntity ORDER BY FEntityNo LIMIT 1");
        }

        public DataSet GetList(string strWhere)
        {
            return DbHelper.Query("SELECT * FROM TaxEntity" + DbHelper.Where(strWhere));
        }

        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // When Top is 0 or less, LIMIT NULL is bound, which returns all rows. A blank
            // filedOrder leaves the order unset.
            return DbHelper.Query("SELECT * FROM TaxEntity" + DbHelper.Where(strWhere) + (string.IsNullOrWhiteSpace(filedOrder) ? "" : " ORDER BY " + filedOrder) + " LIMIT $1",
                Top > 0 ? (object)Top : null);
        }

        public int GetRecordCount(string strWhere)
        {
            // COUNT(*) is a bigint and is converted to int.
            return Convert.ToInt32(DbHelper.Scalar("SELECT COUNT(*) FROM TaxEntity" + DbHelper.Where(strWhere)));
        }

        /// <summary>
        /// 按 orderby 排序后第 startIndex 到 endIndex 行(从 1 起，含两端)
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Rows are numbered in the given order, or by FEntityNo, after the filter. With
            // startIndex 11 and endIndex 20, rows 11 through 20 are returned, which is ten rows,
            // and FRowNo is part of each.
            return DbHelper.Query("SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY " + (string.IsNullOrWhiteSpace(orderby) ? "FEntityNo" : orderby) + ") AS FRowNo FROM TaxEntity" + DbHelper.Where(strWhere) + ") T WHERE FRowNo BETWEEN $1 AND $2 ORDER BY FRowNo",
                startIndex, endIndex);
        }

        /// <summary>
        /// 客户端最大版本
        /// </summary>
        public string GetVersion()
        {
            // Uses FAppVer, unlike Entity.GetVersion, which uses FDBVer.
            return Max("FAppVer");
        }

        internal string Max(string column)
        {
            // An empty table gives NULL, which comes back as null after the cast. The column name
            // goes into the SQL text as given.
            return DbHelper.Scalar("SELECT MAX(" + column + ") FROM TaxEntity") as string;
        }
    }
}
