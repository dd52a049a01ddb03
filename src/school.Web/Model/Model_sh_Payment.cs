/*
 * Holds one sh_Payment row; with no paymentID property here, every non-null property goes into the
 * insert.
 */
using System;

namespace school.Model
{
    /// <summary>
    /// 实体类 sh_Payment
    /// </summary>
    public class Model_sh_Payment
    {
        public string stuID { get; set; }
        public string stuTicketNum { get; set; }
        public string stuEnrollmentNum { get; set; }
        public string paymentTypeID { get; set; }
        public bool isPay { get; set; }
        public string GradeName { get; set; }
        public string classID { get; set; }
        public string teaID { get; set; }
        public string TeacherNumber { get; set; }
        /// <summary>
        /// A DateTime can't be null, so this is always written, as DateTime.MinValue if unset.
        /// </summary>
        public DateTime One { get; set; }
        public string Two { get; set; }
        public string Three { get; set; }
        public string PaymentRemark { get; set; }
    }
}
