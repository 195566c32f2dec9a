/*
 * Handles sign-in and password change. It overrides no MenuID, so HandlerBase lets these actions
 * run without a session or a permission.
 */
using Dao;
using Model;

/// <summary>session.ashx：登录、修改密码</summary>
public class SessionHandler : HandlerBase
{
    protected override void Process(string action)
    {
        switch (action)
        {
            case "login":
                Login();
                break;
            case "changePassword":
                ChangePassword();
                break;
        }
    }

    /// <summary>开启 IP 验证的账号只能从其绑定的地址登录</summary>
    private void Login()
    {
        using (var dao = new UserDao())
        {
            SysUser user = dao.FindSysUserByUsername(AppContext.GetString("account"));
            // An unknown account and a wrong password get the same reply, so the answer does not
            // reveal which one was wrong.
            if (user == null || user.Password != AppContext.GetString("password"))
            {
                AppContext.WriteJson(false, "账号或密码错误");
                return;
            }
            // IsVerification 1 ties the account to ClientIp, which is compared as text with the
            // request's UserHostAddress.
            if (user.IsVerification == 1 && user.ClientIp != Context.Request.UserHostAddress)
            {
                AppContext.WriteJson(false, "该账号不允许从当前地址登录");
                return;
            }
            // The SysUser is put in session under HandlerContext.UserKey only after both checks
            // pass.
            Context.Session[HandlerContext.UserKey] = user;
            AppContext.WriteJson(true, "登录成功");
        }
    }

    private void ChangePassword()
    {
        if (AppContext.User == null)
        {
            AppContext.WriteJson(false, "请先登录");
            return;
        }
        using (var dao = new UserDao())
        {
            // The stored record is reloaded, so the old password is compared against the database
            // value and not the session copy.
            SysUser user = dao.FindSysUserByUsername(AppContext.User.Account);
            string password = AppContext.GetString("password1");
            if (user.Password != AppContext.GetString("oldpassword"))
            {
                AppContext.WriteJson(false, "旧密码不正确");
            }
            else if (password != AppContext.GetString("password2"))
            {
                AppContext.WriteJson(false, "两次输入的新密码不一致");
            }
            else
            {
                dao.UpdatePassword(user.UserID, password);
                AppContext.WriteJson(true, "密码修改成功");
            }
        }
    }
}
