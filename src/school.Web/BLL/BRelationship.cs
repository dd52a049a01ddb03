namespace school.BLL
{
    /// <summary>
    /// 业务逻辑类 BRelationship
    /// </summary>
    public class BRelationship
    {
    }
}
