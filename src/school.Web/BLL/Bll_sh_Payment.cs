/*
 * Inserts sh_Payment rows only; Model_sh_Payment has no paymentID property, so every non-null
 * property is written and the new paymentID comes back.
 */
using LTP.Accounts.Construction;
using school.Model;

namespace school.BLL
{
    /// <summary>
    /// 业务逻辑类 Bll_sh_Payment （sh_Payment）
    /// </summary>
    public class Bll_sh_Payment
    {
        private readonly TableCommand table = new TableCommand("sh_Payment", "paymentID");

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(Model_sh_Payment model)
        {
            return table.Add(model);
        }
    }
}
