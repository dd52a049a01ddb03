/*
 * Holds one sh_Transaction row: its transactionID key and its type text.
 */
namespace school.Model
{
    /// <summary>
    /// 实体类 sh_Transaction
    /// </summary>
    public class Model_sh_Transaction
    {
        public int transactionID { get; set; }
        public string transactionType { get; set; }
    }
}
