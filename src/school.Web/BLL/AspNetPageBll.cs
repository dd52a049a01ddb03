/*
 * Runs generic list, count and paged queries against a table or view named by the caller. It
 * builds the SQL from the table name, the condition that TableCommand.Where turns strWhere into,
 * and a caller-supplied ORDER BY. Plain lists go through TableCommand. Counts and pages go through
 * DbHelperSQL with the same parameters, so one condition can serve both the count and the page.
 */
using System;
using System.Data;
using LTP.Accounts;
using LTP.Accounts.Construction;
using Npgsql;

namespace school.BLL
{
    /// <summary>
    /// 通用的查询、计数与分页
    /// </summary>
    public class AspNetPageBll
    {
        /// <summary>
        /// 获得表或视图的数据列表
        /// </summary>
        public DataTable GetList(string strWhere, string tableName)
        {
            return GetLists(strWhere, tableName).Tables[0];
        }

        public DataSet GetLists(string strWhere, string tableName)
        {
            return new TableCommand(tableName, null).GetList(strWhere);
        }

        /// <summary>
        /// 获得记录数（strWhere中的@参数由cmdParms给出）
        /// </summary>
        public int GetCount(string strWhere, string tableName, params NpgsqlParameter[] cmdParms)
        {
            return Convert.ToInt32(DbHelperSQL.GetSingle("select count(*) from " + tableName + TableCommand.Where(strWhere), cmdParms));
        }

        /// <summary>
        /// 分页获取数据列表（pageIndex从1开始；strWhere中的@参数由cmdParms给出）
        /// </summary>
        public DataSet GetListAllPage(int pageSize, int pageIndex, string strWhere, string filedOrder, string tableName, params NpgsqlParameter[] cmdParms)
        {
            // A pageIndex below 1 counts as 1. With pageSize 10 and pageIndex 3 the query ends in
            // "limit 10 offset 20", and pageIndex 0 gives offset 0.
            return DbHelperSQL.Query("select * from " + tableName + TableCommand.Where(strWhere) + " order by " + filedOrder
                + " limit " + pageSize + " offset " + (Math.Max(pageIndex, 1) - 1) * pageSize, cmdParms);
        }

        /// <summary>
        /// 缴费统计：调用存储过程StatisticalData，strWhere按存储过程的参数传入（其中的单引号已成对）
        /// </summary>
        public DataTable GetLisStatisticalData(string strWhere)
        {
            // Two statements run, so the adapter returns two result sets: Tables[0] holds the
            // function's return value and Tables[1] holds the fetched statistics rows.
            return DbHelperSQL.Query("select dbo.StatisticalData('" + strWhere + "'); fetch all in statistics;").Tables[1];
        }
    }
}
