/*
 * Produces the V3 report: a loop builds twelve count columns, which are handed to QueryStatis from
 * GwStatisDao along with a one-element or empty channel list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Model;

namespace Dao
{
    /// <summary>
    /// 统计报表 V3：APStatus0..2 为 AP_RESULT 0（未转发）、1（提交失败）、2（拒绝）的条数，
    /// APStatus3..5 为 OP_RESULT 3（对 AP 静默）、4（成功）、5（失败）的条数；OPStatusN 为 OP_RESULT = N 的条数。
    /// </summary>
    public class GwStatisV3Dao : GwStatisDao
    {
        public List<GwStatisV3Item> Query(DateTime beginTime, DateTime endTime, string clientID, string spID, string apID,
            string opID, string statisType, StatisOption options)
        {
            var counts = new StringBuilder();
            // For i = 4 this appends "count(*) filter (where op_result = 4) as ap_status4,
            // count(*) filter (where op_result = 4) as op_status4, ", so ap_status3..5 hold the
            // same counts as op_status3..5. Only the last column at i = 5 omits the trailing
            // comma, so the list can be followed by "from".
            for (int i = 0; i <= 5; i++)
            {
                counts.AppendFormat("count(*) filter (where {0} = {1}) as ap_status{1}, ", i < 3 ? "ap_result" : "op_result", i);
                counts.AppendFormat("count(*) filter (where op_result = {0}) as op_status{0}{1}", i, i < 5 ? ", " : "");
            }
            // An empty or null opID becomes an empty array, which QueryStatis treats as no channel
            // filter.
            string[] opIDs = string.IsNullOrEmpty(opID) ? new string[0] : new[] { opID };
            return QueryStatis(beginTime, endTime, clientID, spID, apID, opIDs, statisType, options, counts.ToString(),
                r => new GwStatisV3Item
                {
                    Title = r.GetString("title"),
                    APID = r.GetInt("ap_id"),
                    OPID = r.GetInt("op_id"),
                    SpID = r.GetString("sp_id"),
                    ClientID = r.GetString("client_id"),
                    APStatus0 = r.GetInt("ap_status0"),
                    APStatus1 = r.GetInt("ap_status1"),
                    APStatus2 = r.GetInt("ap_status2"),
                    APStatus3 = r.GetInt("ap_status3"),
                    APStatus4 = r.GetInt("ap_status4"),
                    APStatus5 = r.GetInt("ap_status5"),
                    OPStatus0 = r.GetInt("op_status0"),
                    OPStatus1 = r.GetInt("op_status1"),
                    OPStatus2 = r.GetInt("op_status2"),
                    OPStatus3 = r.GetInt("op_status3"),
                    OPStatus4 = r.GetInt("op_status4"),
                    OPStatus5 = r.GetInt("op_status5")
                });
        }
    }
}
