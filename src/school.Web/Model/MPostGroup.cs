namespace Model
{
    /// <summary>
    /// 实体类 Lz_RoleGroup
    /// </summary>
    public class MPostGroup
    {
        public int RoleGroupID { get; set; }
        public string RoleGroupName { get; set; }
    }
}
