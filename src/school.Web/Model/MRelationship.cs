namespace school.Model
{
    /// <summary>
    /// 实体类 学生关系
    /// </summary>
    public class MRelationship
    {
    }
}
