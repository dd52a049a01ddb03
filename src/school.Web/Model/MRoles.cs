namespace Model
{
    /// <summary>
    /// 实体类 Lz_Roles（RoleID即RolePostID）
    /// </summary>
    public class MRoles
    {
        public int RoleID { get; set; }
        public string Description { get; set; }
    }
}
