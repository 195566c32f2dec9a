/*
 * Serves the channel administration requests, each naming an action. HandlerBase checks the MenuID
 * permission before Process runs. Process then opens one GwOpDao for the whole request and hands
 * each action to the DAO, to LoadPageList for the rendered table, or to Save for add and update.
 * Every branch answers through AppContext.WriteJson, and an action not listed writes nothing.
 * Prices are entered and shown in yuan but kept in thousandths of a yuan, and alarm thresholds are
 * kept as one compact JSON string in AlarmData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Dao;
using Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>gwop.ashx：通道（GwOpStop.aspx）</summary>
public class GwOpHandler : HandlerBase
{
    /// <summary>
    /// Permission that HandlerBase requires before any action runs; a caller without it gets a
    /// failure reply instead.
    /// </summary>
    protected override string MenuID
    {
        get { return "202"; }
    }

    protected override void Process(string action)
    {
        using (var dao = new GwOpDao())
        {
            // Read once for all actions; status and delete identify their row by the separate id
            // parameter instead.
            int opID = AppContext.GetInt("opid");
            switch (action)
            {
                case "loadToGwOpPageListStop":
                    LoadPageList(dao);
                    break;
                case "getOp":
                    AppContext.WriteJson(true, dao.GetOp(opID));
                    break;
                case "add":
                // Both go to Save, which refuses add when the channel number already exists but
                // does no existence check for update.
                case "update":
                    Save(dao, opID, action == "add");
                    break;
                case "status":
                    AppContext.WriteJson(dao.UpdateStatus(AppContext.GetInt("id"), AppContext.GetInt("status")), "状态已修改");
                    break;
                case "getOpRate":
                    // Projects each channel from LoadInfoList down to its ID, current rate and
                    // remark, in the order LoadInfoList returns them.
                    AppContext.WriteJson(true, dao.LoadInfoList().Select(op => new { op.OpID, op.CurrentRate, op.Remark }));
                    break;
                case "getAlarmSetting":
                    string alarmData = dao.GetOp(opID).AlarmData;
                    // A channel with no stored alarm data answers an empty JSON object rather than
                    // null, so the caller gets an object either way.
                    AppContext.WriteJson(true, string.IsNullOrEmpty(alarmData) ? new JObject() : JObject.Parse(alarmData));
                    break;
                case "saveAlarmSetting":
                    // Rebuilds the whole alarm JSON from the three form values, so each save
                    // replaces all three thresholds together; Formatting.None stores it without
                    // whitespace.
                    var alarm = new JObject
                    {
                        { "opOutThreshold", AppContext.GetInt("opOutThreshold") },
                        { "opReportRatioThreshold", AppContext.GetInt("opReportRatioThreshold") },
                        { "opSuccessRatioThreshold", AppContext.GetInt("opSuccessRatioThreshold") }
                    };
                    AppContext.WriteJson(dao.SaveAlarmData(opID, alarm.ToString(Formatting.None)), "告警设置已保存");
                    break;
                case "delete":
                    AppContext.WriteJson(dao.Delete(AppContext.GetInt("id")), "删除成功");
                    break;
            }
        }
    }

    /// <summary>列表行：当前速率、备注单元格带 rate-id、remark-id，按钮为脚本绑定的编辑、启用/停用、告警、删除</summary>
    private void LoadPageList(GwOpDao dao)
    {
        int recordCount;
        // Filters come from opID, opName, opstatus and pricesort, and paging defaults to 50 rows
        // on page 1; recordCount is what goes back as TotalCount for the pager.
        List<GwOp> list = dao.LoadPageList(AppContext.GetString("opID"), AppContext.GetString("opName"), AppContext.GetInt("opstatus"),
            AppContext.GetString("pricesort"), out recordCount, AppContext.GetInt("pageSize", 50), AppContext.GetInt("pageIndex", 1));
        var sb = new StringBuilder();
        foreach (GwOp op in list)
        {
            // The channel ID is always the first cell, and text fields are HTML-encoded; Price
            // 2500 shows as 2.5 because it is divided by 1000m as a decimal.
            sb.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td rate-id='{0}'>{5}</td><td remark-id='{0}'><pre>{6}</pre></td><td>",
                op.OpID, HttpUtility.HtmlEncode(op.OpName), HttpUtility.HtmlEncode(op.AccessCode), op.Price / 1000m, op.Status == 1 ? "启用" : "停用",
                op.CurrentRate, HttpUtility.HtmlEncode(op.Remark));
            sb.AppendFormat("<a href='javascript:;' class='btn btn-primary btn-xs action-modal-edit' data-id='{0}'>编辑</a> ", op.OpID);
            // The toggle button carries the opposite status: Status 1 gets data-status 0 and a
            // stop label, and any other status gets data-status 1 and an enable label.
            sb.AppendFormat("<a href='javascript:;' class='btn btn-default btn-xs action-update-status' data-id='{0}' data-status='{1}'>{2}</a> ",
                op.OpID, op.Status == 1 ? 0 : 1, op.Status == 1 ? "停用" : "启用");
            sb.AppendFormat("<a href='javascript:;' class='btn btn-info btn-xs action-modal-alarm' data-id='{0}'>告警</a> ", op.OpID);
            sb.AppendFormat("<a href='javascript:;' class='btn btn-danger btn-xs action-delete' data-id='{0}'>删除</a></td></tr>", op.OpID);
        }
        // An empty page still returns one placeholder row spanning all eight columns, so the table
        // body is never blank.
        if (list.Count == 0)
        {
            sb.Append("<tr><td colspan='8'>暂无信息</td></tr>");
        }
        AppContext.WriteJson(true, new { Table = sb.ToString(), TotalCount = recordCount });
    }

    /// <summary>#opForm 的新增或修改；单价以元填写，按千分之一元保存</summary>
    private void Save(GwOpDao dao, int opID, bool isNew)
    {
        // Only add looks for an existing channel number; update saves under opID without this
        // check.
        if (isNew && dao.GetOp(opID) != null)
        {
            AppContext.WriteJson(false, "该通道编号已经存在");
            return;
        }
        decimal price;
        // A price that fails to parse leaves price at 0, so the channel is saved with Price 0
        // rather than refused.
        decimal.TryParse(AppContext.GetString("price"), out price);
        // Price is converted to thousandths: 2.5 becomes 2500 and 0.03 becomes 30, and Math.Round
        // on a decimal rounds halves to even, so 0.0025 becomes 2.
        dao.Save(new GwOp
        {
            OpID = opID,
            OpName = AppContext.GetString("opName"),
            AccessCode = AppContext.GetString("accessCode"),
            UserName = AppContext.GetString("username"),
            Password = AppContext.GetString("password"),
            SpID = AppContext.GetString("spid"),
            MaxConn = AppContext.GetInt("maxConn"),
            ExtParams = AppContext.GetString("extParams"),
            ClassName = AppContext.GetString("className"),
            LocalPort = AppContext.GetInt("localPort"),
            ServerIp = AppContext.GetString("serverIp"),
            ServerPort = AppContext.GetInt("serverPort"),
            Threshold = AppContext.GetInt("threshold"),
            SplitMode = AppContext.GetInt("splitMode"),
            ClearFixMode = AppContext.GetInt("clearFixMode"),
            UdhiMode = AppContext.GetInt("udhiMode"),
            MsgFormat = AppContext.GetInt("msgFormat"),
            Price = (int)Math.Round(price * 1000),
            MaxAccesscodeLength = AppContext.GetInt("maxAccesscodeLength"),
            BlackPoolID = AppContext.GetInt("blackpool")
        }, isNew);
        AppContext.WriteJson(true, "保存成功");
    }
}
