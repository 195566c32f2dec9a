/*
 * A report page for the "502" right that loads the operator, client and access-point lists on
 * every request, then branches on postback. On a postback, QueryAndFillTable reads the filters
 * from the request and queries GwStatisDao. It builds the table header and rows as an HTML string
 * and stores it in ViewState["list"]. On the first load it sets the default filters instead. The
 * Generate*Options methods emit <option> markup from the same lists and selected IDs, and three of
 * them read Count without a null check, so they depend on Page_Load having filled the lists first.
 */
using Common;
using Dao;
using Model;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI.HtmlControls;

/// <summary>
/// GwStatis 的摘要说明
/// </summary>
public class GwStatis : PageBase<SysUser>
{
    #region 属性

    /// <summary>
    /// Reloaded by Page_Load on every request; used for the dropdowns, for ID-to-name lookups in
    /// the table, and as the fallback operator list.
    /// </summary>
    private List<GwOp> OpList;
    private List<GwClient> ClientList;
    private List<GwAp> ApList;

    protected HtmlForm StatisForm;

    /// <summary>
    /// A flag set built by OR-ing StatisOption values from the request; each flag set here adds a
    /// grouping column (AP, OP, SP, CLIENT) to the table.
    /// </summary>
    public StatisOption SelectedOptions
    {
        get;
        set;
    }

    /// <summary>
    /// On a first load this is midnight seven days ago; on a postback it is the parsed request
    /// value, or yesterday's midnight if the value does not parse.
    /// </summary>
    public DateTime BeginTime
    {
        get;
        set;
    }

    public DateTime EndTime
    {
        get;
        set;
    }

    public string StatisType
    {
        get;
        set;
    }

    public string SelectedClientID
    {
        get;
        set;
    }

    public string SelectedSpID
    {
        get;
        set;
    }

    public string SelectedAPID
    {
        get;
        set;
    }

    public string SelectedOPID
    {
        get;
        set;
    }
    #endregion

    /// <summary>
    /// The right check runs before any data loads, and the lists are loaded before the postback
    /// branch because QueryAndFillTable needs them for name lookups and the operator fallback.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        CheckRight("502", Common.FailedOperation.页面跳转);
        using (GwOpDao dao = new GwOpDao())
        {
            OpList = dao.LoadInfoList();
        }

        using (GwClientDao dao = new GwClientDao())
        {
            ClientList = dao.LoadInfoList(string.Empty, string.Empty, string.Empty, string.Empty);
        }

        using (GwApDao dao = new GwApDao())
        {
            ApList = dao.LoadInfoList();
        }

        if (IsPostBack)
        {
            this.QueryAndFillTable();
            // Returning here keeps the defaults below from overwriting the values just read from
            // the request.
            return;
        }

