/*
 * Holds one StudentInfo row for BStudentInfo, with property names as the column names TableCommand
 * writes. All are strings except stuID and TeaID, so unset strings are skipped while TeaID is
 * always written, as 0 when unset.
 */
namespace school.Model
{
    /// <summary>
    /// 实体类 StudentInfo
    /// </summary>
    public class MStudentInfo
    {
        /// <summary>
        /// Key property: left out of inserted and updated columns and used to match the row.
        /// </summary>
        public int stuID { get; set; }
        public string One { get; set; }
        public string Two { get; set; }
        public string Three { get; set; }
        public string Four { get; set; }
        public string Five { get; set; }
        public string classID { get; set; }
        public string stuDemo { get; set; }
        public string studentEnrollmentNum { get; set; }
        public string stuGradeName { get; set; }
        public string stuGuardian { get; set; }
        public string stuHouseholdName { get; set; }
        public string stuIDCard { get; set; }
        public string stuManagers { get; set; }
        public string stuManagersPhone { get; set; }
        public string stuName { get; set; }
        public string stuOldGrade { get; set; }
        public string stuPwd { get; set; }
        public string stuSex { get; set; }
        public string stuAddress { get; set; }
        public string stuTransactionDate { get; set; }
        public string stuTransactionMonth { get; set; }
        public string stuTransactionType { get; set; }
        public int TeaID { get; set; }
    }
}
