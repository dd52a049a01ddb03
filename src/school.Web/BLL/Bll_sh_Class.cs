/*
 * Adds, updates and deletes sh_Class rows keyed by classID, handing each Model_sh_Class to one
 * TableCommand.
 */
using LTP.Accounts.Construction;
using school.Model;

namespace school.BLL
{
    /// <summary>
    /// 业务逻辑类 Bll_sh_Class （sh_Class）
    /// </summary>
    public class Bll_sh_Class
    {
        private readonly TableCommand table = new TableCommand("sh_Class", "classID");

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(Model_sh_Class model)
        {
            return table.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model_sh_Class model)
        {
            // Rewrites className only when it is not null; classID picks the row and is never
            // itself written.
            return table.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int classID)
        {
            return table.Delete(classID);
        }
    }
}
