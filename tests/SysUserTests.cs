/*
 * Drives user administration through sysuser.ashx actions. One test creates, pages through, edits,
 * reloads and deletes an account. One checks that empty or existing accounts are refused. The last
 * saves menu permissions, then signs in as that user to see which pages open.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebConsole.Tests
{
    public class SysUserTests
    {
        private readonly ConsoleClient admin = ConsoleClient.Admin();

        /// <summary>
        /// Posts the full user form with a fixed password and flags. A userid of "0" creates a
        /// user, while an existing id updates that user.
        /// </summary>
        private JObject Save(string userID, string account, string mobile)
        {
            return admin.Post("sysuser.ashx", "action", "saveUser", "userid", userID, "account", account, "password", "pw", "mobile", mobile,
                "email", "a@b.c", "mobileFlag", "2", "emailFlag", "0", "isVerification", "true", "clientIp", "127.0.0.1");
        }

        private JToken FindInList(string account)
        {
            var list = admin.Post("sysuser.ashx", "action", "loadUserList", "pageIndex", "1", "pageSize", "100")["Message"];
            // Returns null when the account is not among the first hundred users.
            return list["Table"].FirstOrDefault(u => (string)u["Account"] == account);
        }

        [Fact]
        public void CreateListEditLoadAndDeleteAUser()
        {
            // Removes a leftover clerk so that the create is not refused as a taken account.
            TestDb.Scalar("delete from sys_user where account = 'clerk'");
            Assert.True((bool)Save("0", "clerk", "13900000000")["OK"]);
            JToken listed = FindInList("clerk");
            Assert.Equal(2, (int)listed["MobileFlag"]);
            // The form sends isVerification as "true", and it reads back as 1.
            Assert.Equal(1, (int)listed["IsVerification"]);
            string id = (string)listed["UserID"];

            var page = admin.Post("sysuser.ashx", "action", "loadUserList", "pageIndex", "2", "pageSize", "1")["Message"];
            // With a page size of 1, page 2 holds exactly one row, which needs at least two users
            // in the table.
            Assert.Single(page["Table"]);
            Assert.Equal(TestDb.Scalar("select count(*) from sys_user").ToString(), (string)page["TotalCount"]);

            Assert.True((bool)Save(id, "clerk", "13911111111")["OK"]);
            JToken loaded = admin.Post("sysuser.ashx", "action", "loadUserInfo", "userid", id)["Message"];
            Assert.Equal("13911111111", (string)loaded["Mobile"]);
            // loadUserInfo returns the stored password exactly as it was sent.
            Assert.Equal("pw", (string)loaded["Password"]);

            Assert.True((bool)admin.Post("sysuser.ashx", "action", "deleteUser", "userid", id)["OK"]);
            Assert.Null(FindInList("clerk"));
        }

        [Fact]
        public void EmptyOrTakenAccountIsRefused()
        {
            Assert.False((bool)Save("0", "admin", "1")["OK"]);
            Assert.False((bool)Save("0", "", "1")["OK"]);
        }

        [Fact]
        public void SavedMenusDecideWhatTheUserMayOpen()
        {
            TestDb.User("limited", "pw");
            string id = TestDb.Scalar("select user_id from sys_user where account = 'limited'").ToString();

            // Menu ids go as a JSON array string and read back in the same order.
            Assert.True((bool)admin.Post("sysuser.ashx", "action", "updatePermission", "userid", id, "menuIDArray", "[\"101\",\"202\"]")["OK"]);
            var menus = admin.Post("sysuser.ashx", "action", "loadUserMenuList", "userid", id)["Message"];
            Assert.Equal(new[] { "101", "202" }, menus.Select(m => (string)m));

            var user = ConsoleClient.SignIn("limited", "pw");
            user.Page("GwStrategy.aspx");
            user.Page("GwOpStop.aspx");
            Assert.Equal(HttpStatusCode.Forbidden, user.Get("SysUser.aspx").StatusCode);
            Assert.False((bool)user.Post("sysuser.ashx", "action", "loadUserList")["OK"]);
        }
    }
}
