/*
 * Holds one sh_StudentTransaction row; stuTransactionID is the key, and the integer and DateTime
 * columns are always written because they can't be null.
 */
using System;

namespace school.Model
{
    /// <summary>
    /// 实体类 sh_StudentTransaction
    /// </summary>
    public class MStudentTransaction
    {
        public int stuTransactionID { get; set; }
        public int stuID { get; set; }
        public int transactionID { get; set; }
        public DateTime transactionTime { get; set; }
        public int Teacherid { get; set; }
        public string messagersName { get; set; }
        public string remarks { get; set; }
        public string managersTel { get; set; }
    }
}
