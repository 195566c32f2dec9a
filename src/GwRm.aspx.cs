/*
 * Runs the right check in Page_Load and supplies the default date and time range for a query form.
 * Each property returns the value stored under its AppContext key when it is non-empty. Otherwise
 * it falls back to a default taken from the current clock.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Common;
using Dao;
using Model;

public partial class _GwRm : PageBase<SysUser>
{
    protected void Page_Load(object sender, EventArgs e)
    {
        CheckRight("403", FailedOperation.Exception);
    }

    /// <summary>
    /// 上一次查询日期
    /// </summary>
    public string SelectedDate
    {
        get
        {
            string queryDate = AppContext.GetString("QueryDate");
            if (String.IsNullOrEmpty(queryDate))
                return DateTime.Today.ToString("yyyy-MM-dd");
            else
                return queryDate;
        }
    }

    /// <summary>
    /// 上一次查询的开始时间（小时数）
    /// </summary>
    public string SelectedBeginTime
    {
        get
        {
            string beginTime = AppContext.GetString("BeginTime");
            if (!String.IsNullOrEmpty(beginTime)) return beginTime;
            // Going back an hour crosses into the previous day between 00:00 and 00:59, so the
            // start is clamped to midnight. For example, at 00:30 the result is 00:00:00 rather
            // than 23:30:00, while at 14:20:05 it is 13:20:05.
            if (DateTime.Now.AddHours(-1).Day != DateTime.Now.Day) return "00:00:00";
            return DateTime.Now.AddHours(-1).ToString("HH:mm:ss");
        }
    }

    /// <summary>
    /// 上一次查询的结束时间（小时数）
    /// </summary>
    public string SelectedEndTime
    {
        get
        {
            string endTime = AppContext.GetString("EndTime");
            if (!String.IsNullOrEmpty(endTime)) return endTime;
            // Today's midnight minus one second always formats as 23:59:59, so the default end is
            // the last second of the day.
            return DateTime.Now.Date.AddSeconds(-1).ToString("HH:mm:ss");
        }
    }

}
