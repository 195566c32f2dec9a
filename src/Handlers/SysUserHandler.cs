/*
 * Manages system accounts and their menu permissions behind permission 104. Process opens one
 * UserDao per request, reads userid once and dispatches the list, load, save, delete and
 * permission actions. SaveUser validates the account before it saves.
 */
using Dao;
using Model;
using Newtonsoft.Json;

/// <summary>sysuser.ashx：系统账号及其权限（SysUser.aspx）</summary>
public class SysUserHandler : HandlerBase
{
    protected override string MenuID
    {
        get { return "104"; }
    }

    protected override void Process(string action)
    {
        using (var dao = new UserDao())
        {
            int userID = AppContext.GetInt("userid");
            switch (action)
            {
                case "loadUserList":
                    int recordCount;
                    // Paging defaults to 20 rows on page 1; recordCount comes back as TotalCount
                    // next to the table.
                    var table = dao.LoadUserList(out recordCount, AppContext.GetInt("pageSize", 20), AppContext.GetInt("pageIndex", 1));
                    AppContext.WriteJson(true, new { Table = table, TotalCount = recordCount });
                    break;
                case "loadUserInfo":
                    AppContext.WriteJson(true, dao.GetUser(userID));
                    break;
                case "saveUser":
                    SaveUser(dao, userID);
                    break;
                case "deleteUser":
                    AppContext.WriteJson(dao.DeleteUser(userID), "删除成功");
                    break;
                case "loadUserMenuList":
                    AppContext.WriteJson(true, dao.LoadUserMenuList(userID));
                    break;
                case "updatePermission":
                    // menuIDArray must be a JSON array of strings such as ["101","104"], and it is
                    // passed whole to UpdateUserMenuList.
                    dao.UpdateUserMenuList(userID, JsonConvert.DeserializeObject<string[]>(AppContext.GetString("menuIDArray")));
                    AppContext.WriteJson(true, "权限已保存");
                    break;
            }
        }
    }

    private void SaveUser(UserDao dao, int userID)
    {
        // isVerification counts only as the exact text true, which gives 1; any other value,
        // including True or a missing field, gives 0.
        var user = new SysUser
        {
            UserID = userID,
            Account = AppContext.GetString("account"),
            Password = AppContext.GetString("password"),
            Mobile = AppContext.GetString("mobile"),
            Email = AppContext.GetString("email"),
            MobileFlag = AppContext.GetInt("mobileFlag"),
            EmailFlag = AppContext.GetInt("emailFlag"),
            IsVerification = AppContext.GetString("isVerification") == "true" ? 1 : 0,
            ClientIp = AppContext.GetString("clientIp")
        };
        // Checks run in order: an empty account is refused before HasAccount is asked, and userID
        // goes to that lookup along with the account.
        if (string.IsNullOrEmpty(user.Account))
        {
            AppContext.WriteJson(false, "账号不能为空");
        }
        else if (dao.HasAccount(user.Account, userID))
        {
            AppContext.WriteJson(false, "该账号已经存在");
        }
        else
        {
            dao.SaveUser(user);
            AppContext.WriteJson(true, "保存成功");
        }
    }
}
