/*
 * Holds one sh_Teacher row; teaID is the key, and teaSex, polID and teaBirth are value types,
 * always written on insert and update.
 */
using System;

namespace school.Model
{
    /// <summary>
    /// 实体类 sh_Teacher
    /// </summary>
    public class Model_sh_Teacher
    {
        public int teaID { get; set; }
        public string teaName { get; set; }
        public string teaPwd { get; set; }
        public bool teaSex { get; set; }
        public int polID { get; set; }
        public string teaAddress { get; set; }
        public string teaTel { get; set; }
        public DateTime teaBirth { get; set; }
        public string Teausername { get; set; }
    }
}
