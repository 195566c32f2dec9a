/*
 * Pages through the alarm log newest first, returning raw row readers with the times already
 * formatted as text by PostgreSQL.
 */
using System.Collections.Generic;

namespace Dao
{
    /// <summary>告警日志（由网关核心写入）</summary>
    public class GwAlarmLogDao : BaseDao
    {
        /// <summary>按时间倒序分页</summary>
        public List<Common.DataRowReader> LoadPageList(out int recordCount, int pageSize, int pageIndex)
        {
            // alarm_id breaks ties between equal times, so limit/offset pages neither repeat nor
            // skip rows. to_char of a null recover_time is null, which DataRowReader reads as an
            // empty string.
            return QueryPage(@"select alarm_id, alarm_type, content, to_char(alarm_time, 'YYYY-MM-DD HH24:MI:SS') as alarm_time, is_recovered,
                    to_char(recover_time, 'YYYY-MM-DD HH24:MI:SS') as recover_time, recover_detail
                from gw_alarm_log order by alarm_time desc, alarm_id desc", r => r, out recordCount, pageSize, pageIndex);
        }
    }
}
