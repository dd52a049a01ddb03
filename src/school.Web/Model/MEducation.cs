/*
 * Holds one sh_Education row; EducationID is the key BEducation matches on and never writes.
 */
namespace school.Model
{
    /// <summary>
    /// 实体类 sh_Education
    /// </summary>
    public class MEducation
    {
        public int EducationID { get; set; }
        public string EducationName { get; set; }
    }
}
