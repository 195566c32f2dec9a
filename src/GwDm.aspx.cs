/*
 * On load, checks the current user against right code "401" with the Redirect failure mode, and
 * exposes the context's profile, cast to DefaultProfile, and the application instance.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class _GwDm : PageBase<Model.SysUser>
{
    protected new DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected new HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        base.CheckRight("401", Common.FailedOperation.Redirect);
    }

}
