/*
 * Strategy list page, gated by right "101", that renders one page of strategies as table-row HTML
 * and keeps it in ViewState["list"]. The list is built only on the first request; postbacks return
 * early and reuse the stored markup. Filters come from the StrategyId and StrategyName request
 * values, which getList also copies into the public properties.
 */
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using Model;
using Dao;
using Common;

public partial class _GwStrategy : PageBase<SysUser>, IRequiresSessionState
{
    private string _strategyId;
    private string _strategyName;
    public string StrategyId { get { return _strategyId; } set { _strategyId = value; } }
    public string StrategyName { get { return _strategyName; } set { _strategyName = value; } }
    protected void Page_Load(object sender, EventArgs e)
    {
        CheckRight("101");

        if (IsPostBack) {
            return;
        }

        ViewState["list"] = getList();
    }

    public string getList() {
        StrategyId = Request["StrategyId"];
        StrategyName = Request["StrategyName"];

        GwStrategyDao dao = new GwStrategyDao();

        // The page number comes from the request and defaults to 1; each page holds 20 rows.
        int pageIndex = DataConverter.StrToPageInt(Request["page"], 1);
        int pageSize = 20;
        int recordCount;
        List<GwStrategy> list = dao.LoadInfoList(StrategyId, StrategyName, out recordCount, pageSize, pageIndex);

        string strMsg = "";
        if (list != null && list.Count > 0)
        {
            int ix = 0;
            foreach (GwStrategy strategy in list)
            {
                ix += 1;
                // ix starts counting at 1, so rows alternate row-1, row-0, row-1 and so on.
                strMsg += "<tr class=\"row-" + (ix % 2) + "\" >";
                strMsg += "<td><input type=\"checkbox\" name=\"checkbox\" value=\"" + strategy.StrategyId + "\" /></td>";
                strMsg += "<td>" + System.Web.HttpUtility.HtmlEncode(strategy.StrategyName) + "</td>";
                strMsg += "<td nowrap=\"true\">";
                // The edit and delete links call the client-side disEdit and disDel functions with
                // the strategy ID.
                strMsg += "<a class=\"operator\" href=\"javascript:disEdit('" + strategy.StrategyId + "');\">";
                strMsg += "\t<img src=\"images/op_01.gif\" alt=\"编辑\" title=\"编辑\" />";
                strMsg += "</a>";
                strMsg += "<a class=\"operator\" href=\"javascript:disDel('" + strategy.StrategyId + "');\">";
                strMsg += "\t<img src=\"images/op_03.gif\" alt=\"删除\" title=\"删除\" />";
                strMsg += "</a>";
                strMsg += "</td>";
                strMsg += "</tr>";
            }
        }
        else
        {
            // Shown when the DAO returns null or no rows; the cell spans eight columns.
            strMsg += "<tr><td colspan=\"8\" style=\"padding-left:5px;\">暂无信息</td></tr>";
        }
        return strMsg;
    }
}
