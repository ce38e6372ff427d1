/*
 * Works on the same TaxEntity table but returns Model.Entity objects. Most calls pass through to a
 * private TaxEntity instance, whose generic helpers build the chosen model type. The name lookup
 * and the app-version update talk to the table directly.
 */
using System.Data;

namespace NetDiskPRJ.DAL
{
    /// <summary>
    /// 账套，读写法人实体表
    /// </summary>
    public class Entity
    {
        /// <summary>
        /// Reused by every method here. It holds no state besides its SQL helpers.
        /// </summary>
        private readonly TaxEntity taxEntity = new TaxEntity();

        public NetDiskPRJ.Model.Entity GetModel(string entityNo)
        {
            // Null when no entity has this number.
            return taxEntity.GetModel<NetDiskPRJ.Model.Entity>(entityNo);
        }

        /// <summary>
        /// 获取企业中文全称
        /// </summary>
        public string GetFEntityName(string entityNo)
        {
            // A missing row or a NULL name comes back as null, because the cast gives null for
            // anything that is not a string.
            return DbHelper.Scalar("SELECT FEntityName FROM TaxEntity WHERE FEntityNo=$1", entityNo) as string;
        }

        public NetDiskPRJ.Model.Entity GetModel()
        {
            // Returns the entity with the smallest FEntityNo, or null when the table is empty.
            return taxEntity.First<NetDiskPRJ.Model.Entity>("*");
        }

        /// <summary>
        /// 登记信息：编号、名称、序列号、启用日期
        /// </summary>
        public NetDiskPRJ.Model.Entity GetRegModel()
        {
            // Only these four columns are selected, so all other properties of the model keep
            // their defaults.
            return taxEntity.First<NetDiskPRJ.Model.Entity>("FEntityNo, FEntityName, FSerialNo, FStartDate");
        }

        public void Add(NetDiskPRJ.Model.Entity model, NetDiskPRJ.Model.PrvUser PrvUserModel)
        {
            // The entity row and its user row are inserted in one transaction.
            taxEntity.Add(model, PrvUserModel);
        }

        public bool Update(NetDiskPRJ.Model.Entity model)
        {
            return taxEntity.Update(model);
        }

        public DataSet GetList(string strWhere)
        {
            return taxEntity.GetList(strWhere);
        }

        public NetDiskPRJ.Model.Entity DataRowToModel(DataRow row)
        {
            return DbHelper.ToModel<NetDiskPRJ.Model.Entity>(row);
        }

        /// <summary>
        /// 数据库最大版本
        /// </summary>
        public string GetVersion()
        {
            // Takes the largest FDBVer, whereas TaxEntity.GetVersion uses FAppVer. An empty table
            // yields null.
            return taxEntity.Max("FDBVer");
        }

        /// <summary>
        /// 升级更新版本号
        /// </summary>
        public void UpdateFAppVer(string FAppVer, string FEntityNo)
        {
            // The number of rows changed is discarded, so an unknown entity number fails silently.
            DbHelper.Execute("UPDATE TaxEntity SET FAppVer=$1 WHERE FEntityNo=$2", FAppVer, FEntityNo);
        }
    }
}
