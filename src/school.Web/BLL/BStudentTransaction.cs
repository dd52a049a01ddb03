/*
 * Adds, updates and lists sh_StudentTransaction rows keyed by stuTransactionID; every call goes
 * through one TableCommand for that table.
 */
using System.Data;
using LTP.Accounts.Construction;
using school.Model;

namespace school.BLL
{
    /// <summary>
    /// 业务逻辑类 BStudentTransaction （sh_StudentTransaction）
    /// </summary>
    public class BStudentTransaction
    {
        private readonly TableCommand table = new TableCommand("sh_StudentTransaction", "stuTransactionID");

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(MStudentTransaction model)
        {
            // Returns the new stuTransactionID from the insert's returning clause.
            return table.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MStudentTransaction model)
        {
            return table.Update(model);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is pasted after where without parameters; null or blank text lists every
            // row.
            return table.GetList(strWhere);
        }
    }
}
