/*
 * Adds, updates and deletes sh_PaymentType rows keyed by paymentTypeID, for the payment-type edit
 * page among others.
 */
using LTP.Accounts.Construction;
using school.Model;

namespace school.BLL
{
    /// <summary>
    /// 业务逻辑类 Bll_sh_PaymentType （sh_PaymentType）
    /// </summary>
    public class Bll_sh_PaymentType
    {
        private readonly TableCommand table = new TableCommand("sh_PaymentType", "paymentTypeID");

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(Model_sh_PaymentType model)
        {
            return table.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model_sh_PaymentType model)
        {
            // paymentTypeID selects the row; paymoney, termID and Isdelivered are value types, so
            // they are always overwritten, even at zero or false.
            return table.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int paymentTypeID)
        {
            return table.Delete(paymentTypeID);
        }
    }
}
