/*
 * Renders the V3 statistics query as HTML table rows inside a JSON reply, using the export's
 * column map. The map's keys become header cells, and its values name GwStatisV3 properties that
 * are read by reflection for each row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using Dao;
using Model;

/// <summary>gwstatisv3.ashx：统计报表 V3 的查询，列与比率同导出（ExportDocument）</summary>
public class GwStatisV3Handler : HandlerBase
{
    protected override string MenuID
    {
        get { return "502"; }
    }

    protected override void Process(string action)
    {
        switch (action)
        {
            case "loadStatisV3":
                LoadStatisV3();
                break;
        }
    }

    private void LoadStatisV3()
    {
        string beginTime = AppContext.GetString("begintime");
        string endTime = AppContext.GetString("endtime");
        DateTime date;
        // Both dates are only checked for parseability; the parsed value is discarded and the
        // original strings go on to LoadGwStatisV3.
        if (!DateTime.TryParse(beginTime, out date) || !DateTime.TryParse(endTime, out date))
        {
            AppContext.WriteJson(false, "日期格式不正确");
            return;
        }

        Dictionary<string, string> columns = ExportDocument.GwStatisV3Columns();
        var html = new StringBuilder("<tr>");
        foreach (string title in columns.Keys)
        {
            html.AppendFormat("<th>{0}</th>", title);
        }
        html.Append("</tr>");
        foreach (GwStatisV3 row in ExportDocument.LoadGwStatisV3(beginTime, endTime, AppContext.GetString("clientid"), AppContext.GetString("spid"),
            AppContext.GetString("apid"), AppContext.GetString("opid"), AppContext.GetString("statistype"), (StatisOption)AppContext.GetInt("statisoption")))
        {
            html.Append("<tr>");
            // Keys and Values of one Dictionary enumerate in matching order, so each cell lines up
            // under its header; a null property value gives an empty cell.
            foreach (string property in columns.Values)
            {
                html.AppendFormat("<td>{0}</td>", HttpUtility.HtmlEncode(typeof(GwStatisV3).GetProperty(property).GetValue(row, null)));
            }
            html.Append("</tr>");
        }
        AppContext.WriteJson(true, html.ToString());
    }
}
