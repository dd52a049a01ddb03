/*
 * Builds parameterized insert, update, delete and select statements for one table from a model's
 * public properties, each property name serving as both column and parameter name. Add and Update
 * share Fields, which collects the columns to write and their parameters together; the key
 * property is never written and serves only in the update's where test. Every statement runs
 * through DbHelperSQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Npgsql;

namespace LTP.Accounts.Construction
{
    /// <summary>
    /// 按实体类的属性构造一张表的增、删、改、查语句（参数化），供各业务类使用。
    /// 属性名即列名；值为null的属性不写入。
    /// </summary>
    public class TableCommand
    {
        private readonly string table;
        /// <summary>
        /// key names the column in SQL; keyProperty names the model property holding its value, as
        /// with Lz_Roles, where RolePostID is read from RoleID.
        /// </summary>
        private readonly string key;
        private readonly string keyProperty;

        public TableCommand(string table, string key) : this(table, key, key)
        {
        }

        /// <param name="keyProperty">实体中存放主键的属性（与列名不同时）</param>
        public TableCommand(string table, string key, string keyProperty)
        {
            this.table = table;
            this.key = key;
            this.keyProperty = keyProperty;
        }

        /// <summary>
        /// 增加一条数据，返回新的主键值
        /// </summary>
        public int Add(object model)
        {
            List<string> columns = new List<string>();
            List<NpgsqlParameter> parms = Fields(model, columns);
            // For sh_Class with only className set this yields: insert into sh_Class(className)
            // values(@className) returning classID.
            string sql = "insert into " + table + "(" + string.Join(",", columns) + ") values(@" + string.Join(",@", columns) + ") returning " + key;
            return Convert.ToInt32(DbHelperSQL.GetSingle(sql, parms.ToArray()));
        }

        /// <summary>
        /// 按主键更新一条数据
        /// </summary>
        public bool Update(object model)
        {
            List<string> columns = new List<string>();
            List<NpgsqlParameter> parms = Fields(model, columns);
            // The _key suffix keeps the key's parameter apart from a column parameter of the same
            // name; the model must have a public keyProperty, or GetProperty returns null and this
            // throws.
            parms.Add(new NpgsqlParameter("@" + key + "_key", model.GetType().GetProperty(keyProperty).GetValue(model, null)));
            string sql = "update " + table + " set " + string.Join(",", columns.ConvertAll(c => c + "=@" + c)) + " where " + key + "=@" + key + "_key";
            return DbHelperSQL.ExecuteSql(sql, parms.ToArray()) > 0;
        }

        /// <summary>
        /// 按主键删除一条数据
        /// </summary>
        public bool Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from " + table + " where " + key + "=@id", new NpgsqlParameter("@id", id)) > 0;
        }

        /// <summary>
        /// 获得数据列表（strWhere为空时不加条件；可以带order by）
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQL.Query("select * from " + table + Where(strWhere));
        }

        /// <summary>
        /// 查询条件：为空时返回空串，否则返回 " where 条件"
        /// </summary>
        public static string Where(string strWhere)
        {
            // Null, empty and whitespace-only text give no clause; otherwise strWhere follows
            // unchanged, so ' 1=1 order by x' becomes ' where  1=1 order by x'.
            return string.IsNullOrEmpty(strWhere) || strWhere.Trim() == "" ? "" : " where " + strWhere;
        }

        /// <summary>
        /// Fills columns and returns parameters in step, one pair per written property; value-type
        /// properties are never null, so an int at 0 or a false bool is still written.
        /// </summary>
        private List<NpgsqlParameter> Fields(object model, List<string> columns)
        {
            List<NpgsqlParameter> parms = new List<NpgsqlParameter>();
            foreach (PropertyInfo property in model.GetType().GetProperties())
            {
                object value = property.GetValue(model, null);
                if (property.Name != keyProperty && value != null)
                {
                    columns.Add(property.Name);
                    parms.Add(new NpgsqlParameter("@" + property.Name, value));
                }
            }
            return parms;
        }
    }
}
