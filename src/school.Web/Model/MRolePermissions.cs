/*
 * Holds the three integer columns of one Lz_RolePermissions row.
 */
namespace Model
{
    /// <summary>
    /// 实体类 Lz_RolePermissions
    /// </summary>
    public class MRolePermissions
    {
        public int PermissionID { get; set; }
        public int RolePostID { get; set; }
        public int CategoryID { get; set; }
    }
}
