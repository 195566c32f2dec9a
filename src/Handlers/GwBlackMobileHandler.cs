/*
 * Handles the blacklist page's requests. Process opens one GwBlackPoolDao for the whole request,
 * reads poolID once, and dispatches on action to pool edits, number edits and file import, each
 * replying with JSON through AppContext. The list actions return HTML table rows inside that JSON.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Common;
using Dao;

/// <summary>GwBlackMobile.ashx：黑名单池及其号码（GwBlackPool.aspx）</summary>
public class GwBlackMobileHandler : HandlerBase
{
    protected override string MenuID
    {
        // Menu 202 is what this handler reports to HandlerBase through the MenuID override.
        get { return "202"; }
    }

    protected override void Process(string action)
    {
        using (var dao = new GwBlackPoolDao())
        {
            // 0 is the default passed to GetInt when reading poolID.
            int poolID = AppContext.GetInt("poolID");
            switch (action)
            {
                case "loadGwBlackPool":
                    LoadPoolList(dao);
                    break;
                case "getGwBlackPool":
                    AppContext.WriteJson(true, dao.GetPool(poolID));
                    break;
                case "save":
                case "update":
                    // save and update share this validation, and an empty name returns an error
                    // before the DAO is called. save always passes pool id 0 to Save, while update
                    // passes the request's poolID.
                    string poolName = AppContext.GetString("poolName");
                    if (string.IsNullOrEmpty(poolName))
                    {
                        AppContext.WriteJson(false, "黑名单池名称不能为空");
                        return;
                    }
                    dao.Save(action == "save" ? 0 : poolID, poolName);
                    AppContext.WriteJson(true, "保存成功");
                    break;
                case "deletePool":
                    // The reply's OK flag is DeletePool's result, while the message text is the
                    // same either way.
                    AppContext.WriteJson(dao.DeletePool(poolID), "删除成功");
                    break;
                // The action name is kept as spelled; it calls TruncateMobiles, which takes no
                // pool id.
                case "truntateBlackMobile":
                    dao.TruncateMobiles();
                    AppContext.WriteJson(true, "已清除所有黑名单号码");
                    break;
                case "loadGwBlackMobile":
                    LoadMobileList(dao);
                    break;
                case "addGwBlackMobile":
                    string mobile = AppContext.GetString("mobile");
                    if (string.IsNullOrEmpty(mobile))
                    {
                        AppContext.WriteJson(false, "号码不能为空");
                        return;
                    }
                    // The target pool comes from the "blackpool" parameter, not poolID, and the
                    // single number goes through the same AddMobiles path as a file import.
                    dao.AddMobiles(AppContext.GetInt("blackpool"), new[] { mobile });
                    AppContext.WriteJson(true, "添加成功");
                    break;
                case "deleteMobile":
                    AppContext.WriteJson(dao.DeleteMobile(poolID, AppContext.GetString("mobile")), "删除成功");
                    break;
                case "getMobileSegment":
                    // The mobile segment actions identify the pool by "pid"; getMobileSegment
                    // returns the whole pool object from GetPool.
                    AppContext.WriteJson(true, dao.GetPool(AppContext.GetInt("pid")));
                    break;
                case "saveMobileSegment":
                    AppContext.WriteJson(dao.SaveMobileSegment(AppContext.GetInt("pid"), AppContext.GetString("MobileSegMent")), "号段已保存");
                    break;
                case "importBlackMobile":
                    Import(dao);
                    break;
            }
        }
    }

    /// <summary>池的列表行，带脚本绑定的修改、号段、导入、删除按钮</summary>
    private void LoadPoolList(GwBlackPoolDao dao)
    {
        int recordCount;
        var sb = new StringBuilder();
        foreach (DataRowReader pool in dao.LoadPageList(AppContext.GetString("poolName"), out recordCount,
            AppContext.GetInt("pageSize", 20), AppContext.GetInt("pageIndex", 1)))
        {
            int id = pool.GetInt("pool_id");
            // The name is encoded once and reused both as cell text and in the data-name attribute
            // of the import button.
            string name = HttpUtility.HtmlEncode(pool.GetString("pool_name"));
            sb.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>", id, name, pool.GetInt("mobile_count"));
            sb.AppendFormat("<a href='javascript:;' class='btn btn-primary btn-xs action-modal-edit' data-id='{0}'>修改</a> ", id);
            sb.AppendFormat("<a href='javascript:;' class='btn btn-default btn-xs btn-mobile-segment' data-id='{0}'>号段</a> ", id);
            sb.AppendFormat("<a href='javascript:;' class='btn btn-info btn-xs action-txtimportBlack' data-id='{0}' data-name='{1}'>导入</a> ", id, name);
            sb.AppendFormat("<a href='javascript:;' class='btn btn-danger btn-xs action-delete' data-id='{0}'>删除</a></td></tr>", id);
        }
        AppContext.WriteJson(true, new { Table = sb.ToString(), TotalCount = recordCount });
    }

    private void LoadMobileList(GwBlackPoolDao dao)
    {
        var sb = new StringBuilder();
        foreach (DataRowReader mobile in dao.LoadMobileList(AppContext.GetString("mobile"), AppContext.GetString("blackpool")))
        {
            // data-id carries the pool id, and data-moblie, spelled as it stands, carries the
            // number for the delete script.
            sb.AppendFormat("<tr><td>{0}</td><td>{1}</td><td><a href='javascript:;' class='btn btn-danger btn-xs action-mobile-delete' data-id='{2}' data-moblie='{0}'>删除</a></td></tr>",
                HttpUtility.HtmlEncode(mobile.GetString("mobile")), HttpUtility.HtmlEncode(mobile.GetString("pool_name")), mobile.GetInt("pool_id"));
        }
        AppContext.WriteJson(true, new { Table = sb.ToString() });
    }

    /// <summary>导入文本文件的号码，一行一个</summary>
    private void Import(GwBlackPoolDao dao)
    {
        var stopwatch = Stopwatch.StartNew();
        HttpPostedFile file = Context.Request.Files["file"];
        // Splitting on both CR and LF leaves empty pieces for CRLF endings, which the trim and
        // length filter drop; "111\r\n\r\n 222 \n" gives ["111", "222"].
        string[] mobiles = new StreamReader(file.InputStream).ReadToEnd()
            .Split(new[] { '\r', '\n' }).Select(line => line.Trim()).Where(line => line.Length > 0).ToArray();
        int count = dao.AddMobiles(AppContext.GetInt("blackpool"), mobiles);
        // The line count is the number of non-blank numbers read, and the added count is
        // AddMobiles' return value. The elapsed time covers both reading and inserting.
        AppContext.WriteJson(true, new { Message = string.Format("导入完成：共 {0} 行，新增 {1} 个号码", mobiles.Length, count),
            Msg = string.Format("耗时 {0} 毫秒", stopwatch.ElapsedMilliseconds) });
    }
}
