/*
 * Web page that supplies a default date range, yesterday to today, and checks a permission on each
 * load.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Dao;
using Common;
using Model;

public class _GwSpChargeLog : PageBase<SysUser>
{

    public string sDate
    {
        get
        {
            var d = AppContext.GetString("sDate");
            // An empty or missing value falls back to one day before the current local date, in
            // yyyy-MM-dd form.
            return string.IsNullOrEmpty(d) ? DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") : d;
        }
    }

    public string eDate
    {
        get
        {
            // Falls back to today, so the default range covers two calendar days.
            var d = AppContext.GetString("eDate"); return string.IsNullOrEmpty(d) ? DateTime.Now.ToString("yyyy-MM-dd") : d;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Checked on each load, including postbacks.
        CheckRight("3022", FailedOperation.NoRight);
    }
}
