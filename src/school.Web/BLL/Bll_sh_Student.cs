/*
 * Inserts sh_Student rows through TableCommand and, separately, sets the RolePostID column of an
 * sh_Teacher row with a direct parameterized statement.
 */
using LTP.Accounts.Construction;
using LTP.Accounts;
using Npgsql;
using school.Model;

namespace school.BLL
{
    /// <summary>
    /// 业务逻辑类 Bll_sh_Student （sh_Student）
    /// </summary>
    public class Bll_sh_Student
    {
        private readonly TableCommand table = new TableCommand("sh_Student", "stuID");

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(Model_sh_Student model)
        {
            // Returns the stuID that the insert yields.
            return table.Add(model);
        }

        /// <summary>
        /// 设置教师的岗位（0为取消）
        /// </summary>
        public bool UpdateRolePostID(int rolePostID, int teaID)
        {
            // True only when ExecuteSql reports a changed row, so an unknown teaID gives false.
            return DbHelperSQL.ExecuteSql("update sh_Teacher set RolePostID=@RolePostID where teaID=@teaID", new NpgsqlParameter("@RolePostID", rolePostID), new NpgsqlParameter("@teaID", teaID)) > 0;
        }
    }
}
