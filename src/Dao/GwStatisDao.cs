/*
 * Aggregates gw_sm log rows into per-period counts. Query supplies the count columns and a row
 * mapper, and QueryStatis wraps them in one grouped SELECT whose grouping columns depend on the
 * StatisOption flags. Subclasses reuse QueryStatis with their own count lists.
 */
using System;
using System.Collections.Generic;
using Model;

namespace Dao
{
    /// <summary>
    /// 按时间段（to_char 格式，如 YYYY"年"MM"月"DD"日"）及所选分组统计短信日志。
    /// AP_RESULT 1 为 AP 提交失败、2 为拒绝；OP_RESULT 有值即已外发，4 成功、5 失败、2 未知（静默）。
    /// </summary>
    public class GwStatisDao : BaseDao
    {
        public List<GwStatisItem> Query(DateTime beginTime, DateTime endTime, string clientID, string spID, string apID,
            string[] opIDs, string statisType, StatisOption options)
        {
            // count(op_result) counts rows whose op_result is not null, which gives the submitted
            // total; each filter clause counts only rows with its result code.
            return QueryStatis(beginTime, endTime, clientID, spID, apID, opIDs, statisType, options,
                @"count(*) as cnt_total, count(*) filter (where ap_result = 1) as cnt_apfailed,
                  count(*) filter (where ap_result = 2) as cnt_rejected, count(op_result) as cnt_submited,
                  count(*) filter (where op_result = 4) as cnt_delivrd, count(*) filter (where op_result = 5) as cnt_opfailed,
                  count(*) filter (where op_result = 2) as cnt_unknown",
                r => new GwStatisItem
                {
                    Title = r.GetString("title"),
                    APID = r.GetInt("ap_id"),
                    OPID = r.GetInt("op_id"),
                    SpID = r.GetString("sp_id"),
                    ClientID = r.GetString("client_id"),
                    CntTOTAL = r.GetInt("cnt_total"),
                    CntAPFAILED = r.GetInt("cnt_apfailed"),
                    CntREJECTED = r.GetInt("cnt_rejected"),
                    CntSUBMITED = r.GetInt("cnt_submited"),
                    CntDELIVRD = r.GetInt("cnt_delivrd"),
                    CntOPFAILED = r.GetInt("cnt_opfailed"),
                    CntUnknown = r.GetInt("cnt_unknown")
                });
        }

        /// <summary>
        /// [beginTime, endTime) 内的日志按时间段和所选分组汇总，counts 为各计数列，map 读出每行；
        /// 客户、账号、接入点为空不过滤，通道列表为空不过滤
        /// </summary>
        protected List<T> QueryStatis<T>(DateTime beginTime, DateTime endTime, string clientID, string spID, string apID,
            string[] opIDs, string statisType, StatisOption options, string counts, Func<Common.DataRowReader, T> map)
        {
            // Grouping columns not chosen in options become the constant 0 or '', so the SELECT
            // always has the same five leading columns and group by 1..5 stays valid. For example,
            // AP | CLIENT yields "ap_id as ap_id, 0 as op_id, '' as sp_id, client_id as
            // client_id", which groups by period, access point and client only.
            string groups = string.Format("{0} as ap_id, {1} as op_id, {2} as sp_id, {3} as client_id",
                (options & StatisOption.AP) == StatisOption.AP ? "ap_id" : "0",
                (options & StatisOption.OP) == StatisOption.OP ? "op_id" : "0",
                (options & StatisOption.SP) == StatisOption.SP ? "sp_id" : "''",
                (options & StatisOption.CLIENT) == StatisOption.CLIENT ? "client_id" : "''");
            // The first column is ap_submit_time formatted with statisType, so the period is
            // whatever that to_char pattern keeps. An empty opIDs array disables the channel
            // filter, because the cardinality of an empty array is 0.
            return QueryList("select to_char(ap_submit_time, @statisType) as title, " + groups + ", " + counts + @"
                from gw_sm
                where ap_submit_time >= @beginTime and ap_submit_time < @endTime
                  and (@clientID = '' or client_id = @clientID) and (@spID = '' or sp_id = @spID) and (@apID = '' or ap_id::text = @apID)
                  and (cardinality(@opIDs) = 0 or op_id::text = any(@opIDs))
                group by 1, 2, 3, 4, 5
                order by 1, 2, 3, 4, 5", map,
                "statisType", statisType ?? "", "beginTime", beginTime, "endTime", endTime, "clientID", clientID ?? "",
                "spID", spID ?? "", "apID", apID ?? "", "opIDs", opIDs);
        }
    }
}
