/*
 * Gives pages insert and update access to sh_Education rows through one TableCommand, which builds
 * the parameterized SQL from each MEducation.
 */
using LTP.Accounts.Construction;
using school.Model;

namespace school.BLL
{
    /// <summary>
    /// 业务逻辑类 BEducation （sh_Education）
    /// </summary>
    public class BEducation
    {
        private readonly TableCommand table = new TableCommand("sh_Education", "EducationID");

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(MEducation model)
        {
            // Returns the EducationID that the insert's returning clause yields.
            return table.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MEducation model)
        {
            return table.Update(model);
        }
    }
}
