/*
 * Wraps one DataRow so the DAO mapping functions can read typed values by column name, with
 * database nulls defaulted before conversion.
 */
using System;
using System.Data;

namespace Common
{
    /// <summary>按列名读取 DataRow，空值读作空字符串或 0</summary>
    public class DataRowReader
    {
        private readonly DataRow row;

        public DataRowReader(DataRow row)
        {
            this.row = row;
        }

        public string GetString(string name)
        {
            return row.IsNull(name) ? string.Empty : Convert.ToString(row[name]);
        }

        public int GetInt(string name)
        {
            // A missing column name makes IsNull throw, and a non-null value that isn't numeric
            // makes Convert.ToInt32 throw.
            return row.IsNull(name) ? 0 : Convert.ToInt32(row[name]);
        }

        public decimal GetDecimal(string name)
        {
            return row.IsNull(name) ? 0 : Convert.ToDecimal(row[name]);
        }
    }
}
