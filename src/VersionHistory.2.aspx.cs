using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLATO.Web;

public partial class VersionHistory : PageBase<Model.SysUser>
{


    protected void Page_Load(object sender, EventArgs e)
    {


    }
}
