/*
 * Business-layer access to Entity records through the DAL Entity class. Most methods use the
 * readonly dal field created with the object. GetModel(string) and GetFEntityName instead declare
 * a local dal that hides the field and build a new DAL object on each call. List reads take the
 * first table of the DAL's DataSet and map each row with the DAL's DataRowToModel, skipping nulls.
 */
using System.Data;
using System.Collections.Generic;
using NetDiskPRJ.Model;
using NetDiskPRJ.DAL;

namespace NetDiskPRJ.BLL
{
    public class Entity
    {
        private readonly NetDiskPRJ.DAL.Entity dal = new NetDiskPRJ.DAL.Entity();
        /// <summary>
        ///  账套
        /// </summary>
        public Entity()
        { }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public NetDiskPRJ.Model.Entity GetModel(string entityNo)
        {
            // This local variable shadows the dal field, so the field is not used by this method.
            NetDiskPRJ.DAL.Entity dal = new NetDiskPRJ.DAL.Entity();
            return dal.GetModel(entityNo);
        }

        /// <summary>
        /// 获取企业中文全称
        /// </summary>
        public string GetFEntityName(string entityNo)
        {
            NetDiskPRJ.DAL.Entity dal = new NetDiskPRJ.DAL.Entity();
            return dal.GetFEntityName(entityNo);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary> 
        public NetDiskPRJ.Model.Entity GetModel()
        {
            return dal.GetModel();
        }


        /// <summary>
        /// 增加一条甲方信息
        /// </summary>
        public void Add(NetDiskPRJ.Model.Entity model, NetDiskPRJ.Model.PrvUser PrvUserModel)
        {
            // The entity model and the user model go to the DAL in one call; no result is returned
            // to the caller.
            dal.Add(model, PrvUserModel);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(NetDiskPRJ.Model.Entity model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<NetDiskPRJ.Model.Entity> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is converted; an empty table yields an empty list.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        public List<NetDiskPRJ.Model.Entity> DataTableToList(DataTable dt)
        {
            List<NetDiskPRJ.Model.Entity> modelList = new List<NetDiskPRJ.Model.Entity>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                NetDiskPRJ.Model.Entity model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Uses the field-level dal; a null result for a row is skipped rather than
                    // added.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }



        /// <summary>
        /// 根据主表主键得到最大版本号
        /// </summary>
        public string GetVersion()
        {
            return dal.GetVersion();
        }


        /// <summary>
        /// 得到登记信息
        /// </summary>
        public NetDiskPRJ.Model.Entity GetRegModel()
        {
            return dal.GetRegModel();
        }

        /// <summary>
        /// 升级更新版本号
        /// </summary>
        public void UpdateFAppVer(string FAppVer, string FEntityNo)
        {
            dal.UpdateFAppVer(FAppVer, FEntityNo);
        }
    }
}
