/*
 * Prepares a refund statistics page gated by right "502": an account filter and a date range.
 * Page_Load takes both from the posted request on postback and uses defaults otherwise.
 * GenerateSpIDOptions queries GwSpDao anew on each call and marks the account equal to
 * SelectedSpID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dao;
using Common;

public class _GwStatisRefund : PageBase<Model.SysUser>
{
    public string SelectedSpID { get; set; }
    public string StatisType { get; set; }
    public StatisOption SelectedOptions { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }

    protected void Page_Load(object sender, EventArgs e)
    {
        CheckRight("502", FailedOperation.Jump);

        if (IsPostBack)
        {
            DateTime time;
            SelectedSpID = Request["SpID"];
            // If "begintime" is missing or unparsable, the range starts on the first day of the
            // current month.
            StartTime = DateTime.TryParse(Request["begintime"], out time) ? time : new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // The fallback end is the month's last day: the first day plus one month minus one
            // day, for example day 30 in a 30-day month.
            EndTime = DateTime.TryParse(Request["endtime"], out time) ? time : new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1);
            // Returning here keeps the defaults below from overwriting the posted values.
            return;
        }

        SelectedOptions = StatisOption.None;
        StartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        // This is the same last-day arithmetic as the postback fallback.
        EndTime = StartTime.AddMonths(1).AddDays(-1);
        SelectedSpID = string.Empty;
    }

    protected string GenerateSpIDOptions()
    {
        var str = new StringBuilder();

        using (GwSpDao gwSpDao = new GwSpDao())
        {
            List<Model.GwSp> spList = gwSpDao.LoadInfoList("", "", "");
            if (spList.Count == 0)
            {
                str.Append("<option value=\"\">暂无客户信息</option>");
            }
            else
            {
                // The empty-valued first option comes before the accounts and is selected by no
                // rule here.
                str.Append("<option value=\"\">所有帐号</option>");
                foreach (Model.GwSp sp in spList)
                {
                    if (AppContext.HasRight("502"))
                    {
                        // Each option's value is SpID and its text is ClientID-SpID; only the
                        // option whose SpID matches SelectedSpID gets "selected".
                        str.AppendFormat("<option value=\"{0}\" {3}>{1}-{2}</option>", sp.SpID, sp.ClientID, sp.SpID, sp.SpID == SelectedSpID ? "selected" : "");
                    }
                }
            }
            return str.ToString();
        }
    }
}
