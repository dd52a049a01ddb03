/*
 * Inserts and updates Lz_RoleGroup rows from MPostGroup models; TableCommand never writes
 * RoleGroupID and uses it only as the update's where key.
 */
using LTP.Accounts.Construction;
using Model;

namespace BLL
{
    /// <summary>
    /// 业务逻辑类 BPostGroup （Lz_RoleGroup）
    /// </summary>
    public class BPostGroup
    {
        private readonly TableCommand table = new TableCommand("Lz_RoleGroup", "RoleGroupID");

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(MPostGroup model)
        {
            // Returns the new RoleGroupID.
            return table.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MPostGroup model)
        {
            return table.Update(model);
        }
    }
}
