/*
 * Supplies the default query date and time values for a page guarded by right "401". Each property
 * uses the value HandlerContext.GetString returns for its key when that value is non-empty, and
 * otherwise computes one from the clock.
 */
using System;
using System.Web;
using System.Text;
using System.Web.SessionState;
using Model;
using Dao;


public class _GwSm : PageBase<SysUser>, IRequiresSessionState
{

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)Context.Profile;
        }
    }

    /// <summary>
    /// HTTP应用程序实例
    /// </summary>
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }

    public string SelectedDate
    {
        get
        {
            string date = AppContext.GetString("QueryDate");
            if (string.IsNullOrEmpty(date))
            {
                return DateTime.Today.ToString("yyyy-MM-dd");
            }
            else { return date; }
        }
    }

    public string SelectedBeginTime
    {
        get
        {
            string begintime = AppContext.GetString("BeginTime");
            if (!string.IsNullOrEmpty(begintime)) { return begintime; }
            // The default is one hour ago, but never earlier than midnight today. At 00:30 one
            // hour ago falls on the previous day, so "00:00:00" is returned; at 10:15:20 the
            // result is "09:15:20".
            DateTime oneHourAgo = DateTime.Now.AddHours(-1);
            if (oneHourAgo.Day != DateTime.Now.Day)
                return "00:00:00";
            return DateTime.Now.AddHours(-1).ToString("HH:mm:ss");
        }
    }

    public string SelectedEndTime
    {
        get
        {
            string endtime = AppContext.GetString("EndTime");
            if (!string.IsNullOrEmpty(endtime)) { return endtime; }
            // Midnight today minus one second is 23:59:59 of the previous day, so the default end
            // time is always "23:59:59".
            return DateTime.Now.Date.AddSeconds(-1).ToString("HH:mm:ss");
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the right check runs here; the getters above compute their defaults whenever the
        // markup reads them.
        CheckRight("401", Common.FailedOperation.ALERT);

    }
       
}
