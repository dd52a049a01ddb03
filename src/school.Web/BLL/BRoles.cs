/*
 * Manages Lz_Roles rows whose key column is RolePostID while MRoles carries that key in RoleID;
 * the three-argument TableCommand maps one to the other for insert, update, delete and listing.
 */
using System.Data;
using LTP.Accounts.Construction;
using Model;

namespace BLL
{
    /// <summary>
    /// 业务逻辑类 BRoles （Lz_Roles）
    /// </summary>
    public class BRoles
    {
        /// <summary>
        /// RoleID is left out of the written columns, and its value fills the where RolePostID test
        /// on update.
        /// </summary>
        private readonly TableCommand table = new TableCommand("Lz_Roles", "RolePostID", "RoleID");

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(MRoles model)
        {
            return table.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MRoles model)
        {
            return table.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int RoleID)
        {
            return table.Delete(RoleID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return table.GetList(strWhere);
        }
    }
}
