/*
 * Holds one sh_Ses row; paymentTypeEdit reads only rows whose IsUse is true.
 */
namespace school.Model
{
    /// <summary>
    /// 实体类 sh_Ses
    /// </summary>
    public class Model_sh_Ses
    {
        public int sesID { get; set; }
        public string sesName { get; set; }
        public bool IsUse { get; set; }
    }
}
