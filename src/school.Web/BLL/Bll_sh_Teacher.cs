/*
 * Adds, updates and deletes sh_Teacher rows keyed by teaID through TableCommand, and changes one
 * teacher's teaPwd with a direct parameterized update.
 */
using LTP.Accounts.Construction;
using LTP.Accounts;
using Npgsql;
using school.Model;

namespace school.BLL
{
    /// <summary>
    /// 业务逻辑类 Bll_sh_Teacher （sh_Teacher）
    /// </summary>
    public class Bll_sh_Teacher
    {
        private readonly TableCommand table = new TableCommand("sh_Teacher", "teaID");

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(Model_sh_Teacher model)
        {
            return table.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model_sh_Teacher model)
        {
            // teaPwd is written only when not null, so an update with no password keeps the stored
            // one, while teaSex, polID and teaBirth are always written.
            return table.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int teaID)
        {
            return table.Delete(teaID);
        }

        /// <summary>
        /// 修改教师密码（传入MD5值）
        /// </summary>
        public bool ChangePwd(string pwd, int teaID)
        {
            // pwd is stored exactly as passed; no hashing happens here.
            return DbHelperSQL.ExecuteSql("update sh_Teacher set teaPwd=@teaPwd where teaID=@teaID", new NpgsqlParameter("@teaPwd", pwd), new NpgsqlParameter("@teaID", teaID)) > 0;
        }
    }
}
