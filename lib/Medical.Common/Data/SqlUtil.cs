/*
 * Builds a parameterized UPDATE from any object's public properties. It first reads the table's
 * column names, then walks the DTO's readable, non-indexer properties. The property named like
 * keyColumn supplies the WHERE value, and properties that match a column and are not null become
 * SET items bound as P0, P1 and so on. Other properties are ignored, and the statement runs
 * through OracleDataAccess, so it joins the thread's open transaction if there is one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Reflection;
using System.Text;

namespace Medical.Common.Data
{
    /// <summary>按 DTO 生成 SQL</summary>
    public static class SqlUtil
    {
        /// <summary>
        /// UPDATE table SET 列=值 ... WHERE keyColumn=dto.键属性：DTO 中值不为 null 的公共属性，按名称（不分大小写）
        /// 对应表中同名列（表中没有的列跳过），值用参数传入；在 OracleDataAccess 当前事务中执行（有的话）。
        /// 返回影响行数。
        /// </summary>
        public static int Update(object dto, string table, string keyColumn)
        {
            if (dto == null)
                throw new ArgumentNullException("dto");
            if (string.IsNullOrEmpty(table))
                throw new ArgumentNullException("table");
            if (string.IsNullOrEmpty(keyColumn))
                throw new ArgumentNullException("keyColumn");

            // Selecting with where 1=0 returns no rows but the full column schema, at the cost of
            // one round trip per Update.
            HashSet<string> columns = Columns(table);
            object keyValue = null;
            bool keyFound = false;
            StringBuilder set = new StringBuilder();
            List<DbParameter> parms = new List<DbParameter>();
            foreach (PropertyInfo prop in dto.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!prop.CanRead || prop.GetIndexParameters().Length > 0)
                    continue;
                // The key is checked before the column match, so the key column is never written
                // in SET even though the table has it.
                if (string.Equals(prop.Name, keyColumn, StringComparison.OrdinalIgnoreCase))
                {
                    keyValue = prop.GetValue(dto, null);
                    keyFound = true;
                    continue;
                }
                if (!columns.Contains(prop.Name))
                    continue;
                object value = prop.GetValue(dto, null);
                // Null values are skipped, so this method cannot set a column to NULL.
                if (value == null)
                    continue;
                // Example: with properties read in the order A = "x", B = null, C = 5 and key ID =
                // 7, the result is update T set A=:P0,C=:P1 where ID=:PKEY.
                string name = "P" + parms.Count;
                set.Append(set.Length == 0 ? "" : ",").Append(prop.Name).Append("=:").Append(name);
                parms.Add(new OracleParameter(name, value));
            }
            // The key checks come after the loop, so a missing or null key throws even when there
            // is nothing to set.
            if (!keyFound)
                throw new ArgumentException(dto.GetType().Name + " 没有键属性 " + keyColumn);
            if (keyValue == null)
                throw new ArgumentException(dto.GetType().Name + "." + keyColumn + " 为 null，不能更新 " + table);
            // With nothing to set, returns 0 without running an update.
            if (set.Length == 0)
                return 0;
            parms.Add(new OracleParameter("PKEY", keyValue));
            string sql = "update " + table + " set " + set + " where " + keyColumn + "=:PKEY";
            return OracleDataAccess.ExecuteNoneQuery(sql, parms.ToArray());
        }

        /// <summary>表的列名（不分大小写）</summary>
        private static HashSet<string> Columns(string table)
        {
            HashSet<string> columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            DataSet ds = OracleDataAccess.ExecuteDataSet("select * from " + table + " where 1=0");
            foreach (DataColumn c in ds.Tables[0].Columns)
                columns.Add(c.ColumnName);
            return columns;
        }
    }
}
