/*
 * Renders a page that checks right "202", loads the pool list in Page_Load and turns it into HTML
 * option elements; Page_Load must run first, since GenerateOPIDOptions reads the list it fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

public partial class _GwOp : PageBase<Model.SysUser>, System.Web.SessionState.IRequiresSessionState {
    private List<Model.GwBlackPool> GwPoolList;
    public string SelectedGwPoolID { get; set; }

    protected void Page_Load(object sender, EventArgs e) {
        base.CheckRight("202", Common.FailedOperation.Redirect);

        using (var dao = new Dao.GwBlackPoolDao()) {
            GwPoolList = dao.LoadOpInfoList();
        }
    }

    protected string GenerateOPIDOptions() {
        var str = new System.Text.StringBuilder();
        // An empty list gives one placeholder option with an empty value.
        if (GwPoolList.Count == 0) {
            str.Append("<option value=\"\">暂无黑名单池</option>");
        } else {
            str.Append("<option value=\"\">不设置</option>");
            foreach (var pool in GwPoolList) {
                // Lists only pools whose ID passes the "202" target check.
                if (AppContext.ContainsTargetID("202", pool.PoolID.ToString())) {
                    // Compares IDs as strings, so PoolID 5 with SelectedGwPoolID "5" is marked
                    // selected.
                    str.AppendFormat("<option value=\"{0}\" {2}>{1}</option>", HttpUtility.HtmlAttributeEncode(pool.PoolID.ToString()), HttpUtility.HtmlEncode(pool.PoolName),
                        pool.PoolID.ToString() == SelectedGwPoolID ? "selected" : "");
                }
            }
        }
        return str.ToString();
    }
}
