/*
 * Covers insert, update, delete and listing for sh_Transaction rows keyed by transactionID, all
 * routed through one TableCommand.
 */
using System.Data;
using LTP.Accounts.Construction;
using school.Model;

namespace school.BLL
{
    /// <summary>
    /// 业务逻辑类 Bll_sh_Transaction （sh_Transaction）
    /// </summary>
    public class Bll_sh_Transaction
    {
        private readonly TableCommand table = new TableCommand("sh_Transaction", "transactionID");

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(Model_sh_Transaction model)
        {
            return table.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model_sh_Transaction model)
        {
            // Matches on model.transactionID; false when ExecuteSql reports no changed row.
            return table.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int transactionID)
        {
            return table.Delete(transactionID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The condition text is placed unescaped after where; null or blank text lists all
            // rows.
            return table.GetList(strWhere);
        }
    }
}
