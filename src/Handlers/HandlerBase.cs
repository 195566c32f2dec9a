/*
 * Gives each .ashx handler a per-request context and a permission gate before it dispatches on the
 * action parameter.
 */
using System.Web;
using System.Web.SessionState;

/// <summary>
/// .ashx 处理程序基类：按 action 参数分派；MenuID 不为空时要求已登录且持有该权限，否则回答 {OK: false}
/// </summary>
public abstract class HandlerBase : IHttpHandler, IRequiresSessionState
{
    protected HttpContext Context { get; private set; }

    protected HandlerContext AppContext { get; private set; }

    protected virtual string MenuID
    {
        get { return null; }
    }

    public bool IsReusable
    {
        // False makes ASP.NET use a fresh handler for each request, which the per-instance Context
        // and AppContext rely on.
        get { return false; }
    }

    public void ProcessRequest(HttpContext context)
    {
        Context = context;
        AppContext = new HandlerContext(context);
        if (MenuID != null && !AppContext.HasRight(MenuID))
        {
            AppContext.WriteJson(false, AppContext.User == null ? "请先登录" : "没有权限");
            return;
        }
        Process(AppContext.GetString("action"));
    }

    protected abstract void Process(string action);
}
