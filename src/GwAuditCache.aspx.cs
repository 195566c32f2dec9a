/*
 * Audit-cache page, gated by right "102", that turns request values into filter properties and
 * builds HTML option lists for the markup. The page index, auditing status, selected SP IDs and
 * content come from AppContext. The time window is read straight from Request and falls back to a
 * two-day span around today. Option markup is built from DAO results, with names HTML-encoded.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Model;
using System.Collections.Generic;
using Dao;
using System.Text;
using Common;

public partial class GwAuditCache : PageBase<SysUser>, IRequiresSessionState
{
    protected int RecordCount;
    /// <summary>
    /// Rows per page, fixed here rather than read from the request.
    /// </summary>
    protected int PageSize = 200;
    protected string PagerStr;

    protected int PageIndex
    {
        get
        {
            return AppContext.GetInt("page", 1);
        }
    }

    public int AuditingStatus
    {
        get
        {
            return AppContext.GetInt("AuditingStatus");
        }
    }

    public string SelectedSpIDs
    {
        get
        {
            return AppContext.GetString("SpIDs");
        }
    }

    public string Content
    {
        get
        {
            return AppContext.GetString("Content");
        }
    }


    public DateTime StartTime
    {
        get
        {
            DateTime start;
            if (DateTime.TryParse(Request["StartTime"], out start))
            {
                return start;
            }
            else
            {
                // A missing or unparsable StartTime gives yesterday at midnight; with EndTime's
                // fallback, on the 5th the window runs from the 4th 00:00 to the 6th 00:00.
                return DateTime.Now.Date.AddDays(-1);
            }
        }
    }
    public DateTime EndTime
    {
        get
        {
            DateTime end;
            if (DateTime.TryParse(Request["EndTime"], out end))
            {
                return end;
            }
            else
            {
                // Tomorrow at midnight, so the default window covers all of today.
                return DateTime.Now.Date.AddDays(1);
            }
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        CheckRight("102");
    }

    private bool IsInSpIDs(List<string> spIDList, string spID)
    {
        // Exact, case-sensitive string match against each list entry.
        return spIDList.Contains(spID);
    }

    protected string RenderOpOptions()
    {
        StringBuilder sb = new StringBuilder();
        using (GwOpDao dao = new GwOpDao())
        {
            foreach (GwOp op in dao.LoadInfoList())
            {
                // Each option's value is the op ID, and its text repeats the ID before the encoded
                // name, as in "3-name".
                sb.AppendFormat("<option value=\"{0}\">{0}-{1}</option>", op.OpID, HttpUtility.HtmlEncode(op.OpName));
            }
        }

        return sb.ToString();
    }

    private static GwStrategy GetStrategy(Model.GwAuditCache item)
    {
        return new GwStrategy();
    }

    private string FormatAuditingModeString(AuditingMode auditingMode)
    {
        switch (auditingMode)
        {
            case AuditingMode.免审模式:
                return "免审模式";
            case AuditingMode.手动审核:
                return "手动审核";
            case AuditingMode.自动审核:
                return "自动审核";
            default:
                // Values other than the three handled members fall back to the enum's own text.
                return auditingMode.ToString();
        }
    }

    public string getStrategyId(string strategyId)
    {
        GwStrategyDao dao = new GwStrategyDao();
        String strMsg = "";
        int recordCount = 0;
        // Empty filters with a page size of 9999 on page 1 fetch up to 9999 strategies in one call
        // for the dropdown.
        List<GwStrategy> list = dao.LoadInfoList("", "", out recordCount, 9999, 1);

        // The placeholder is chosen from the reported total, not from the list's length.
        if (recordCount == 0)
        {
            return "<option value=''>暂无内容策略配置</option>";
        }

        strMsg += "<option value=\"\">全部策略</option>";
        foreach (GwStrategy strategy in list)
        {
            // Only the strategy whose ID text equals strategyId is marked selected; a null
            // strategyId leaves the leading all-strategies option as the default.
            if (strategyId != null && strategyId == strategy.StrategyId.ToString())
            {
                strMsg += "<option value=\"" + strategy.StrategyId + "\" selected>" + HttpUtility.HtmlEncode(strategy.StrategyName) + "</option>";
            }
            else
            {
                strMsg += "<option value=\"" + strategy.StrategyId + "\">" + HttpUtility.HtmlEncode(strategy.StrategyName) + "</option>";
            }
        }
        return strMsg;
    }
}
