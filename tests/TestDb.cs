/*
 * Gives tests direct SQL access to the gateway database through the console's own connection
 * string, plus helpers that seed users with menus and message-log rows. Parallel runs are switched
 * off for the assembly because every test class wipes and reseeds shared tables.
 */
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebConsole.Tests
{
    /// <summary>SQL on the test database that ./run.sh test made (GATEWAY_CONNECTION).</summary>
    public static class TestDb
    {
        public static object Scalar(string sql, params object[] parameters)
        {
            using (var connection = new NpgsqlConnection(Dao.BaseDao.ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                // Parameters come as alternating name and value pairs. For example, ("account",
                // "clerk", "password", "pw") adds @account and @password.
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                }
                return command.ExecuteScalar();
            }
        }

        /// <summary>Creates (anew) a user holding the given menus.</summary>
        public static void User(string account, string password, params string[] menus)
        {
            // Menu rows are deleted first so that none remain for the old user_id. unnest then
            // inserts one row per menu, and none when menus is empty.
            Scalar(@"delete from sys_user_menu where user_id in (select user_id from sys_user where account = @account);
                delete from sys_user where account = @account;
                insert into sys_user (account, password) values (@account, @password);
                insert into sys_user_menu select user_id, unnest(@menus) from sys_user where account = @account",
                "account", account, "password", password, "menus", menus);
        }

        /// <summary>Inserts a message-log row sent at time (yyyy-MM-dd HH:mm) with the given AP and OP results (null for none).</summary>
        public static void Message(string time, int apID, int opID, string spID, string clientID, int? apResult, int? opResult)
        {
            // ap_mid gets a random md5 value for each row. A null result is passed as DBNull,
            // because a boxed empty int? is a plain null.
            Scalar(@"insert into gw_sm (ap_mid, ap_submit_time, ap_id, op_id, op_name, sp_id, client_id, mobile, ap_result, op_result, msg_content, stat)
                values (md5(random()::text), @time::timestamp, @apID, @opID, 'op' || @opID, @spID, @clientID, '13800000000', @apResult, @opResult, '测试', 'DELIVRD')",
                "time", time, "apID", apID, "opID", opID, "spID", spID, "clientID", clientID,
                "apResult", (object)apResult ?? System.DBNull.Value, "opResult", (object)opResult ?? System.DBNull.Value);
        }
    }
}
