/*
 * Checks the gateway statistics pages against fixed seeded data. The constructor wipes and reseeds
 * operators, clients, accounts and four message rows. The tests then query the GwStatis.aspx
 * post-back report, the gwstatisv3.ashx JSON action and the GwStatisRefund.aspx form, and match
 * exact HTML cells. The seeded messages fall between 2026-01-01 and 2026-02-01, so the queried
 * range of 2026-01-01 to 2026-03-01 covers all four.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    public class StatisTests
    {
        private readonly ConsoleClient admin = ConsoleClient.Admin();

        public StatisTests()
        {
            // xUnit builds a new instance for each test, so this delete-and-insert runs before
            // every one. Operator 2's name holds an ampersand so that the report's HTML encoding
            // can be checked.
            TestDb.Scalar(@"delete from gw_sm; delete from gw_op; delete from gw_client; delete from gw_sp;
                insert into gw_op (op_id, op_name) values (1, '移动'), (2, '联通&电信');
                insert into gw_client (client_id, client_name) values ('C1', '客户一'), ('C2', '客户二');
                insert into gw_sp (sp_id, client_id) values ('S1', 'C1'), ('S2', 'C2');");
            // Result values 4, 5 and 2 are spread over the rows so that each one lands in a
            // different count column of the reports.
            TestDb.Message("2026-01-01 10:00", 1, 1, "S1", "C1", null, 4);
            TestDb.Message("2026-01-01 11:00", 2, 2, "S2", "C2", null, 5);
            TestDb.Message("2026-01-02 09:00", 1, 2, "S1", "C1", null, 4);
            TestDb.Message("2026-02-01 08:00", 1, 1, "S2", "C2", null, 2);
        }

        [Fact]
        public void ReportPostsBackGroupedByDayAndChannel()
        {
            string form = admin.Page("GwStatis.aspx");
            // The page's own view state is posted back so that the server handles the request as a
            // post-back of the form it rendered.
            string viewState = Regex.Match(form, "name=\"__VIEWSTATE\" id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;

            string page = admin.PostPage("GwStatis.aspx", "__VIEWSTATE", viewState, "begintime", "2026-01-01", "endtime", "2026-03-01",
                "ClientID", "", "SpID", "", "APID", "", "OPID", "", "StatisType", "YYYY\"年\"MM\"月\"DD\"日\"", "StatisOption", "2");

            Assert.Contains("<th nowrap=\"nowrap\">通道</th>", page);
            // The operator label comes from the gw_op seed, not from the 'op1' name stored in
            // gw_sm. This row's single message has result 4, which yields 100% in both rate
            // columns.
            Assert.Contains("<td>2026年01月01日</td><td>1-移动</td><td>1</td><td>0</td><td>0</td><td>1</td><td>1</td><td>0</td><td>0</td><td>100%</td><td>100%</td>", page);
            // The ampersand in the seeded name must come back encoded as &amp;.
            Assert.Contains("<td>2026年01月01日</td><td>2-联通&amp;电信</td><td>1</td><td>0</td><td>0</td><td>1</td><td>0</td><td>1</td><td>0</td><td>0%</td>", page);
            Assert.Contains("<td>2026年02月01日</td><td>1-移动</td><td>1</td><td>0</td><td>0</td><td>1</td><td>0</td><td>0</td><td>1</td><td>0%</td><td>0%</td>", page);
        }

        [Fact]
        public void V3QueryGroupsByClientAndMonthWithTheExportsRates()
        {
            var result = admin.Post("gwstatisv3.ashx", "action", "loadStatisV3", "clientid", "", "spid", "", "apid", "", "opid", "",
                "statistype", "YYYY\"年\"MM\"月\"", "statisoption", "8", "begintime", "2026-01-01", "endtime", "2026-03-01");

            Assert.True((bool)result["OK"]);
            string table = (string)result["Message"];
            Assert.Contains("<th>客户</th>", table);
            // C1 sent two January messages, both with result 4, so its counts read 2 and both
            // rates read 100%.
            Assert.Contains("<td>C1-客户一</td><td>2</td><td>0</td><td>0</td><td>0</td><td>0</td><td>0</td><td>2</td><td>0</td><td>0</td><td>2</td><td>100%</td><td>100%</td></tr>", table);
            // C2's February message has result 2. The cells between the month and the client stay
            // empty.
            Assert.Contains("<tr><td>2026年02月</td><td></td><td></td><td></td><td>C2-客户二</td><td>0</td><td>0</td><td>0</td><td>0</td><td>0</td><td>0</td><td>1</td><td>0</td><td>1</td><td>0</td><td>0%</td><td>0%</td></tr>", table);
        }

        [Fact]
        public void V3RefusesADateThatDoesNotParse()
        {
            var result = admin.Post("gwstatisv3.ashx", "action", "loadStatisV3", "begintime", "2026-13-45", "endtime", "2026-03-01");

            Assert.False((bool)result["OK"]);
        }

        [Fact]
        public void RefundFormOffersTheAccountsAndThisMonth()
        {
            string page = admin.Page("GwStatisRefund.aspx");

            // The form defaults to the current month, e.g. 2026-02-01 to 2026-02-28 in February
            // 2026.
            DateTime first = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Assert.Contains("<option value=\"S1\" >C1-S1</option>", page);
            Assert.Contains("value=\"" + first.ToString("yyyy-MM-dd") + "\"", page);
            Assert.Contains("value=\"" + first.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd") + "\"", page);

            string viewState = Regex.Match(page, "name=\"__VIEWSTATE\" id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
            page = admin.PostPage("GwStatisRefund.aspx", "__VIEWSTATE", viewState, "SpID", "S1", "begintime", "2026-01-05", "endtime", "2026-01-20");
            Assert.Contains("<option value=\"S1\" selected>C1-S1</option>", page);
            Assert.Contains("value=\"2026-01-05\"", page);
            Assert.Contains("value=\"2026-01-20\"", page);
        }
    }
}
