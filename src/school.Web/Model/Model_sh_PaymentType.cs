/*
 * Holds one sh_PaymentType row as paymentTypeEdit fills it; paymentTypeID is the key, and its
 * value-type fields are always written.
 */
namespace school.Model
{
    /// <summary>
    /// 实体类 sh_PaymentType
    /// </summary>
    public class Model_sh_PaymentType
    {
        public int paymentTypeID { get; set; }
        public string paymentType { get; set; }
        public decimal paymoney { get; set; }
        public string payRange { get; set; }
        public string payRemarks { get; set; }
        public int termID { get; set; }
        public bool Isdelivered { get; set; }
    }
}
