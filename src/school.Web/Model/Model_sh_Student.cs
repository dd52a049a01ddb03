/*
 * Holds one sh_Student row for Bll_sh_Student.Add; with no stuID property, every non-null property
 * is inserted. stuSex, polID, RolePostID, StuScore, TrainingFee, Ranking and Grade are value types
 * and always go in.
 */
using System;

namespace school.Model
{
    /// <summary>
    /// 实体类 sh_Student
    /// </summary>
    public class Model_sh_Student
    {
        public string stuName { get; set; }
        public string strPwd { get; set; }
        public bool stuSex { get; set; }
        public int polID { get; set; }
        public string stuAddress { get; set; }
        /// <summary>
        /// Nullable, so a missing birth date is left out of the insert rather than written as a
        /// default.
        /// </summary>
        public DateTime? stuBirth { get; set; }
        public string stuIDCard { get; set; }
        public string stuTicketNum { get; set; }
        public string stuEnrollmentNum { get; set; }
        public string stuGuardian { get; set; }
        public string stuGuardianNum { get; set; }
        public string sourceID { get; set; }
        public string classID { get; set; }
        public int RolePostID { get; set; }
        public string Graduated { get; set; }
        public decimal StuScore { get; set; }
        public string AdmittedNumber { get; set; }
        public decimal TrainingFee { get; set; }
        public int Ranking { get; set; }
        public int Grade { get; set; }
        public string SpecializedStudents { get; set; }
        public string SpecializedStudentsScore { get; set; }
        public string SpecializedStudentsProfessional { get; set; }
    }
}
