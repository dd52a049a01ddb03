namespace school.Model
{
    /// <summary>
    /// 实体类 sh_Political
    /// </summary>
    public class Model_sh_Political
    {
        public int polID { get; set; }
        public string polName { get; set; }
    }
}
