/*
 * Data access for system accounts, menus and per-menu rights. Users are read through one
 * SelectUser text and MapUser. Rights live in sys_user_menu, with optional target rows in
 * sys_user_target keyed by user and menu. The write methods change target rows before menu rows.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Model;

namespace Dao
{
    /// <summary>系统账号、菜单与权限</summary>
    public class UserDao : BaseDao, ISysUserDAO
    {
        public List<SysMenu> LoadSysMenuList()
        {
            // Menus come back ordered by the sort column, then by menu_id.
            return QueryList("select menu_id, menu_name, parent_id, menu_lv, remark from sys_menu order by sort, menu_id",
                r => new SysMenu
                {
                    MenuID = r.GetString("menu_id"),
                    MenuName = r.GetString("menu_name"),
                    ParentID = r.GetString("parent_id"),
                    MenuLV = r.GetInt("menu_lv"),
                    Remark = r.GetString("remark")
                });
        }

        /// <summary>
        /// The trailing space lets callers append "where ..." or "order by ..." directly;
        /// create_time is also returned preformatted as create_text for MapUser.
        /// </summary>
        private const string SelectUser = "select *, to_char(create_time, 'YYYY-MM-DD HH24:MI:SS') as create_text from sys_user ";

        /// <summary>按账号查找，没有时为 null</summary>
        public SysUser FindSysUserByUsername(string username)
        {
            return QueryList(SelectUser + "where account = @account", MapUser, "account", username ?? "").FirstOrDefault();
        }

        public SysUser GetUser(int userID)
        {
            return QueryList(SelectUser + "where user_id = @userID", MapUser, "userID", userID).FirstOrDefault();
        }

        public List<SysUser> LoadUserList(out int recordCount, int pageSize, int pageIndex)
        {
            return QueryPage(SelectUser + "order by user_id", MapUser, out recordCount, pageSize, pageIndex);
        }

        /// <summary>账号是否已被编号不是 userID 的账号使用</summary>
        public bool HasAccount(string account, int userID)
        {
            // With userID 0, as SaveUser uses for an unsaved account, every row with a nonzero
            // user_id is compared.
            return (bool)Scalar("select exists (select 1 from sys_user where account = @account and user_id <> @userID)", "account", account, "userID", userID);
        }

        /// <summary>UserID 为 0 时新建，否则修改</summary>
        public void SaveUser(SysUser user)
        {
            // A null Password is stored as "". userID is bound in both branches, but only the
            // update statement refers to it.
            Execute(user.UserID == 0
                ? @"insert into sys_user (account, password, mobile, email, mobile_flag, email_flag, is_verification, client_ip)
                    values (@account, @password, @mobile, @email, @mobileFlag, @emailFlag, @isVerification, @clientIp)"
                : @"update sys_user set account = @account, password = @password, mobile = @mobile, email = @email, mobile_flag = @mobileFlag,
                    email_flag = @emailFlag, is_verification = @isVerification, client_ip = @clientIp where user_id = @userID",
                "account", user.Account, "password", user.Password ?? "", "mobile", user.Mobile, "email", user.Email, "mobileFlag", user.MobileFlag,
                "emailFlag", user.EmailFlag, "isVerification", user.IsVerification, "clientIp", user.ClientIp, "userID", user.UserID);
        }

        /// <summary>删除账号及其权限</summary>
        public bool DeleteUser(int userID)
        {
            // Target and menu rows go first, then the account, all in one command; the boolean
            // reflects the affected count that Execute reports for the batch.
            return Execute(@"delete from sys_user_target where user_id = @userID; delete from sys_user_menu where user_id = @userID;
                delete from sys_user where user_id = @userID", "userID", userID) > 0;
        }

        public List<string> LoadUserMenuList(int userID)
        {
            return QueryList("select menu_id from sys_user_menu where user_id = @userID order by menu_id", r => r.GetString("menu_id"), "userID", userID);
        }

        /// <summary>账号的权限改为 menuIDs；仍持有的权限保留其限定目标</summary>
        public void UpdateUserMenuList(int userID, string[] menuIDs)
        {
            // A user holding 101 and 202, with targets on 202, updated to {202, 301}, keeps 202's
            // targets, loses 101's, and ends with menu rows 202 and 301. With an empty array every
            // target row is removed, since "<> all" of an empty array is true, and no menu rows
            // are inserted.
            Execute(@"delete from sys_user_target where user_id = @userID and menu_id <> all(@menuIDs);
                delete from sys_user_menu where user_id = @userID;
                insert into sys_user_menu (user_id, menu_id) select @userID, unnest(@menuIDs)", "userID", userID, "menuIDs", menuIDs);
        }

        private static SysUser MapUser(Common.DataRowReader r)
        {
            // An empty client_id becomes a null ClientID; any other text goes through int.Parse,
            // which throws on non-numeric values.
            string clientID = r.GetString("client_id");
            return new SysUser
            {
                UserID = r.GetInt("user_id"),
                Account = r.GetString("account"),
                Password = r.GetString("password"),
                RealName = r.GetString("real_name"),
                Mobile = r.GetString("mobile"),
                Email = r.GetString("email"),
                MobileFlag = r.GetInt("mobile_flag"),
                EmailFlag = r.GetInt("email_flag"),
                ClientIp = r.GetString("client_ip"),
                IsVerification = r.GetInt("is_verification"),
                ClientID = clientID == "" ? (int?)null : int.Parse(clientID),
                CreateTime = r.GetString("create_text")
            };
        }

        public bool UpdatePassword(int userID, string password)
        {
            // True only when a row with that user_id was updated.
            return Execute("update sys_user set password = @password where user_id = @userID", "password", password, "userID", userID) > 0;
        }

        /// <summary>账号持有的权限（菜单编号）及每个权限限定的目标编号；目标为空表示不限定</summary>
        public Dictionary<string, List<string>> LoadUserRights(int userID)
        {
            var rights = new Dictionary<string, List<string>>();
            // The left join yields one row per target, or a single row with a null target_id for a
            // menu that has no targets.
            foreach (DataRow row in Query(@"select m.menu_id, t.target_id from sys_user_menu m
                left join sys_user_target t on t.user_id = m.user_id and t.menu_id = m.menu_id
                where m.user_id = @userID", "userID", userID).Rows)
            {
                var r = new Common.DataRowReader(row);
                string menuID = r.GetString("menu_id");
                // Each held menu gets a key even without targets, so HandlerContext.HasRight sees
                // it. For example, rows (202, 5), (202, 6) and (301, null) give {202: [5, 6], 301:
                // []}.
                if (!rights.ContainsKey(menuID))
                {
                    rights[menuID] = new List<string>();
                }
                if (!row.IsNull("target_id"))
                {
                    rights[menuID].Add(r.GetString("target_id"));
                }
            }
            return rights;
        }
    }
}
