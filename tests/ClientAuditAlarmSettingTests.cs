/*
 * Signs in as the administrator or as a seeded client user, then checks the HTML of the client,
 * audit cache and settings pages and the JSON of the alarm log handler against rows each test
 * writes first. xUnit builds a new class instance for each test, so every test gets a freshly
 * signed-in admin session in the field. Each test clears the tables it reads before it seeds them.
 */
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebConsole.Tests
{
    public class ClientAuditAlarmSettingTests
    {
        private readonly ConsoleClient admin = ConsoleClient.Admin();

        [Fact]
        public void ClientPageShowsTheClientsProductsAllProductsAndTheUsersName()
        {
            // Client '7' gets only product 12, the default one, so its own select must list that
            // single option while the all-products list shows both products with their flags.
            TestDb.Scalar(@"delete from gw_product; delete from gw_client_product;
                insert into gw_product (id, name, is_default) values (11, '产品一', 0), (12, '产品二', 1);
                insert into gw_client_product values ('7', 12);");
            TestDb.User("client7", "pw", "301");
            TestDb.Scalar("update sys_user set client_id = 7, real_name = '张三' where account = 'client7'");

            string page = ConsoleClient.SignIn("client7", "pw").Page("GwClient.aspx");

            Assert.Contains("当前账号：张三", page);
            // The expected markup puts Environment.NewLine before the closing tag, so the page
            // must emit the platform newline there for the match to hold.
            Assert.Contains("<select name=\"productID\" class=\"form-control\"><option value=\"12\">产品二</option>" + System.Environment.NewLine + "</select>", page);
            Assert.Contains("<option value=\"11\" >11-产品一-否</option><option value=\"12\" >12-产品二-默认</option>", page);
            // The admin account has no client product row here, so its select falls back to the -1
            // option.
            Assert.Contains("<option value=\"-1\">暂未分配产品</option>", admin.Page("GwClient.aspx"));
        }

        [Fact]
        public void AuditPageShowsChannelOptionsAndThePostedFilters()
        {
            // The channel name carries an ampersand to prove that the option text is HTML-encoded
            // as &amp;.
            TestDb.Scalar("delete from gw_op; insert into gw_op (op_id, op_name) values (1, '移动&联通')");

            string page = admin.PostPage("gwauditcache.aspx", "StartTime", "2026-01-02", "EndTime", "2026-01-09", "AuditingStatus", "10", "SpIDs", "S1");

            Assert.Contains("<option value=\"1\">1-移动&amp;联通</option>", page);
            Assert.Contains("name=\"startTime\" id=\"startTime\" value=\"2026-01-02\"", page);
            Assert.Contains("name=\"endTime\" id=\"endTime\" value=\"2026-01-09\"", page);
            // AuditingStatus=10 must leave a radio button checked, and the posted dates and SpIDs
            // come back as the values of startTime, endTime and spcode.
            Assert.Contains("<input class=\"icheck-me\" type=\"radio\" checked", page);
            Assert.Contains("id=\"spcode\" name=\"spcode\" type=\"text\" value=\"S1\"", page);
        }

        [Fact]
        public void AlarmLogPagesNewestFirst()
        {
            // Row g is stamped g minutes before the base time, so g=1 is the newest and g=25 the
            // oldest; is_recovered = g % 2 marks the odd rows as recovered, and both ends are odd.
            TestDb.Scalar(@"delete from gw_alarm_log;
                insert into gw_alarm_log (alarm_type, content, alarm_time, is_recovered)
                select '通道', '告警' || g, '2026-01-01'::timestamp - g * interval '1 minute', g % 2 from generate_series(1, 25) g");

            JToken first = admin.Post("AlarmLog.ashx", "action", "loadAlarmLogList", "pageSize", "20", "pageIndex", "1")["Message"];
            JToken second = admin.Post("AlarmLog.ashx", "action", "loadAlarmLogList", "pageSize", "20", "pageIndex", "2")["Message"];

            // 25 rows at 20 a page: page 1 holds 20 rows starting at alarm 1, page 2 holds the
            // remaining 5 ending at alarm 25, and TotalCount reports all 25.
            Assert.Equal(25, (int)first["TotalCount"]);
            Assert.Equal(20, Regex.Matches((string)first["Table"], "<tr>").Count);
            Assert.StartsWith("<tr><td>1</td><td>通道</td><td>告警1</td><td>2025-12-31 23:59:00</td><td>已恢复</td><td></td><td></td></tr>", (string)first["Table"]);
            Assert.Equal(5, Regex.Matches((string)second["Table"], "<tr>").Count);
            Assert.EndsWith("<td>告警25</td><td>2025-12-31 23:35:00</td><td>已恢复</td><td></td><td></td></tr>", (string)second["Table"]);
        }

        [Fact]
        public void SettingsPageFillsItsFormFromTheSettingsRow()
        {
            // The update has no where clause, so every settings row gets these values.
            TestDb.Scalar("update gw_setting set gw_name = '网关甲', welcome_message = '<p>欢迎</p>', smtp_server = 'smtp.example.com', smtp_ssl = true");

            string page = admin.Page("Setting.aspx");

            Assert.Contains("var setting = {\"GwName\":\"网关甲\"", page);
            Assert.Contains("\"WelcomeMessage\":\"\\u003cp\\u003e欢迎\\u003c/p\\u003e\"", page);
            Assert.Contains("\"SmtpServer\":\"smtp.example.com\"", page);
            Assert.Contains("\"SmtpSSL\":true};", page);
            Assert.Contains("$(\"#\" + name).val(value);", page);
            Assert.Contains("name=\"SmtpServer\" id=\"SmtpServer\"", page);
        }
    }
}
