/*
 * Code-behind for the version history page, adding only profile and application accessors to the
 * base page.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.SessionState;

public partial class VersionHistory : SYLATO.Web.PageBase<Model.SysUser>, IRequiresSessionState
{
    /// <summary>
    /// Empty, so the page shows only its markup.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

}
