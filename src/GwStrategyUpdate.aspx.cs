/*
 * Serves add, edit and delete actions for GwStrategy records and prepares the edit form. On a
 * first, non-postback request, Page_Load reads the action parameter and checks a right code for
 * it. It then either loads a strategy for the form, or writes to the store and ends the response
 * with an alert plus a redirect or step back. add and edit share ReadStrategyFromRequest and a
 * duplicate-name check, and the Action and GwStrategy properties are what the form markup reads at
 * render.
 */
using System;
using Common;
using Dao;

public class _GwStrategyUpdate : PageBase<Model.SysUser>, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Follow-up scripts placed after the alert: one returns to the list page, the other steps back
    /// to the form with its entries.
    /// </summary>
    private const string ListPage = "location.href='GwStrategy.aspx';";
    private const string GoBack = "history.go(-1);";

    private string _action = "";
    private Model.GwStrategy _gwStrategy = new Model.GwStrategy();

    public Model.GwStrategy GwStrategy
    {
        get { return _gwStrategy; }
        set { _gwStrategy = value; }
    }

    public string Action
    {
        get { return _action; }
        set { _action = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // A postback skips all handling; Action stays empty and the form renders in add mode.
        if (IsPostBack)
        {
            return;
        }

        Action = Request["action"];
        // With no action parameter, the method returns before any right check, leaving the default
        // empty strategy for the add form.
        if (Action == null)
        {
            return;
        }

        switch (Action)
        {
            case "addDeal":
                CheckRight("1011", FailedOperation.Redirect);
                add();
                break;

            case "editDeal":
                CheckRight("1012", FailedOperation.Redirect);
                edit();
                break;

            case "edit":
                CheckRight("1012", FailedOperation.Redirect);
                // The loaded record replaces the default strategy, which the edit form reads when
                // it renders.
                GwStrategy = new GwStrategyDao().getObjById(Request["StrategyId"]);
                break;

            case "del":
                CheckRight("1014", FailedOperation.Redirect);
                AlertAndEnd(del(Request["StrategyId"]) ? "删除成功！" : "删除失败！", ListPage);
                break;

            case "delSelect":
                CheckRight("1014", FailedOperation.Redirect);
                // Ids arrive comma-separated, for example "3,5,9"; a missing StrategyId makes
                // Split throw a NullReferenceException.
                string[] ids = Request["StrategyId"].Split(',');
                bool deleted = true;
                foreach (string id in ids)
                {
                    // &= still calls del for every id after a failure, so one failed id reports
                    // failure while the others are still attempted.
                    deleted &= del(id);
                }
                AlertAndEnd(deleted ? "删除成功！" : "删除失败！", ListPage);
                break;

            default:
                // Any other action, such as opening the blank add form, needs the add right.
                CheckRight("1011", FailedOperation.Redirect);
                break;
        }
    }

    protected bool del(string StrategyId)
    {
        return new GwStrategyDao().delById(StrategyId);
    }

    protected void add()
    {
        Model.GwStrategy strategy = ReadStrategyFromRequest();
        GwStrategyDao dao = new GwStrategyDao();

        // Response.End inside AlertAndEnd stops the request, so a duplicate name never reaches
        // InsertInfo.
        if (dao.hasName(strategy.StrategyName))
        {
            AlertAndEnd("该策略名称已经存在！", GoBack);
        }

        if (dao.InsertInfo(strategy))
        {
            AlertAndEnd("添加成功！", ListPage);
            return;
        }
        AlertAndEnd("添加失败！", GoBack);
    }

    protected void edit()
    {
        Model.GwStrategy strategy = ReadStrategyFromRequest();
        GwStrategyDao dao = new GwStrategyDao();

        // Same name check as in add, with the strategy's id passed as well.
        if (dao.hasName(strategy.StrategyName, strategy.StrategyId.ToString()))
        {
            AlertAndEnd("该策略名称已经存在！", GoBack);
        }

        if (dao.UpdateInfo(strategy))
        {
            AlertAndEnd("修改成功！", ListPage);
            return;
        }
        AlertAndEnd("修改失败！", GoBack);
    }

    private Model.GwStrategy ReadStrategyFromRequest()
    {
        Model.GwStrategy strategy = new Model.GwStrategy();
        // A missing or non-numeric StrategyId becomes 0, as with an add post that carries no
        // hidden id field.
        strategy.StrategyId = DataConverter.StrToInt(Request["StrategyId"], 0);
        strategy.StrategyName = Request["StrategyName"];
        strategy.WordList = Request["WordList"];
        strategy.PatternList = Request["PatternList"];
        return strategy;
    }

    private void AlertAndEnd(string message, string followUp)
    {
        // The message and follow-up are joined into the script unescaped, so neither may contain a
        // single quote; every caller here passes fixed strings.
        Response.Write("<script type='text/javascript'>alert('" + message + "');" + followUp + "</script>");
        Response.End();
    }
}
