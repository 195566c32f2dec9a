/*
 * Serves file downloads for several back-office lists, picking the export by the "action" request
 * value and streaming the result through Common.WebTool.Export to the current response. The SP
 * account, SMS log and product exports each pass a DAO-loaded DataTable plus a header-to-column
 * dictionary straight to Export. The statistics export first loads operator, client and
 * access-point lists, then turns each raw statistics row into a GwStatisV3 of display strings. It
 * then converts those rows to a DataTable by reflection before exporting. LoadGwStatisV3 and
 * GwStatisV3Columns are public static so a query handler can build the same rows and headers.
 */
using Dao;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Reflection;
using System.Text;
using Model;
using System.Web.Profile;

/// <summary>
/// 文件下载页
/// </summary>
public class ExportDocument : PageBase<SysUser>, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Exposes the request's profile cast to DefaultProfile; the cast fails at runtime if the
    /// configured profile is another type.
    /// </summary>
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }


    /// <summary>
    /// 页面初始化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Unknown or missing actions fall to default and write nothing, leaving an empty response.
        switch (AppContext.GetString("action"))
        {
            case "exPortGwSp"://SP账号文档导出
                this.ExportGwSp();
                break;
            case "exPortGwSm"://短信导出数据
                this.ExportGwSmData();
                break;
            case "exportGwStatisV3"://统计报表文档导出
                this.ExportGwStatisV3();
                break;
            case "exGwProduct"://产品管理文档导出
                this.ExportGwProduct();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 短信统计V3文档导出
    /// </summary>
    private void ExportGwStatisV3()
    {
        string apID = AppContext.GetString("ApMID");//接入点
        string OpID = AppContext.GetString("OPID");//通道
        string SpID = AppContext.GetString("SpID");//账号
        string ClientID = AppContext.GetString("ClientID");//客户
        string beginTimeHH = AppContext.GetString("BeginTime");//开始时间
        if (string.IsNullOrEmpty(beginTimeHH))
        {
            // Default start is one hour ago when that is still today, else midnight: at 14:20:05
            // it gives "13:20:05", at 00:30:00 it gives "00:00:00".
            beginTimeHH = (DateTime.Now.AddHours(-1).Day == DateTime.Now.Day ? DateTime.Now.AddHours(-1).ToString("HH:mm:ss") : "00:00:00");
        }
        string EndTimeHH = AppContext.GetString("EndTime");//结束时间
        if (string.IsNullOrEmpty(EndTimeHH))
        {
            // Midnight minus one second formats as "23:59:59", so the default end is the last
            // second of the day.
            EndTimeHH = DateTime.Now.Date.AddSeconds(-1).ToString("HH:mm:ss");
        }
        string statistype = AppContext.GetString("Statistype");
        // The integer is used as a set of bit flags; each set flag adds one grouping column to the
        // output.
        StatisOption statisOption = (StatisOption)AppContext.GetInt("Statisoption");
        ExportGwStatisV3(LoadGwStatisV3(beginTimeHH, EndTimeHH, ClientID, SpID, apID, OpID, statistype, statisOption));
    }

    /// <summary>
    /// 短信统计V3各行：导出与页面查询（gwstatisv3.ashx）共用
    /// </summary>
    public static List<GwStatisV3> LoadGwStatisV3(string beginTimeHH, string EndTimeHH, string ClientID, string SpID, string apID, string OpID, string statistype, StatisOption statisOption)
    {
        List<GwOp> oplist;
        using (GwOpDao gwOpDao = new GwOpDao())
        {
            oplist = gwOpDao.LoadInfoList();
        }

        List<GwClient> gwclientlist;
        using (GwClientDao gwClientDao = new GwClientDao())
        {
            // Empty filters are passed so every client is available for the ID-to-name lookup
            // below.
            gwclientlist = gwClientDao.LoadInfoList("", "", "", "");
        }

        List<GwAp> aplist;
        using (GwApDao gwApDao = new GwApDao())
        {
            int totalcount = 0;
            // The total count returned here is not used; only the list is kept for name lookups.
            aplist = gwApDao.LoadInfoList("", "", "", out totalcount, 99999, 1);
        }

        GwStatisV3Dao dao = new GwStatisV3Dao();
        // Time-only strings such as "13:20:05" convert to that time on the current date, so the
        // query range falls within today.
        List<GwStatisV3Item> GwStatisV3List = dao.Query(Convert.ToDateTime(beginTimeHH), Convert.ToDateTime(EndTimeHH), ClientID, SpID, apID, OpID, statistype, statisOption);


        var exportGwStatisV3List = new List<GwStatisV3>();
        foreach (GwStatisV3Item item in GwStatisV3List)
        {
            var temp = new GwStatisV3();
            // Each grouping flag is tested on its own, and only chosen groupings fill their
            // column; the others stay unset in the row.
            if ((statisOption & StatisOption.ByAP) == StatisOption.ByAP)//“接入点(AP)”按钮
            {
                temp.ApName = GetApName(aplist, item.APID);
            }
            if ((statisOption & StatisOption.ByOP) == StatisOption.ByOP)
            {
                //指定下游通道
                temp.OpName = GetOpName(oplist, item.OPID);
            }
            if ((statisOption & StatisOption.BySp) == StatisOption.BySp)
            {
                //按账户统计
                temp.SpId = item.SpID;
            }
            if ((statisOption & StatisOption.ByClient) == StatisOption.ByClient)
            {
                //按客户统计
                temp.ClientId = GetClientName(gwclientlist, item.ClientID);
            }
            // The six OP status counts summed here are the denominator for both rates below.
            Int32 OpSubTotal = item.OPStatus0 + item.OPStatus1 + item.OPStatus2 + item.OPStatus3 + item.OPStatus4 + item.OPStatus5;

            Int32 apReciveTotal = item.APStatus0 + item.APStatus1 + item.APStatus2 + item.APStatus3 + item.APStatus4 + item.APStatus5;

            temp.ApReciveTotal = apReciveTotal.ToString();//AP接收总数

            temp.OpSubTotal = OpSubTotal.ToString();//OP提交总数

            temp.ApSubFailed = item.APStatus1.ToString();//AP提交失败(AP_RESULT = 1)

            temp.ApNotForwarded = item.APStatus0.ToString();//AP未转发 (AP_RESULT=0)

            temp.ApFailed = (item.APStatus3 + item.APStatus5).ToString();//AP失败(OP状态报告2|3)

            temp.ApUnkown = item.APStatus3.ToString();//AP未知 (OP_RESULT = 静默3 )

            temp.ApNeedReturn = (item.APStatus3 + item.APStatus2 + item.APStatus5 + item.APStatus0).ToString();//AP需返还 total=OP_RESULT = 静默3 或AP_RESULT=2 或OP_RESULT=5

            temp.OpFailed = item.OPStatus5.ToString();//OP失败(OP_RESULT = 失败5)

            temp.OpUnkown = item.OPStatus2.ToString();//OP未知 (OP_RESULT = 静默2 )

            temp.OpSuccess = item.OPStatus4.ToString();//OP成功 (OP_RESULT=4)

            // Multiplying by 100 before Divide yields a percentage rounded to two places: 37
            // successes of 50 gives 3700/50 = 74, written "74%".
            temp.OpSuccessRate = Divide(item.OPStatus4 * 100, OpSubTotal).ToString() + "%";//OP成功率=成功(4)/（成功(4)+静默(2)+失败(5)）

            // Divide(3*100, 50) = 6 for 3 silent reports, so the rate is "94%"; with a zero total
            // Divide returns 0 and this shows "100%" while the success rate shows "0%".
            temp.OpReportRate = (100 - Divide(item.OPStatus2 * 100 , OpSubTotal)).ToString() + "%";//OP状态报告回执率, =下游成功报告/(成功(4)+静默(2)+失败(5))=1-下游静默/(4+2+5)

            temp.Date = item.Title;//时间
            exportGwStatisV3List.Add(temp);
        }
        return exportGwStatisV3List;
    }

    private void ExportGwStatisV3(List<GwStatisV3> exportGwStatisV3List)
    {
        // An empty result writes nothing, so the response carries no file.
        if (exportGwStatisV3List.Count > 0)
        {
            DataTable dtSource = ToDataTable(exportGwStatisV3List);
            
            var exTool = new Common.WebTool();
            // The dictionary maps each header to a GwStatisV3 property name, which ToDataTable
            // turned into a column of the same name.
            exTool.Export(dtSource, GwStatisV3Columns(), "统计报表", this.Context.Response);
        }
    }

    /// <summary>
    /// 短信统计V3的列：表头 → GwStatisV3 的属性
    /// </summary>
    public static Dictionary<string, string> GwStatisV3Columns()
    {
        //列名
        var filedic = new Dictionary<string, string>();
        // Dictionary insertion order sets the header order passed to Export; a duplicate header
        // would throw on Add.
        filedic.Add("日期", "Date");
        filedic.Add("接入点", "ApName");
        filedic.Add("通道", "OpName");
        filedic.Add("账号", "SpId");
        filedic.Add("客户", "ClientId");
        filedic.Add("AP接收总量", "ApReciveTotal");
        filedic.Add("AP提交失败", "ApSubFailed");
        filedic.Add("AP未转发", "ApNotForwarded");
        filedic.Add("AP失败", "ApFailed");
        filedic.Add("AP未知", "ApUnkown");
        filedic.Add("AP需返还", "ApNeedReturn");
        filedic.Add("OP提交总量", "OpSubTotal");
        filedic.Add("OP失败", "OpFailed");
        filedic.Add("OP未知", "OpUnkown");
        filedic.Add("OP成功", "OpSuccess");
        filedic.Add("OP成功率", "OpSuccessRate");
        filedic.Add("OP状态率", "OpReportRate");
        return filedic;
    }
    /// <summary>
    /// Returns 0 instead of dividing by zero; otherwise rounds to two decimals, so 200/3 gives
    /// 66.67.
    /// </summary>
    public static decimal Divide(decimal v,decimal total){
        if (total == 0) { return 0; }
        return Math.Round((v / total), 2);
    }
    //接入点名
    private static string GetApName(List<GwAp> aplist, int apID)
    {
        // A missing list or unknown ID yields an empty name, so the row still exports with a blank
        // column.
        if (aplist == null) return string.Empty;
        var ap = aplist.Find(p => p.ApID == apID);
        if (ap != null)
        {
            // Output combines ID and name, for example ID 5 named "North" becomes "5-North".
            return string.Format("{0}-{1}", ap.ApID, ap.ApName);
        }
        return string.Empty;
    }
    //上游通道
    private static string GetOpName(List<GwOp> oplist, int opID)
    {
        if (oplist == null) return string.Empty;
        var op = oplist.Find(p => p.OpID == opID);
        if (op != null)
        {
            return string.Format("{0}-{1}", op.OpID, op.OpName);
        }
        return string.Empty;
    }
    //客户名
    private static string GetClientName(List<GwClient> clientlist, string clientID)
    {
        if (clientlist == null) return string.Empty;
        // Match is by exact string equality on the client ID.
        var client = clientlist.Find(p => p.ClientID == clientID);
        if (client != null)
        {
            return string.Format("{0}-{1}", client.ClientID, client.ClientName);
        }
        // Unlike the AP and OP lookups, an unknown client falls back to its raw ID rather than an
        // empty string.
        return string.Format("{0}", clientID);
    }


    /// <summary>
    /// Builds one column per public instance property and one row per item, with values in the same
    /// order as the columns.
    /// </summary>
    private DataTable ToDataTable<T>(List<T> items)
    {
        var tb = new DataTable(typeof(T).Name);

        PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

        foreach (var prop in props)
        {
            // DataTable columns do not accept Nullable<T>, so nullable properties become columns
            // of the underlying type.
            Type t = GetCoreType(prop.PropertyType);
            tb.Columns.Add(prop.Name, t);
        }

        foreach (var item in items)
        {
            var values = new object[props.Length];
            for (var i = 0; i < props.Length; i++)
            {
                // Property values are read in the props array order, matching the column order
                // added above.
                values[i] = props[i].GetValue(item, null);
            }

            // A null value from a nullable or reference property is stored in the row as a missing
            // value.
            tb.Rows.Add(values);
        }

        return tb;
    }
    public static bool IsNullable(Type t)
    {
        // True for every reference type and for Nullable<T>; plain value types such as int return
        // false.
        return !t.IsValueType || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>));
    }
    public static Type GetCoreType(Type t)
    {
        // Reference types and a null type pass through unchanged; only Nullable<T> is unwrapped.
        if (t != null && IsNullable(t))
        {
            if (!t.IsValueType)
            {
                return t;
            }
            else
            {
                return Nullable.GetUnderlyingType(t);
            }
        }
        else
        {
            return t;
        }
    }
    /// <summary>
    /// SP账号导出
    /// </summary>
    private void ExportGwSp()
    {
        string SpID = AppContext.GetString("SpID");//账号
        string ApID = AppContext.GetString("ApID");//接入点
        string ClientID = AppContext.GetString("ClientID");//客户
        using (GwSpDao gwSpDao = new GwSpDao())
        {
            // Empty filter strings are passed through to the DAO as given.
            var dt = gwSpDao.LoadSpDataTable(SpID, ApID, ClientID);
            var exTool = new Common.WebTool();

            //列名
            var filedic = new Dictionary<string, string>();
            filedic.Add("客户编码", "CLIENT_ID");
            filedic.Add("账号", "SP_ID");
            filedic.Add("余额", "BALANCE");
            filedic.Add("单价", "PRICE");
            filedic.Add("付款方式", "CHARGE_TYPE");
            filedic.Add("鉴权地址", "CLIENT_IP");
            filedic.Add("门限", "THRESHOLD");
            filedic.Add("密码", "PASSWORD");
            // Ticks in the name make each download file name different.
            exTool.Export(dt, filedic, "SP_" + System.DateTime.Now.Ticks, this.Context.Response);
        }
    }

    /// <summary>
    /// 短信导出数据
    /// </summary>
    private void ExportGwSmData()
    {
        string apMID = AppContext.GetString("ApMID");//客户订单号
        string QueryDate = AppContext.GetString("QueryDate");//查询日期
        if (string.IsNullOrEmpty(QueryDate))
        {
            // Without a query date the export covers today, formatted as yyyy-MM-dd.
            QueryDate = DateTime.Today.ToString("yyyy-MM-dd");
        }
        string content = AppContext.GetString("Content"); //消息内容 like
        string opStat = AppContext.GetString("OpStat");//运营商状态码 like
        string opName = AppContext.GetString("OPName");//通道 =
        string destinationID = AppContext.GetString("DestnationID");//目的地 =
        string SpID = AppContext.GetString("SpID");//账号 =
        string ClientID = AppContext.GetString("ClientID");//客户 =
        string BeginTime = AppContext.GetString("BeginTime");//开始时间
        if (string.IsNullOrEmpty(BeginTime))
        {
            BeginTime = (DateTime.Now.AddHours(-1).Day == DateTime.Now.Day ? DateTime.Now.AddHours(-1).ToString("HH:mm:ss") : "00:00:00");
        }
        string EndTime = AppContext.GetString("EndTime");//结束时间
        if (string.IsNullOrEmpty(EndTime))
        {
            EndTime = DateTime.Now.Date.AddSeconds(-1).ToString("HH:mm:ss");
        }
        // -1 is the default when no status is supplied.
        int rStatus = AppContext.GetInt("TStatus", -1);

        using (GwSmDao gwSmDao = new GwSmDao())
        {
            int totalCount = 0;
            // The first query checks the size of the result before the full table is loaded.
            var countlist = gwSmDao.LoadInfoListcount(apMID, opName, ClientID, SpID, destinationID, QueryDate, BeginTime, EndTime, content, opStat, rStatus, out totalCount);
            if (countlist.Count > 1000000)
            {
                // Over the limit, the page shows an alert, returns to GwSm.aspx, and Response.End
                // stops the page so the export below is not reached.
                this.Response.Write("<script type='text/javascript'>alert('导出数据不能大于100万条！');location.href='GwSm.aspx';</script>");
                this.Response.End();
            }
            // The argument order differs from the count call: rStatus comes before opStat here.
            var dt = gwSmDao.LoadSpDataTable(apMID, opName, ClientID, SpID, destinationID, QueryDate, BeginTime, EndTime, content, rStatus, opStat);
            var exTool = new Common.WebTool();
            //列名
            var filedic = new Dictionary<string, string>();
            filedic.Add("AP消息ID", "AP_MID");
            filedic.Add("代理商", "CLIENT_ID");
            filedic.Add("账号", "SP_ID");
            filedic.Add("接入点ID", "AP_ID");
            filedic.Add("通道名", "OP_NAME");
            filedic.Add("码号", "ACCESS_CODE");
            filedic.Add("接收号码", "MOBILE");
            filedic.Add("PKN ", "PK_NUMBER");
            filedic.Add("PKT ", "PK_TOTAL");
            filedic.Add("AP计费", "AP_FEE_COUNT");
            filedic.Add("OP计费 ", "OP_FEE_COUNT");
            filedic.Add("UDH", "TPUDHI");
            filedic.Add("优先级", "PRIORITY");
            filedic.Add("FMT", "MSG_FORMAT");
            filedic.Add("长度", "MSG_LENGTH");
            filedic.Add("AP结果 ", "AP_RESULT");
            filedic.Add("OP消息ID ", "OP_MID");
            filedic.Add("OP结果 ", "OP_RESULT");
            filedic.Add("客户提交时间", "AP_SUBMIT_TIME");
            filedic.Add("对外转发时间", "OP_SUBMIT_TIME");
            filedic.Add("状态报告回执时间", "OP_DELIVER_TIME");
            filedic.Add("内容", "MSG_CONTENT");
            filedic.Add("状态", "STAT");
            filedic.Add("耗时", "OUT_TIME");

            // The file name carries the query date, for example "日志_2024-01-31" style names built
            // from yyyy-MM-dd.
            exTool.Export(dt, filedic, "日志_" + QueryDate, this.Context.Response);
        }
    }

    /// <summary>
    /// 产品管理文档导出
    /// </summary>
    private void ExportGwProduct()
    {
        string name = AppContext.GetString("name");
        string classes = AppContext.GetString("classes");
        string isDefault = AppContext.GetString("is_default");
        // An op_group_id of "0" is turned into an empty string so the DAO receives no channel
        // group filter.
        string opGroupId = AppContext.GetString("op_group_id") == "0" ? "" : AppContext.GetString("op_group_id");
        using (GwProductDao gwProductDao = new GwProductDao())
        {
            // The DataTable comes straight from the DAO; the dictionary below names the columns it
            // must hold.
            var dt = gwProductDao.LoadGwProductDataTable(name, classes, isDefault, opGroupId);
            var exTool = new Common.WebTool();

            //列名
            var filedic = new Dictionary<string, string>();
            filedic.Add("产品名称", "NAME");
            filedic.Add("使用说明", "INSTRUCTIONS");
            filedic.Add("类别", "CLASSES");
            filedic.Add("父级产品分类", "PARENT_ID");
            filedic.Add("是否默认", "IS_DEFAULT");
            filedic.Add("是否启用", "IS_ENABLE");
            filedic.Add("排序", "SORT");
            filedic.Add("默认通道", "OP_GROUP_ID");
            filedic.Add("API账号生成规则", "API_SP_XH_ID");
            filedic.Add("默认赠送条数", "GIVING_NUM");
            filedic.Add("备注", "REMARK");
            exTool.Export(dt, filedic, "PRODUCT_" + System.DateTime.Now.Ticks, this.Context.Response);
        }
    }
}
