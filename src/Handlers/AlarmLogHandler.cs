/*
 * Serves the alarm log list. The only handled action pages through GwAlarmLogDao and returns table
 * rows as HTML inside a JSON reply; any other action writes nothing.
 */
using System.Text;
using System.Web;
using Common;
using Dao;

/// <summary>AlarmLog.ashx：告警日志（AlarmLog.aspx）</summary>
public class AlarmLogHandler : HandlerBase
{
    protected override void Process(string action)
    {
        switch (action)
        {
            case "loadAlarmLogList":
                using (var dao = new GwAlarmLogDao())
                {
                    int recordCount;
                    var sb = new StringBuilder();
                    // 20 and 1 are the fallback values given to GetInt for page size and page
                    // index.
                    foreach (DataRowReader log in dao.LoadPageList(out recordCount, AppContext.GetInt("pageSize", 20), AppContext.GetInt("pageIndex", 1)))
                    {
                        // Text columns are HTML-encoded, while ids and time strings are written as
                        // read. is_recovered 1 shows 已恢复, and anything else shows 未恢复.
                        sb.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td><td>{6}</td></tr>",
                            log.GetInt("alarm_id"), HttpUtility.HtmlEncode(log.GetString("alarm_type")), HttpUtility.HtmlEncode(log.GetString("content")),
                            log.GetString("alarm_time"), log.GetInt("is_recovered") == 1 ? "已恢复" : "未恢复", log.GetString("recover_time"),
                            HttpUtility.HtmlEncode(log.GetString("recover_detail")));
                    }
                    AppContext.WriteJson(true, new { Table = sb.ToString(), TotalCount = recordCount });
                }
                break;
        }
    }
}
