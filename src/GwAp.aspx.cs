/*
 * Builds the access-point list for this page as HTML table rows. Page_Load checks right "201" and
 * then, on the first request only, stores the rows from getList in ViewState. Each row shows the
 * ID, name, port and access code, a summary of the alarm settings parsed from that row's JSON
 * AlarmData, and an edit link.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Model;
using Dao;
using SYLATO.Web;
using Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public partial class _GwAp : PageBase<SysUser>
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // The right check runs before the postback test, so it applies to every request, postbacks
        // included.
        CheckRight("201",FailedOperation.VISIT);
        if (IsPostBack)
        {
            return;
        }
        // ViewState carries this markup across postbacks, which is why the early return above can
        // skip rebuilding it.
        ViewState["list"] = getList();

    }

    public string getList()
    {
        using (GwApDao dao = new GwApDao())
        {
            // The dao is disposed when the using block ends, so the list is read and rendered
            // entirely inside it.
            var list = dao.LoadInfoList();
            string html = "";
            // A null or empty list yields one placeholder row instead of no rows.
            if (list != null && list.Count > 0)
            {
                foreach (GwAp item in list)
                {
                    html += "<tr >";
                    html += "<td>" + item.ApID + "</td><td>" + item.ApName + "</td><td>" + item.ApPort + "</td>";

                    html += "<td>" + item.AccessCode + "</td>";
                    html += "<td> <div class=\"text-muted\">"+GetAlarmExpressionText(item)+"</div></td>";

                    html += "<td>";
                    // data-id puts ApID on the link, so the row's record can be found from the
                    // link.
                    html += string.Format(" <a href=\"javascript:;\" data-id=\"{0}\" class=\"action-modal-edit btn btn-primary btn-xs\"><i class=\"fa fa-edit\"></i> 编辑</a> ", item.ApID);
                    html += "</td>";
                    html += "</tr>";
                }
            }
            else
            {
                html += "<tr><td colspan=\"8\" style=\"padding-left:5px;\">暂无信息</td></tr>";
            }

            return html;
        }
    }

    /// <summary>
    /// APID有创警配置
    /// </summary>
    private string GetAlarmExpressionText(GwAp ap)
    {
        // This default is returned when AlarmData is empty, when it parses to null, or when
        // neither threshold is positive.
        var str = "未启用告警";

        if (string.IsNullOrEmpty(ap.AlarmData))
        {
            return str;
        }

        var config = JsonConvert.DeserializeObject<JToken>(ap.AlarmData);
        if (config != null) {

            // The default is cleared only when at least one threshold is positive. For example,
            // apInThreshold 100 and apPendingThreshold 0 give only the inflow sentence, while both
            // at 0 keep the default.
            if (config.Value<int>("apInThreshold") > 0 || config.Value<int>("apPendingThreshold") > 0)
            {
                str = string.Empty;
            }

            if (config.Value<int>("apInThreshold") > 0)
            {
                // The threshold is compared as an int but printed in its string form from the
                // JSON.
                str += "当入口流量小于 <span class='label label-success'>" + config.Value<string>("apInThreshold") + "条/5分钟</span> 时告警；";
            }

            if (config.Value<int>("apPendingThreshold") > 0)
            {
                str += "当入口流量阻塞大于<span class='label label-success'>" + config.Value<string>("apPendingThreshold") + "条</span> 时告警";
            }
        }

        return str;
    }


}
