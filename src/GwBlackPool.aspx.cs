/*
 * Code-behind for the blacklist pool page. Page_Load fills GwPoolList from GwBlackPoolDao, and
 * GenerateOPIDOptions turns that list into select options, so it needs Page_Load to have run
 * first. The two properties expose the request's profile and application objects from Context.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Text;
using Model;

public class _GwBlackPool : PageBase<SysUser>, System.Web.SessionState.IRequiresSessionState
{
    List<GwBlackPool> GwPoolList;

    protected void Page_Load(object sender, EventArgs e)
    {
        using (var dao = new Dao.GwBlackPoolDao())
        {
            this.GwPoolList = dao.LoadInfoList();
        }
    }

    protected string GenerateOPIDOptions()
    {
        StringBuilder html = new StringBuilder();

        // An empty list gives a single "no pools" option. Otherwise a blank prompt option comes
        // first, so no pool is preselected, and pool ids and names are HTML-encoded.
        if (GwPoolList.Count == 0)
        {
            html.Append("<option value=\"\">暂无黑名单池</option>");
        }
        else
        {
            html.Append("<option value=\"\">请选择黑名单池</option>");
            foreach (var pool in GwPoolList)
            {
                html.AppendFormat("<option value=\"{0}\">{1}</option>", HttpUtility.HtmlEncode(pool.PoolID), HttpUtility.HtmlEncode(pool.PoolName));
            }
        }

        return html.ToString();
    }

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
}
