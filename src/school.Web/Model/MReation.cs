namespace Model
{
    /// <summary>
    /// 实体类 sh_Relation
    /// </summary>
    public class MReation
    {
        public int RelationID { get; set; }
        public string RelationName { get; set; }
    }
}
