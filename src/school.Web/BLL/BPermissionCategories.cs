/*
 * Updates and deletes Lz_PermissionCategories rows by CategoryID through one TableCommand, which
 * writes every non-null property except CategoryID.
 */
using LTP.Accounts.Construction;
using Account.Model;

namespace Account.BLL
{
    /// <summary>
    /// 业务逻辑类 BPermissionCategories （Lz_PermissionCategories）
    /// </summary>
    public class BPermissionCategories
    {
        private readonly TableCommand table = new TableCommand("Lz_PermissionCategories", "CategoryID");

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MPermissionCategories model)
        {
            return table.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int CategoryID)
        {
            // True when ExecuteSql reports a removed row, so a CategoryID with no row gives false.
            return table.Delete(CategoryID);
        }
    }
}