        // The zero value of the enum, so the first render has no grouping columns; SelectedAPID
        // and SelectedOPID stay null and no option gets "selected".
        this.SelectedOptions = default(StatisOption);
        this.BeginTime = DateTime.Now.AddDays(-7).Date;
        this.EndTime = DateTime.Now.AddDays(1).Date;
        this.SelectedClientID = string.Empty;
        this.SelectedSpID = string.Empty;
    }

    /// <summary>
    /// Returns "ID-Name", for example ApID 3 named "North" gives "3-North"; it returns empty when
    /// the list is null or the ID is not found.
    /// </summary>
    private string GetApName(int apID)
    {
        if (ApList == null)
        {
            return string.Empty;
        }

        GwAp ap = ApList.Find((item) => item.ApID == apID);
        if (ap != null)
        {
            return string.Format("{0}-{1}", ap.ApID, ap.ApName);
        }

        return string.Empty;
    }

    private string GetOpName(int opID)
    {
        if (OpList == null)
        {
            return string.Empty;
        }

        GwOp op = OpList.Find((item) => item.OpID == opID);
        if (op != null)
        {
            return string.Format("{0}-{1}", op.OpID, op.OpName);
        }

        return string.Empty;
    }

    private string GetClientName(string clientID)
    {
        if (ClientList == null)
        {
            return string.Empty;
        }

        GwClient client = ClientList.Find((item) => item.ClientID == clientID);
        if (client != null)
        {
            return string.Format("{0}-{1}", client.ClientID, client.ClientName);
        }
        // Unlike the AP and OP lookups, an unknown client falls back to its raw ID instead of an
        // empty string.
        return string.Format("{0}", clientID);
    }

    /// <summary>
    /// The empty-valued first option stands for "all"; an option is marked selected when its ID
    /// text equals SelectedAPID.
    /// </summary>
    protected string GenerateAPIDOptions()
    {
        StringBuilder sb = new StringBuilder();

        if (ApList.Count == 0)
        {
            sb.Append("<option value=\"\">暂无接入点信息</option>");
        }
        else
        {
            sb.Append("<option value=\"\">所有接入点信息</option>");
            foreach (GwAp ap in ApList)
            {
                sb.AppendFormat("<option value=\"{0}\" {2}>{0}-{1}</option>", ap.ApID, ap.ApName, ap.ApID.ToString() == this.SelectedAPID ? "selected" : "");
            }
        }

        return sb.ToString();
    }

    protected string GenerateOPIDOptions()
    {
        StringBuilder sb = new StringBuilder();

        if (OpList.Count == 0)
        {
            sb.Append("<option value=\"\">暂无通道信息</option>");
        }
        else
        {
            sb.Append("<option value=\"\">所有通道信息</option>");
            foreach (GwOp op in OpList)
            {
                // Only operators whose ID is a target of right "502" are offered.
                if (AppContext.ContainsTargetID("502", op.OpID.ToString()))
                {
                    sb.AppendFormat("<option value=\"{0}\" {2}>{0}-{1}</option>", op.OpID, System.Web.HttpUtility.HtmlEncode(op.OpName), op.OpID.ToString() == this.SelectedOPID ? "selected" : "");
                }
            }
        }

        return sb.ToString();
    }

    protected string GenerateClientIDOptions()
    {
        StringBuilder sb = new StringBuilder();

        if (ClientList.Count == 0)
        {
            sb.Append("<option value=\"\">暂无客户信息</option>");
        }
        else
        {
            sb.Append("<option value=\"\">所有客户</option>");
            foreach (GwClient client in ClientList)
            {
                // This check does not depend on the client, so either every client is listed or
                // none is.
                if (AppContext.HasRight("502"))
                {

                    sb.AppendFormat("<option value=\"{0}\" {2}>{0}-{1}</option>", client.ClientID, client.ClientName, client.ClientID == this.SelectedClientID ? "selected" : "");
                }
            }
        }

        return sb.ToString();
    }

    protected string GenerateSpIDOptions()
    {
        StringBuilder sb = new StringBuilder();

        // The account list is not cached on the page, so each call queries GwSpDao again.
        using (GwSpDao dao = new GwSpDao())
        {
            List<GwSp> list = dao.LoadInfoList(string.Empty, string.Empty, string.Empty);

            if (list.Count == 0)
            {
                sb.Append("<option value=\"\">暂无客户信息</option>");
            }
            else
            {
                sb.Append("<option value=\"\">所有帐号</option>");
                foreach (GwSp sp in list)
                {
                    if (AppContext.HasRight("502"))
                    {
                        // The option value is SpID, and the visible text is the client ID followed
                        // by the SpID.
                        sb.AppendFormat("<option value=\"{0}\" {3}>{1}-{2}</option>", sp.SpID, sp.ClientID, sp.SpID, sp.SpID == this.SelectedSpID ? "selected" : "");
                    }
                }
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Dates that fail to parse fall back to yesterday and today at midnight. StatisOption is a
    /// comma list such as "1,4" whose entries are OR-ed into the flags; a non-numeric entry makes
    /// Convert.ToInt32 throw FormatException.
    /// </summary>
    private void QueryAndFillTable()
    {
        DateTime begintime = DateTime.Now.AddDays(-1).Date;
        DateTime endtime = DateTime.Now.Date;
        DateTime parsed;
        if (DateTime.TryParse(base.Request["begintime"], out parsed))
        {
            begintime = parsed;
        }
        if (DateTime.TryParse(base.Request["endtime"], out parsed))
        {
            endtime = parsed;
        }
        this.BeginTime = begintime;
        this.EndTime = endtime;
        this.SelectedSpID = base.Request["SpID"];
        this.SelectedClientID = base.Request["ClientID"];
        this.StatisType = base.Request["StatisType"];
        this.SelectedOPID = base.Request["OPID"];
        this.SelectedAPID = base.Request["APID"];
        string str = base.Request["StatisOption"] ?? string.Empty;
        foreach (string val in str.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
        {
            this.SelectedOptions |= (StatisOption)Convert.ToInt32(val);
        }

        List<string> arrOPID = new List<string>();
        // If no operator is chosen, or the chosen one is not a target of "502", every sub-menu ID
        // of "502" is queried instead; if that array is empty, every loaded operator is used.
        if (string.IsNullOrEmpty(this.SelectedOPID) || !AppContext.ContainsTargetID("502", this.SelectedOPID))
        {
            string[] subMenuArray = AppContext.GetSubMenuArray("502");
            if (subMenuArray.Length > 0)
            {
                arrOPID.AddRange(subMenuArray);
            }
            else
            {
                foreach (GwOp item in this.OpList)
                {
                    arrOPID.Add(item.OpID.ToString());
                }
            }
        }
        else
        {
            arrOPID.Add(this.SelectedOPID);
        }

        // The DAO is disposed in finally, so it is released even when Query or the table building
        // throws.
        GwStatisDao dao = new GwStatisDao();
        try
        {
            List<GwStatisItem> statisList = dao.Query(this.BeginTime, this.EndTime, this.SelectedClientID, this.SelectedSpID, this.SelectedAPID, arrOPID.ToArray(), this.StatisType, this.SelectedOptions);
            StringBuilder sb = new StringBuilder();
            sb.Append("<tr class=\"header\">");
            sb.Append("<th nowrap=\"nowrap\">时间</th>");
            // Header columns must follow the same flag order as the row cells below, or the
            // columns will not line up.
            if ((this.SelectedOptions & StatisOption.AP) == StatisOption.AP)
            {
                sb.Append("<th nowrap=\"nowrap\">接入点</th>");
            }
            if ((this.SelectedOptions & StatisOption.OP) == StatisOption.OP)
            {
                sb.Append("<th nowrap=\"nowrap\">通道</th>");
            }
            if ((this.SelectedOptions & StatisOption.SP) == StatisOption.SP)
            {
                sb.Append("<th nowrap=\"nowrap\">账户</th>");
            }
            if ((this.SelectedOptions & StatisOption.CLIENT) == StatisOption.CLIENT)
            {
                sb.Append("<th nowrap=\"nowrap\">客户</th>");
            }
            sb.Append("<th nowrap=\"nowrap\">AP总量</th>");
            sb.Append("<th nowrap=\"nowrap\">AP失败</th>");
            sb.Append("<th nowrap=\"nowrap\">AP拒绝</th>");
            sb.Append("<th nowrap=\"nowrap\">OP外发</th>");
            sb.Append("<th nowrap=\"nowrap\">OP成功</th>");
            sb.Append("<th nowrap=\"nowrap\">OP失败</th>");
            sb.Append("<th nowrap=\"nowrap\">OP未知</th>");
            sb.Append("<th nowrap=\"nowrap\">OP成功率</th>");
            sb.Append("<th nowrap=\"nowrap\">OP报告率</th>");
            sb.Append("</tr>");

            int i = 0;
            foreach (GwStatisItem item in statisList)
            {
                // i is incremented before the modulo, so the first row gets class row-1, the
                // second row-0, and so on.
                sb.AppendFormat("<tr class=\"row-" + ((i = i + 1) % 2) + "\">");
                sb.AppendFormat("<td>{0}</td>", item.Title);
                if ((this.SelectedOptions & StatisOption.AP) == StatisOption.AP)
                {
                    sb.AppendFormat("<td>{0}</td>", this.GetApName(item.APID));
                }
                if ((this.SelectedOptions & StatisOption.OP) == StatisOption.OP)
                {
                    sb.AppendFormat("<td>{0}</td>", System.Web.HttpUtility.HtmlEncode(this.GetOpName(item.OPID)));
                }
                if ((this.SelectedOptions & StatisOption.SP) == StatisOption.SP)
                {
                    sb.AppendFormat("<td>{0}</td>", item.SpID);
                }
                if ((this.SelectedOptions & StatisOption.CLIENT) == StatisOption.CLIENT)
                {
                    sb.AppendFormat("<td>{0}</td>", this.GetClientName(item.ClientID));
                }
                sb.AppendFormat("<td>{0}</td><td>{1}</td><td>{2}</td>", item.CntTOTAL, item.CntAPFAILED, item.CntREJECTED);
                sb.AppendFormat("<td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td>", item.CntSUBMITED, item.CntDELIVRD, item.CntOPFAILED, item.CntUnknown);
                // Success rate is delivered/submitted as a percentage, for example 45 of 60 gives
                // 75.00.
                sb.AppendFormat("<td>{0}%</td>", Divide(item.CntDELIVRD * 100, item.CntSUBMITED));
                // Report rate is 100 minus the unknown share, for example 6 unknown of 60 gives
                // 100 - 10 = 90; with zero submitted, Divide returns 0, so this shows 100%.
                sb.AppendFormat("<td>{0}%</td>", 100 - Divide(item.CntUnknown * 100, item.CntSUBMITED));
                sb.AppendFormat("</tr>");
            }
            // Only the finished HTML string is kept, under the key "list"; it holds the header row
            // plus one row per statistics item.
            this.ViewState["list"] = sb.ToString();
        }
        finally
        {
            if (dao != null)
            {
                dao.Dispose();
            }
        }
    }

    /// <summary>
    /// A zero total returns 0 instead of throwing DivideByZeroException; Math.Round on decimal
    /// rounds to two places with midpoint-to-even, so 2/3 gives 0.67.
    /// </summary>
    public decimal Divide(decimal v, decimal total)
    {
        if (total == 0)
        {
            return 0;
        }

        return Math.Round(v / total, 2);
    }
}
