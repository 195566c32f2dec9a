/*
 * Builds the filtered queries over the gw_sm message log. Both public methods share one WHERE
 * clause and parameter array from BuildWhere: one returns only the matching ap_mid values, capped
 * for a size check, and the other returns the full rows for export, ordered by submit time. The
 * two public methods take opStat and rStatus in opposite orders.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Dao
{
    /// <summary>短信日志（gw_sm）</summary>
    public class GwSmDao : BaseDao
    {
        /// <summary>
        /// 满足条件的 AP 消息 ID，最多取 1000001 条：导出只需知道是否超过 100 万条
        /// </summary>
        public List<string> LoadInfoListcount(string apMID, string opName, string clientID, string spID, string destinationID,
            string queryDate, string beginTime, string endTime, string content, string opStat, int rStatus, out int totalCount)
        {
            object[] parameters;
            string where = BuildWhere(apMID, opName, clientID, spID, destinationID, queryDate, beginTime, endTime, content, opStat, rStatus, out parameters);
            // Fetching one row past a million lets the caller tell exactly 1,000,000 from more. A
            // totalCount of 1000001 means the limit was exceeded, while any smaller value is the
            // true count.
            List<string> list = QueryList("select ap_mid from gw_sm " + where + " limit 1000001", r => r.GetString("ap_mid"), parameters);
            totalCount = list.Count;
            return list;
        }

        /// <summary>
        /// Takes rStatus before opStat, unlike LoadInfoListcount; both are handed to BuildWhere in
        /// its own order.
        /// </summary>
        public DataTable LoadSpDataTable(string apMID, string opName, string clientID, string spID, string destinationID,
            string queryDate, string beginTime, string endTime, string content, int rStatus, string opStat)
        {
            object[] parameters;
            string where = BuildWhere(apMID, opName, clientID, spID, destinationID, queryDate, beginTime, endTime, content, opStat, rStatus, out parameters);
            return Query(@"select ap_mid, client_id, sp_id, ap_id, op_name, access_code, mobile, pk_number, pk_total, ap_fee_count, op_fee_count,
                    tpudhi, priority, msg_format, msg_length, ap_result, op_mid, op_result, ap_submit_time, op_submit_time, op_deliver_time,
                    msg_content, stat, out_time
                from gw_sm " + where + " order by ap_submit_time", parameters);
        }

        /// <summary>
        /// 查询日期的开始到结束时间（含结束那一秒）；编号、通道、客户、账号、号码相等，内容、状态码包含；rStatus 为 -1 时不按 OP 结果过滤
        /// </summary>
        private static string BuildWhere(string apMID, string opName, string clientID, string spID, string destinationID,
            string queryDate, string beginTime, string endTime, string content, string opStat, int rStatus, out object[] parameters)
        {
            // DateTime.Parse throws FormatException when queryDate and a time do not form a valid
            // date. The end bound is pushed one second forward, so with endTime "23:59:59" the
            // half-open range still includes a row stamped 23:59:59.500.
            parameters = new object[]
            {
                "begin", DateTime.Parse(queryDate + " " + beginTime),
                "end", DateTime.Parse(queryDate + " " + endTime).AddSeconds(1),
                "apMID", apMID ?? "", "opName", opName ?? "", "clientID", clientID ?? "", "spID", spID ?? "",
                "mobile", destinationID ?? "", "content", content ?? "", "opStat", opStat ?? "", "rStatus", rStatus
            };
            // Text filters use the "@x = '' or" pattern, so the empty string means no filter; only
            // rStatus uses -1 as its off value.
            return @"where ap_submit_time >= @begin and ap_submit_time < @end
                and (@apMID = '' or ap_mid = @apMID) and (@opName = '' or op_name = @opName)
                and (@clientID = '' or client_id = @clientID) and (@spID = '' or sp_id = @spID) and (@mobile = '' or mobile = @mobile)
                and (@content = '' or msg_content like '%' || @content || '%') and (@opStat = '' or stat like '%' || @opStat || '%')
                and (@rStatus = -1 or op_result = @rStatus)";
        }
    }
}
