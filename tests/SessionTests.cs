/*
 * Uses fresh ConsoleClient sessions to sign in through the login handler. The tests check refused
 * sign-ins, password changes, the redirect for signed-out users, how each page answers a user
 * without rights, and that the welcome menu links every page. Redirects are read from the 302
 * answer, because ConsoleClient does not follow them.
 */
using System.Net;
using Xunit;

namespace WebConsole.Tests
{
    public class SessionTests
    {
        [Fact]
        public void AdministratorLandsOnWelcomeWithTableSpaceRows()
        {
            var console = ConsoleClient.Admin();

            // pg_default is PostgreSQL's default tablespace, so its row appears on any database.
            Assert.Contains("<td>pg_default</td>", console.Page("Welcome.aspx"));
            string tableSpace = console.Page("TableSpace.aspx");
            Assert.Contains("<td>pg_default</td>", tableSpace);
            Assert.Contains("</table>", tableSpace);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            var result = new ConsoleClient().Post("session.ashx?action=login", "account", "admin", "password", "wrong");

            Assert.False((bool)result["OK"]);
        }

        [Fact]
        public void IpBoundAccountSignsInOnlyFromItsAddress()
        {
            TestDb.User("bound", "pw");
            // With is_verification set, a sign-in from any address but the bound one is refused;
            // binding the account to the loopback address the tests connect from lets it in.
            TestDb.Scalar("update sys_user set is_verification = 1, client_ip = '10.1.1.1' where account = 'bound'");
            var result = new ConsoleClient().Post("session.ashx?action=login", "account", "bound", "password", "pw");
            Assert.False((bool)result["OK"]);

            TestDb.Scalar("update sys_user set client_ip = '127.0.0.1' where account = 'bound'");
            ConsoleClient.SignIn("bound", "pw");
        }

        [Fact]
        public void SignedOutPageSendsToSignIn()
        {
            var response = new ConsoleClient().Get("GwStrategy.aspx");

            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.EndsWith("/Login.html", response.Headers.Location.ToString());
        }

        [Fact]
        public void ChangePasswordNeedsTheOldOneAndTwoEqualNewOnes()
        {
            TestDb.User("changer", "old");
            var console = ConsoleClient.SignIn("changer", "old");

            // Three tries: a wrong old password, mismatched new passwords, then a correct change;
            // the final sign-in proves that the new password took effect.
            Assert.False((bool)console.Post("session.ashx?action=changePassword", "oldpassword", "bad", "password1", "new", "password2", "new")["OK"]);
            Assert.False((bool)console.Post("session.ashx?action=changePassword", "oldpassword", "old", "password1", "new", "password2", "other")["OK"]);
            Assert.True((bool)console.Post("session.ashx?action=changePassword", "oldpassword", "old", "password1", "new", "password2", "new")["OK"]);
            ConsoleClient.SignIn("changer", "new");
        }

        [Fact]
        public void MissingRightActsAsThePageSays()
        {
            // Each page below answers this user's missing right in its own way: a redirect to
            // Error.aspx or Welcome.aspx, a 403, an alert script inside a 200 page, or a 500.
            TestDb.User("noright", "pw");
            var console = ConsoleClient.SignIn("noright", "pw");

            Assert.EndsWith("/Error.aspx", console.Get("GwStrategy.aspx").Headers.Location.ToString());
            Assert.EndsWith("/Welcome.aspx", console.Get("Setting.aspx").Headers.Location.ToString());
            Assert.Equal(HttpStatusCode.Forbidden, console.Get("SysUser.aspx").StatusCode);
            // Page asserts status 200, so this refusal arrives as a normal page whose script
            // alerts and goes back.
            Assert.Contains("alert('您没有访问该页面的权限！');history.go(-1);", console.Page("GwSm.aspx"));
            Assert.Equal(HttpStatusCode.InternalServerError, console.Get("GwRm.aspx").StatusCode);
        }

        [Fact]
        public void MenuLinksEveryPageAndEachOpensForTheAdministrator()
        {
            var console = ConsoleClient.Admin();
            string welcome = console.Page("Welcome.aspx");
            foreach (string page in new[] { "Welcome", "Pass", "SysUser", "Setting", "GwStrategy", "gwauditcache", "GwAp", "GwOp",
                "GwOpStop", "GwOpGroup", "GwBlackPool", "GwTransfer", "GwClient", "GwSp", "GwProduct", "GwSpChargeLog", "GwSm", "GwDm",
                "GwRm", "GwStatis", "GwStatisV3", "GwStatisRefund", "TableSpace", "AlarmLog", "VersionHistory" })
            {
                // The links are root-relative and use the exact page name, case included.
                Assert.Contains("<a href=\"/" + page + ".aspx\">", welcome);
                console.Page(page + ".aspx");
            }
            // These two pages are not in the menu list but must still open with status 200.
            console.Page("gwstrategyupdate.aspx");
            console.Page("Error.aspx");
        }
    }
}
