/*
 * Gives the DAO classes a thin layer over Npgsql. Each Query, Execute or Scalar call opens its own
 * connection, builds a command from alternating name/value arguments, runs it, and closes
 * everything before returning. QueryList maps rows through DataRowReader, and QueryPage pairs a
 * count query with a limit/offset query built on QueryList. Because no connection is shared,
 * separate calls never share a transaction.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Common;
using Npgsql;

namespace Dao
{
    /// <summary>
    /// 数据访问基类：每次调用从连接池取一个 PostgreSQL 连接，用完即还，所以 Dispose 无需释放什么。
    /// SQL 的值一律作参数传入，按“名称, 值”成对给出：Query(sql, "id", 1)。
    /// </summary>
    public abstract class BaseDao : IDisposable
    {
        /// <summary>web.config 的连接串 gateway；环境变量 GATEWAY_CONNECTION 优先（测试时指向测试库）</summary>
        public static string ConnectionString
        {
            get
            {
                // Read on every access, so changing the environment variable takes effect at the
                // next call. If neither source is set, the indexer returns null and reading
                // ConnectionString throws.
                return Environment.GetEnvironmentVariable("GATEWAY_CONNECTION")
                    ?? ConfigurationManager.ConnectionStrings["gateway"].ConnectionString;
            }
        }

        protected DataTable Query(string sql, params object[] parameters)
        {
            using (var connection = Open())
            using (var command = CreateCommand(connection, sql, parameters))
            using (var reader = command.ExecuteReader())
            {
                var table = new DataTable();
                // The whole result is loaded before the using blocks close the reader and
                // connection, so the returned table doesn't depend on them.
                table.Load(reader);
                return table;
            }
        }

        protected List<T> QueryList<T>(string sql, Func<DataRowReader, T> map, params object[] parameters)
        {
            var list = new List<T>();
            foreach (DataRow row in Query(sql, parameters).Rows)
            {
                list.Add(map(new DataRowReader(row)));
            }
            return list;
        }

        /// <summary>分页查询：sql 须以 order by 结尾；recordCount 为不分页时的总条数</summary>
        protected List<T> QueryPage<T>(string sql, Func<DataRowReader, T> map, out int recordCount, int pageSize, int pageIndex, params object[] parameters)
        {
            // Counts by wrapping the caller's SQL as a subquery with the same parameters. The two
            // queries run on separate connections, so rows that change in between can make the
            // count and the page disagree.
            recordCount = Convert.ToInt32(Scalar("select count(*) from (" + sql + ") t", parameters));
            // For example, pageIndex 3 with pageSize 20 gives offset 40, while pageIndex 1 always
            // gives offset 0. Callers must not use the names pageSize or pageOffset for their own
            // parameters.
            var pageParameters = new List<object>(parameters) { "pageSize", pageSize, "pageOffset", (pageIndex - 1) * pageSize };
            return QueryList(sql + " limit @pageSize offset @pageOffset", map, pageParameters.ToArray());
        }

        protected int Execute(string sql, params object[] parameters)
        {
            using (var connection = Open())
            using (var command = CreateCommand(connection, sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        protected object Scalar(string sql, params object[] parameters)
        {
            using (var connection = Open())
            using (var command = CreateCommand(connection, sql, parameters))
            {
                return command.ExecuteScalar();
            }
        }

        private static NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        private static NpgsqlCommand CreateCommand(NpgsqlConnection connection, string sql, object[] parameters)
        {
            var command = new NpgsqlCommand(sql, connection);
            // Arguments are read two at a time as name then value, so an odd count throws when the
            // last name has no value.
            for (int i = 0; i < parameters.Length; i += 2)
            {
                // Null values are sent as DBNull.Value, which is how a parameter carries SQL null.
                command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
            }
            return command;
        }

        /// <summary>
        /// Left empty because no connection outlives a single call.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
