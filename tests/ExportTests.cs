/*
 * Drives the export endpoints through ConsoleClient.Workbook, compares the header and data rows of
 * the first sheet, and checks the default values that several query pages put into their forms.
 * The constructor runs before each test on a fresh instance: it clears messages, accounts,
 * channels and products and seeds channel 1. Every test therefore starts from that state and adds
 * its own rows.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    public class ExportTests
    {
        private readonly ConsoleClient admin = ConsoleClient.Admin();

        public ExportTests()
        {
            // Channel 1 seeded here is the one the SP export, the statistics export and the SP
            // page show.
            TestDb.Scalar(@"delete from gw_sm; delete from gw_sp; delete from gw_op; delete from gw_product;
                insert into gw_op (op_id, op_name) values (1, '移动');");
        }

        [Fact]
        public void SpAccountsExportUnderTheirHeaders()
        {
            TestDb.Scalar(@"insert into gw_sp (sp_id, client_id, balance, price, charge_type, client_ip, threshold, password)
                values ('S1', 'C1', 100.50, 0.05, 1, '127.0.0.1', 10, 'pw')");

            // Empty SpID, ApID and ClientID still return the one inserted account.
            var rows = admin.Workbook("ExportDocument.aspx?action=exPortGwSp&SpID=&ApID=&ClientID=");

            Assert.Equal(new[] { "客户编码", "账号", "余额", "单价", "付款方式", "鉴权地址", "门限", "密码" }, rows[0]);
            // Column order differs from insert order: the client id comes first, balance keeps two
            // decimals and price keeps four, so 0.05 becomes "0.0500".
            Assert.Equal(new[] { "C1", "S1", "100.50", "0.0500", "1", "127.0.0.1", "10", "pw" }, rows[1]);
        }

        [Fact]
        public void MessageLogExportKeepsTheRowsOfTheDateHoursNumberAndStatus()
        {
            TestDb.Message("2026-01-05 09:00", 1, 1, "S1", "C1", null, 4);
            TestDb.Message("2026-01-05 11:00", 1, 1, "S1", "C1", null, 5);
            TestDb.Message("2026-01-04 09:30", 1, 1, "S1", "C1", null, 4);
            // Only the 11:00 message has op_result 5, so it alone gets the number and a PKT of 2.
            TestDb.Scalar("update gw_sm set mobile = '13911111111', pk_total = 2 where op_result = 5");
            string query = "ExportDocument.aspx?action=exPortGwSm&QueryDate=2026-01-05&";

            // The window from 08:00 to 10:00 on the queried day keeps only the 09:00 message, so
            // the sheet holds the header plus one row; the message of the day before never counts.
            var rows = admin.Workbook(query + "BeginTime=08:00:00&EndTime=10:00:00");
            Assert.Equal(2, rows.Count);
            Assert.Equal(new[] { "AP消息ID", "代理商", "账号", "接入点ID", "通道名", "码号", "接收号码", "PKN ", "PKT " }, rows[0].Take(9));
            // Index 18, the nineteenth column, holds the message time to the second.
            Assert.Equal("2026-01-05 09:00:00", rows[1][18]);
            rows = admin.Workbook(query + "BeginTime=00:00:00&EndTime=23:59:59&DestnationID=13911111111");
            // Filtering by the number keeps the 11:00 message; columns 7 to 9 hold the number, the
            // PKN and the PKT.
            Assert.Equal(new[] { "13911111111", "1", "2" }, rows[1].Skip(6).Take(3));
            // Status 4 matches only that day's 09:00 message, so again the header plus one row.
            Assert.Equal(2, admin.Workbook(query + "BeginTime=00:00:00&EndTime=23:59:59&TStatus=4").Count);
        }

        [Fact]
        public void MessageLogExportIsRefusedOverAMillionRows()
        {
            // This is one row more than a million, all on one day, so the whole-day query crosses
            // the limit.
            TestDb.Scalar(@"insert into gw_sm (ap_mid, ap_submit_time) select g::text, '2026-01-06 08:00' from generate_series(1, 1000001) g");

            // Page is used rather than Workbook because the refusal comes back as an HTML page
            // with status 200 that carries the message.
            string page = admin.Page("ExportDocument.aspx?action=exPortGwSm&QueryDate=2026-01-06&BeginTime=00:00:00&EndTime=23:59:59");

            Assert.Contains("导出数据不能大于100万条", page);
        }

        [Fact]
        public void StatisticsV3ExportHasTheReportsColumns()
        {
            TestDb.Message("2026-01-05 09:00", 1, 1, "S1", "C1", null, 4);
            TestDb.Message("2026-01-06 09:00", 1, 1, "S1", "C1", null, 5);

            // Statistype is a month title pattern whose Chinese characters are quoted as literal
            // text and escaped for the query string; both messages fall in the same month, so they
            // form one row.
            var rows = admin.Workbook("ExportDocument.aspx?action=exportGwStatisV3&ApMID=&ClientID=&SPID=&OPID=&BeginTime=2026-01-01&EndTime=2026-02-01&Statistype="
                + Uri.EscapeDataString("YYYY\"年\"MM\"月\"") + "&Statisoption=2");

            Assert.Equal(17, rows[0].Length);
            Assert.Equal(new[] { "日期", "接入点", "通道", "账号", "客户", "AP接收总量" }, rows[0].Take(6));
            // With Statisoption=2 the row carries the channel as id-name while the access point,
            // account and client cells stay empty, and the total is 2.
            Assert.Equal(new[] { "2026年01月", "", "1-移动", "", "", "2", "0", "0", "1", "0", "1", "2", "1", "0", "1", "50%", "100%" }, rows[1]);

            TestDb.Message(DateTime.Today.ToString("yyyy-MM-dd 00:00"), 1, 1, "S1", "C1", null, 4);
            // A begin time with no date and an empty end must still give a row titled with today's
            // month, which the message stamped at today's midnight fills.
            rows = admin.Workbook("ExportDocument.aspx?action=exportGwStatisV3&ApMID=&ClientID=&SPID=&OPID=&BeginTime=00:00:00&EndTime=&Statistype="
                + Uri.EscapeDataString("YYYY\"年\"MM\"月\"") + "&Statisoption=2");
            Assert.Equal(DateTime.Today.ToString("yyyy年MM月"), rows[1][0]);
        }

        [Fact]
        public void ProductExportFiltersByNameAndLeavesAnUnchosenClassOpen()
        {
            TestDb.Scalar(@"insert into gw_product (name, classes, is_default, op_group_id, giving_num, remark) values
                ('短信包', 2, 1, 3, 100, '备注'), ('语音包', 3, 0, 0, 0, null)");

            // The name filter matches part of the name, so only the first product remains;
            // classes=0, op_group_id=0 and an empty is_default leave those filters open.
            var rows = admin.Workbook("ExportDocument.aspx?action=exGwProduct&name=" + Uri.EscapeDataString("短信") + "&classes=0&is_default=&op_group_id=0");

            Assert.Equal(new[] { "产品名称", "使用说明", "类别", "父级产品分类", "是否默认" }, rows[0].Take(5));
            Assert.Equal(2, rows.Count);
            Assert.Equal(new[] { "短信包", "", "2", "", "1" }, rows[1].Take(5));
            // Without a name filter both products export, giving the header plus 2 rows.
            Assert.Equal(3, admin.Workbook("ExportDocument.aspx?action=exGwProduct&classes=0&op_group_id=0").Count);
        }

        [Fact]
        public void ProductPageOffersClassesGroupsAndNumberingRules()
        {
            // Each list comes from its own table and shows id-name options; the ampersand in the
            // group name must come out as &amp;.
            TestDb.Scalar(@"delete from gw_product_class; delete from gw_op_group; delete from sys_xh;
                insert into gw_product_class (id, name) values (4, '行业短信');
                insert into gw_op_group (group_id, group_name) values (5, '主&备通道组');
                insert into sys_xh (xh_id, xh_name) values (6, '按日期');");

            string page = admin.Page("GwProduct.aspx");

            Assert.Contains("<option value=\"4\" >4-行业短信</option>", page);
            Assert.Contains("<option value=\"5\" >5-主&amp;备通道组</option>", page);
            Assert.Contains("<option value=\"6\" >6-按日期</option>", page);
        }

        [Fact]
        public void SpPageOffersChannelsAndGroups()
        {
            TestDb.Scalar("delete from gw_op_group; insert into gw_op_group (group_id, group_name) values (5, '主&备通道组')");

            string page = admin.Page("GwSp.aspx");

            // Channel 1 comes from the constructor's seed.
            Assert.Contains("<option value=\"1\">1-移动</option>", page);
            Assert.Contains("<option value=\"5\">5-主&amp;备通道组</option>", page);
        }

        [Fact]
        public void DmAndChargeLogFormsOpenOnTodaysDates()
        {
            string today = DateTime.Today.ToString("yyyy-MM-dd");

            string dm = admin.Page("GwDm.aspx");
            Assert.Contains("endDate: \"" + today + "\"", dm);
            Assert.Contains("id=\"QueryDate\" name=\"QueryDate\" class=\"form-control\" value=\"" + today + "\"", dm);
            string chargeLog = admin.Page("GwSpChargeLog.aspx");
            // The charge log starts yesterday and ends today, while the Dm form both ends and
            // queries on today.
            Assert.Contains("name=\"sDate\" class=\"form-control\" value=\"" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "\"", chargeLog);
            Assert.Contains("name=\"eDate\" class=\"form-control\" value=\"" + today + "\"", chargeLog);
        }

        /// <summary>The page's rule: an hour before the request, but not before midnight.</summary>
        private static string BeginTimeAt(DateTime now)
        {
            // Worked example: at 14:05:10 an hour earlier is still the same day, giving
            // "13:05:10"; at 00:30:00 it falls on the day before, giving "00:00:00".
            return now.AddHours(-1).Day != now.Day ? "00:00:00" : now.AddHours(-1).ToString("HH:mm:ss");
        }

        [Theory]
        [InlineData("GwSm.aspx")]
        [InlineData("GwRm.aspx")]
        public void QueryFormOpensOnTodayFromAnHourAgo(string path)
        {
            // The page is stamped between before and after, so its begin time must lie between the
            // rule applied to each; zero-padded HH:mm:ss text sorts in time order, which lets the
            // string bounds work.
            DateTime before = DateTime.Now;
            string page = admin.Page(path);
            DateTime after = DateTime.Now;

            Assert.Contains("name=\"QueryDate\" class=\"form-control\" value=\"" + DateTime.Today.ToString("yyyy-MM-dd") + "\"", page);
            Assert.Contains("name=\"EndTime\" class=\"form-control\" value=\"23:59:59\"", page);
            string beginTime = Regex.Match(page, "name=\"BeginTime\" class=\"form-control\" value=\"([^\"]*)\"").Groups[1].Value;
            Assert.InRange(beginTime, BeginTimeAt(before), BeginTimeAt(after));
        }
    }
}
