/*
 * Adds, updates and deletes sh_Relation rows keyed by RelationID, each call forwarding to one
 * TableCommand built for that table.
 */
using LTP.Accounts.Construction;
using Model;

namespace BLL
{
    /// <summary>
    /// 业务逻辑类 BRelation （sh_Relation）
    /// </summary>
    public class BRelation
    {
        private readonly TableCommand table = new TableCommand("sh_Relation", "RelationID");

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(MReation model)
        {
            return table.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MReation model)
        {
            // Matches the row by model.RelationID and rewrites RelationName only when it is not
            // null.
            return table.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int RelationID)
        {
            return table.Delete(RelationID);
        }
    }
}
