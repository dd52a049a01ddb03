/*
 * Reads Lz_Permissions rows as a DataSet; strWhere goes into the SQL text as is, so callers must
 * double any quotes in it.
 */
using System.Data;
using LTP.Accounts.Construction;

namespace BLL
{
    /// <summary>
    /// 业务逻辑类 BPermissions （Lz_Permissions）
    /// </summary>
    public class BPermissions
    {
        private readonly TableCommand table = new TableCommand("Lz_Permissions", "PermissionID");

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return table.GetList(strWhere);
        }
    }
}
