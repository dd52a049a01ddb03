/*
 * Inserts and updates StudentInfo rows from MStudentInfo models, keyed by stuID, through a shared
 * TableCommand.
 */
using LTP.Accounts.Construction;
using school.Model;

namespace school.BLL
{
    /// <summary>
    /// 业务逻辑类 BStudentInfo （StudentInfo）
    /// </summary>
    public class BStudentInfo
    {
        private readonly TableCommand table = new TableCommand("StudentInfo", "stuID");

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(MStudentInfo model)
        {
            // Turns the returned stuID into success: any positive new key means true.
            return table.Add(model) > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MStudentInfo model)
        {
            return table.Update(model);
        }
    }
}
