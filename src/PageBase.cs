/*
 * Base for pages that need the signed-in account. It creates one HandlerContext per page on first
 * use, exposes the session user as T, and checks a menu right, with the reaction to a failed check
 * chosen by FailedOperation.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using Common;

/// <summary>
/// 页面基类：当前登录账号（Model）、请求上下文（AppContext）与权限检查
/// </summary>
public class PageBase<T> : Page, IRequiresSessionState where T : class
{
    private HandlerContext appContext;

    public HandlerContext AppContext
    {
        // Created on first access and reused for the rest of the page's life.
        get { return appContext ?? (appContext = new HandlerContext(Context)); }
    }

    /// <summary>当前登录的账号，未登录时为 null</summary>
    public T Model
    {
        // The as cast gives null when the session user is of another type, not only when no one is
        // signed in.
        get { return AppContext.User as T; }
    }

    protected void CheckRight(string menuId)
    {
        CheckRight(menuId, FailedOperation.Redirect);
    }

    /// <summary>未登录转到登录页；已登录但没有该权限时按 operation 处理（见 FailedOperation）</summary>
    protected void CheckRight(string menuId, FailedOperation operation)
    {
        if (AppContext.User == null)
        {
            // Redirect ends the response here by default, so the right check below runs only for
            // signed-in users.
            Response.Redirect("~/Login.html");
        }
        if (AppContext.HasRight(menuId))
        {
            return;
        }

        switch (operation)
        {
            case FailedOperation.跳转到首页:
            case FailedOperation.Refresh:
                Response.Redirect("~/Welcome.aspx");
                break;
            case FailedOperation.ALERT:
                // Shows an alert and steps back in history, then End stops the rest of the page
                // from rendering.
                Response.Write("<script type='text/javascript'>alert('您没有访问该页面的权限！');history.go(-1);</script>");
                Response.End();
                break;
            case FailedOperation.NoRight:
            case FailedOperation.VISIT:
                Response.StatusCode = 403;
                Response.Write("您没有访问该页面的权限");
                Response.End();
                break;
            case FailedOperation.Exception:
                throw new HttpException(403, "您没有访问该页面的权限");
            // Any value not listed above goes to the error page.
            default:
                Response.Redirect("~/Error.aspx");
                break;
        }
    }
}

namespace SYLATO.Web
{
    /// <summary>全局 PageBase 的另一名称</summary>
    public class PageBase<T> : global::PageBase<T> where T : class
    {
    }
}
