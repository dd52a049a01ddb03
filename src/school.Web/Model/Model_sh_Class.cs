namespace school.Model
{
    /// <summary>
    /// 实体类 sh_Class
    /// </summary>
    public class Model_sh_Class
    {
        public int classID { get; set; }
        public string className { get; set; }
    }
}
