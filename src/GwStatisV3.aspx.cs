/*
 * Serves the statistics report form. Each request first checks right "502", then loads the
 * channel, client and access point lists, and on the first request only it sets the default date
 * range and selections. While the page renders, the markup calls the Generate...Options methods,
 * which turn those lists into <option> HTML and mark the entry whose ID equals the matching
 * Selected... property. The lists are filled in Page_Load and read during rendering, so Page_Load
 * must run first. The account list is different: its generator loads it itself.
 */
using System;
using System.Text;
using System.Web.SessionState;
using Dao;

/// <summary>
///GwStatisV3Page
/// </summary>
public class GwStatisV3Page : PageBase<Model.SysUser>, IRequiresSessionState
{
    /// <summary>
    /// Filled by Page_Load on every request, postbacks included, and read by GenerateOPIDOptions
    /// and GetOpName; ClientList and ApList below follow the same pattern.
    /// </summary>
    private System.Collections.Generic.List<Model.GwOp> OpList;

    private System.Collections.Generic.List<Model.GwClient> ClientList;

    private System.Collections.Generic.List<Model.GwAp> ApList;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)Context.Profile;
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// The markup tests this value bit by bit: 1 is access point, 2 is channel, 4 is account and 8
    /// is client. default(StatisOption) is the zero value, so no grouping box starts checked.
    /// </summary>
    public StatisOption SelectedOptions { get; set; }

    public DateTime StartTime { get; set; }

    public DateTime EndTime { get; set; }

    public string StatisType { get; set; }

    public string SelectedClientID { get; set; }

    public string SelectedSpID { get; set; }

    public string SelectedAPID { get; set; }

    public string SelectedOPID { get; set; }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The right check runs before any list is loaded. The option generators test the same
        // right code again.
        CheckRight("502", Common.FailedOperation.REDIRECT);

        using (GwOpDao dao = new GwOpDao())
        {
            OpList = dao.LoadInfoList();
        }

        using (GwClientDao dao = new GwClientDao())
        {
            ClientList = dao.LoadInfoList("", "", "", "");
        }

        using (GwApDao dao = new GwApDao())
        {
            ApList = dao.LoadInfoList();
        }

        // The lists above are reloaded even on a postback because rendering reads them every time;
        // only the defaults below are limited to the first request.
        if (IsPostBack)
        {
            return;
        }

        SelectedOptions = default(StatisOption);
        // The start is midnight seven days back and the end is midnight tomorrow, so today is
        // fully inside the range. On the 10th of a month this gives the 3rd to the 11th, rendered
        // as yyyy-MM-dd.
        StartTime = DateTime.Now.AddDays(-7).Date;
        EndTime = DateTime.Now.AddDays(1).Date;
        SelectedClientID = string.Empty;
        SelectedSpID = string.Empty;
    }

    /// <summary>
    /// Returns "ID-Name", for example "3-Main" for ApID 3. Returns an empty string when the list is
    /// not loaded or no entry has that ID. GetOpName below works the same way over OpList.
    /// </summary>
    private string GetApName(int apID)
    {
        if (ApList == null)
            return string.Empty;
        Model.GwAp ap = ApList.Find(item => item.ApID == apID);
        if (ap != null)
            return string.Format("{0}-{1}", ap.ApID, ap.ApName);
        return string.Empty;
    }


    private string GetOpName(int opID)
    {
        if (OpList == null)
            return string.Empty;
        Model.GwOp op = OpList.Find(item => item.OpID == opID);
        if (op != null)
            return string.Format("{0}-{1}", op.OpID, op.OpName);
        return string.Empty;
    }

    /// <summary>
    /// Unlike the other two lookups, an unknown client ID comes back as the bare ID rather than an
    /// empty string. IDs are compared with ordinal, case-sensitive string equality.
    /// </summary>
    private string GetClientName(string clientID)
    {
        if (ClientList == null)
            return string.Empty;
        Model.GwClient client = ClientList.Find(item => item.ClientID == clientID);
        if (client != null)
            return string.Format("{0}-{1}", client.ClientID, client.ClientName);
        return string.Format("{0}", clientID);
    }

    protected string GenerateAPIDOptions()
    {
        StringBuilder strBld = new StringBuilder();


        // Reads ApList without a null check, so it depends on Page_Load having filled it. The
        // leading option always has an empty value: it is labelled as the "none" entry when the
        // list is empty and as the "all" entry otherwise.
        if (ApList.Count == 0)
        {
            strBld.Append("<option value=\"\">暂无接入点信息</option>");
        }
        else
        {
            strBld.Append("<option value=\"\">所有接入点信息</option>");
            foreach (Model.GwAp ap in ApList)
            {
                // Slot {2} receives "selected" when the ID's text equals SelectedAPID. For
                // example, ApID 5 named Main with SelectedAPID "5" yields <option value="5"
                // selected>5-Main</option>.
                strBld.AppendFormat("<option value=\"{0}\" {2}>{0}-{1}</option>", ap.ApID, ap.ApName,
                    ap.ApID.ToString() == SelectedAPID ? "selected" : "");
            }
        }
        return strBld.ToString();
    }

    protected string GenerateOPIDOptions()
    {
        StringBuilder strBld = new StringBuilder();


        if (OpList.Count == 0)
        {
            strBld.Append("<option value=\"\">暂无通道信息</option>");
        }
        else
        {
            strBld.Append("<option value=\"\">所有通道信息</option>");
            foreach (Model.GwOp op in OpList)
            {
                // Only channels that AppContext.ContainsTargetID accepts under right "502" are
                // listed, so the dropdown can hold fewer entries than OpList. The "all" entry is
                // written regardless.
                if (AppContext.ContainsTargetID("502", op.OpID.ToString()))
                {
                    strBld.AppendFormat("<option value=\"{0}\" {2}>{0}-{1}</option>", op.OpID, System.Web.HttpUtility.HtmlEncode(op.OpName),
                        op.OpID.ToString() == SelectedOPID ? "selected" : "");
                }
            }
        }
        return strBld.ToString();
    }


    protected string GenerateClientIDOptions()
    {
        StringBuilder strBld = new StringBuilder();

        if (ClientList.Count == 0)
        {
            strBld.Append("<option value=\"\">暂无客户信息</option>");
        }
        else
        {
            strBld.Append("<option value=\"\">所有客户</option>");
            foreach (Model.GwClient client in ClientList)
            {
                // The check does not depend on the client, so either every client is listed or
                // only the leading "all" entry remains.
                if (AppContext.HasRight("502"))
                {
                    strBld.AppendFormat("<option value=\"{0}\" {2}>{0}-{1}</option>",
                        client.ClientID, client.ClientName, client.ClientID == SelectedClientID ? "selected" : "");
                }
            }
        }
        return strBld.ToString();
    }

    protected string GenerateSpIDOptions()
    {
        StringBuilder strBld = new StringBuilder();

        using (GwSpDao spDao = new GwSpDao())
        {
            // Unlike the other lists, the accounts are loaded here during rendering, through a DAO
            // that is disposed when the using block ends.
            System.Collections.Generic.List<Model.GwSp> list = spDao.LoadInfoList("", "", "");

            if (list.Count == 0)
            {
                strBld.Append("<option value=\"\">暂无客户信息</option>");
            }
            else
            {
                strBld.Append("<option value=\"\">所有帐号</option>");
                foreach (Model.GwSp sp in list)
                {
                    if (AppContext.HasRight("502"))
                    {
                        // The value is the SpID and the label is ClientID-SpID; slot {2} repeats
                        // the SpID and {3} carries "selected". Account S9 of client C1, when not
                        // selected, renders as <option value="S9" >C1-S9</option>.
                        strBld.AppendFormat("<option value=\"{0}\" {3}>{1}-{2}</option>",
                            sp.SpID, sp.ClientID, sp.SpID, sp.SpID == SelectedSpID ? "selected" : "");
                    }
                }
            }
            return strBld.ToString();
        }
    }
}
