/*
 * Runs SQL against PostgreSQL through Npgsql as a non-query, a scalar or a DataSet fill. All three
 * share Run, which opens a fresh connection for each call and disposes the connection and the
 * command afterwards. The connection string is read once, when the type is first used.
 */
using System;
using System.Configuration;
using System.Data;
using Npgsql;

namespace LTP.Accounts
{
    /// <summary>
    /// 数据访问基础类（PostgreSQL，连接串取自Web.config的ConnectionString）
    /// </summary>
    public abstract class DbHelperSQL
    {
        /// <summary>
        /// If the ConnectionString entry is missing, this initialiser throws and every use of the
        /// type fails.
        /// </summary>
        public static string connectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params NpgsqlParameter[] cmdParms)
        {
            return Run(SQLString, cmdParms, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）
        /// </summary>
        public static object GetSingle(string SQLString, params NpgsqlParameter[] cmdParms)
        {
            return Run(SQLString, cmdParms, cmd => cmd.ExecuteScalar());
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params NpgsqlParameter[] cmdParms)
        {
            return Run(SQLString, cmdParms, cmd =>
            {
                DataSet ds = new DataSet();
                // Fill adds one table per result set, which is how a multi-statement query comes
                // back as several tables.
                new NpgsqlDataAdapter(cmd).Fill(ds);
                return ds;
            });
        }

        private static T Run<T>(string SQLString, NpgsqlParameter[] cmdParms, Func<NpgsqlCommand, T> execute)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(SQLString, connection))
            {
                // When no parameters are given, params passes an empty array and nothing is added.
                cmd.Parameters.AddRange(cmdParms);
                connection.Open();
                try
                {
                    return execute(cmd);
                }
                finally
                {
                    cmd.Parameters.Clear(); // 参数可再交给下一条命令（如同一条件的计数与分页）
                }
            }
        }
    }
}
