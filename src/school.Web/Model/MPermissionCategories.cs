/*
 * Holds one Lz_PermissionCategories row; BPermissionCategories writes Description and CatagoryURL
 * only when non-null.
 */
namespace Account.Model
{
    /// <summary>
    /// 实体类 Lz_PermissionCategories
    /// </summary>
    public class MPermissionCategories
    {
        public int CategoryID { get; set; }
        public string Description { get; set; }
        public string CatagoryURL { get; set; }
    }
}
