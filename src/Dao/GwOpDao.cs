/*
 * Reads and writes gateway channel configuration, status and alarm data in gw_op.
 */
using System.Collections.Generic;
using System.Linq;
using Model;

namespace Dao
{
    /// <summary>通道</summary>
    public class GwOpDao : BaseDao
    {
        /// <summary>
        /// Used only with "select *" queries, because DataRowReader throws on a column the result
        /// lacks. A null black_pool_id reads as 0, which matches Save writing 0 as null.
        /// </summary>
        private static GwOp Map(Common.DataRowReader r)
        {
            return new GwOp
            {
                OpID = r.GetInt("op_id"),
                OpName = r.GetString("op_name"),
                AccessCode = r.GetString("access_code"),
                UserName = r.GetString("user_name"),
                Password = r.GetString("password"),
                SpID = r.GetString("sp_id"),
                MaxConn = r.GetInt("max_conn"),
                ExtParams = r.GetString("ext_params"),
                ClassName = r.GetString("class_name"),
                LocalPort = r.GetInt("local_port"),
                ServerIp = r.GetString("server_ip"),
                ServerPort = r.GetInt("server_port"),
                Threshold = r.GetInt("threshold"),
                SplitMode = r.GetInt("split_mode"),
                ClearFixMode = r.GetInt("clear_fix_mode"),
                UdhiMode = r.GetInt("udhi_mode"),
                MsgFormat = r.GetInt("msg_format"),
                Price = r.GetInt("price"),
                MaxAccesscodeLength = r.GetInt("max_accesscode_length"),
                BlackPoolID = r.GetInt("black_pool_id"),
                Status = r.GetInt("status"),
                CurrentRate = r.GetInt("current_rate"),
                Remark = r.GetString("remark"),
                AlarmData = r.GetString("alarm_data")
            };
        }

        /// <summary>全部通道的编号、名称、状态、当前速率与备注（不含登录信息）</summary>
        public List<GwOp> LoadInfoList()
        {
            // Builds the objects inline instead of using Map, because this narrower select lacks
            // columns Map reads. All other fields stay at their defaults.
            return QueryList("select op_id, op_name, status, current_rate, remark from gw_op order by op_id", r => new GwOp
            {
                OpID = r.GetInt("op_id"),
                OpName = r.GetString("op_name"),
                Status = r.GetInt("status"),
                CurrentRate = r.GetInt("current_rate"),
                Remark = r.GetString("remark")
            });
        }

        /// <summary>某状态的通道：按编号、名称（模糊）过滤，空值不过滤；priceSort 为 asc 或 desc 时按单价排序</summary>
        public List<GwOp> LoadPageList(string opID, string opName, int status, string priceSort, out int recordCount, int pageSize, int pageIndex)
        {
            // The ORDER BY text is chosen from three fixed strings, so priceSort itself never
            // enters the SQL. Comparison is case-sensitive, so "DESC" falls back to op_id, and
            // op_id breaks price ties so paging stays stable.
            string order = priceSort == "asc" ? "price, op_id" : priceSort == "desc" ? "price desc, op_id" : "op_id";
            return QueryPage(@"select * from gw_op
                where status = @status and (@opID = '' or op_id::text = @opID) and (@opName = '' or op_name like '%' || @opName || '%')
                order by " + order, Map, out recordCount, pageSize, pageIndex, "status", status, "opID", opID ?? "", "opName", opName ?? "");
        }

        public GwOp GetOp(int opID)
        {
            // Returns null when no channel has that id.
            return QueryList("select * from gw_op where op_id = @opID", Map, "opID", opID).FirstOrDefault();
        }

        /// <summary>新增（isNew）或修改通道的配置</summary>
        public void Save(GwOp op, bool isNew)
        {
            // On insert, op_id comes from the caller. Neither statement touches status,
            // current_rate, remark or alarm_data, so an insert leaves them at column defaults and
            // an update keeps them. A BlackPoolID of 0 is stored as null; it is boxed to object so
            // the conditional can yield null.
            Execute(isNew
                ? @"insert into gw_op (op_id, op_name, access_code, user_name, password, sp_id, max_conn, ext_params, class_name, local_port, server_ip,
                        server_port, threshold, split_mode, clear_fix_mode, udhi_mode, msg_format, price, max_accesscode_length, black_pool_id)
                    values (@opID, @opName, @accessCode, @userName, @password, @spID, @maxConn, @extParams, @className, @localPort, @serverIp,
                        @serverPort, @threshold, @splitMode, @clearFixMode, @udhiMode, @msgFormat, @price, @maxAccesscodeLength, @blackPoolID)"
                : @"update gw_op set op_name = @opName, access_code = @accessCode, user_name = @userName, password = @password, sp_id = @spID,
                        max_conn = @maxConn, ext_params = @extParams, class_name = @className, local_port = @localPort, server_ip = @serverIp,
                        server_port = @serverPort, threshold = @threshold, split_mode = @splitMode, clear_fix_mode = @clearFixMode, udhi_mode = @udhiMode,
                        msg_format = @msgFormat, price = @price, max_accesscode_length = @maxAccesscodeLength, black_pool_id = @blackPoolID
                    where op_id = @opID",
                "opID", op.OpID, "opName", op.OpName, "accessCode", op.AccessCode, "userName", op.UserName, "password", op.Password, "spID", op.SpID,
                "maxConn", op.MaxConn, "extParams", op.ExtParams, "className", op.ClassName, "localPort", op.LocalPort, "serverIp", op.ServerIp,
                "serverPort", op.ServerPort, "threshold", op.Threshold, "splitMode", op.SplitMode, "clearFixMode", op.ClearFixMode,
                "udhiMode", op.UdhiMode, "msgFormat", op.MsgFormat, "price", op.Price, "maxAccesscodeLength", op.MaxAccesscodeLength,
                "blackPoolID", op.BlackPoolID == 0 ? (object)null : op.BlackPoolID);
        }

        public bool UpdateStatus(int opID, int status)
        {
            // Returns true when a row with that id was updated. UpdateStatus, SaveAlarmData and
            // Delete all report a match this way.
            return Execute("update gw_op set status = @status where op_id = @opID", "status", status, "opID", opID) > 0;
        }

        public bool SaveAlarmData(int opID, string alarmData)
        {
            return Execute("update gw_op set alarm_data = @alarmData where op_id = @opID", "alarmData", alarmData, "opID", opID) > 0;
        }

        public bool Delete(int opID)
        {
            return Execute("delete from gw_op where op_id = @opID", "opID", opID) > 0;
        }
    }
}
