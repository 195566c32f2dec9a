/*
 * Drives gwop.ashx and the channel pages as an admin client against a seeded database. Each test
 * starts with channels 1 and 2 stopped at prices 3000 and 1000, channel 3 enabled at 2000, and
 * black pools 1 to 3. StoppedList posts the list action with status 0 and paging defaults, and any
 * of these keys can be overridden. Ids takes the channel ID from the first cell of each row.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebConsole.Tests
{
    public class ChannelTests
    {
        private readonly ConsoleClient admin = ConsoleClient.Admin();

        public ChannelTests()
        {
            TestDb.Scalar(@"delete from gw_op; delete from gw_ap; delete from gw_black_pool; delete from gw_op_group;
                insert into gw_op (op_id, op_name, price, status, current_rate, remark) values
                    (1, '移动', 3000, 0, 5, '正常'), (2, '联通', 1000, 0, 0, null), (3, '电信', 2000, 1, 0, null);
                insert into gw_black_pool (pool_id, pool_name) values (1, '池一'), (2, '池二'), (3, '池三');");
        }

        private JObject StoppedList(params string[] filters)
        {
            // Filters arrive as alternating keys and values, so a pair such as pageSize 1 replaces
            // the default in the dictionary.
            var form = new System.Collections.Generic.Dictionary<string, string> { { "action", "loadToGwOpPageListStop" }, { "opstatus", "0" }, { "pageIndex", "1" }, { "pageSize", "50" } };
            for (int i = 0; i < filters.Length; i += 2)
            {
                form[filters[i]] = filters[i + 1];
            }
            // SelectMany flattens the dictionary back into the alternating key and value sequence
            // that Post expects.
            return (JObject)admin.Post("gwop.ashx", form.SelectMany(f => new[] { f.Key, f.Value }).ToArray())["Message"];
        }

        private static string[] Ids(JObject list)
        {
            // The pattern needs a digit-only first cell, so the placeholder row of an empty list
            // yields no IDs.
            return Regex.Matches((string)list["Table"], "<tr><td>(\\d+)</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void AccessPointsShowTheirAlarmRuleInWords()
        {
            TestDb.Scalar(@"insert into gw_ap (ap_id, ap_name, ap_port, alarm_data) values
                (1, '接入一', 7890, null), (2, '接入二', 7891, '{""apInThreshold"":100,""apPendingThreshold"":0}')");

            string page = admin.Page("GwAp.aspx");

            // Access point 1 has no alarm data and shows a not-enabled note; point 2's
            // apInThreshold of 100 appears as 100 per five minutes.
            Assert.Contains("<td>接入一</td><td>7890</td><td></td><td> <div class=\"text-muted\">未启用告警</div></td>", page);
            Assert.Contains("当入口流量小于 <span class='label label-success'>100条/5分钟</span> 时告警；</div>", page);
        }

        [Fact]
        public void ChannelPageOffersOnlyTheBlackPoolsOfTheUsersTargets()
        {
            TestDb.User("pools", "pw", "202");
            // Gives the user targets 1 and 3 under permission 202, so the pool dropdown must list
            // pools 1 and 3 but not 2, while the admin still sees pool 2.
            TestDb.Scalar("insert into sys_user_target select user_id, '202', t from sys_user, unnest(array['1', '3']) t where account = 'pools'");

            string page = ConsoleClient.SignIn("pools", "pw").Page("GwOp.aspx");
            Assert.Contains(">池一</option>", page);
            Assert.DoesNotContain(">池二</option>", page);
            Assert.Contains(">池三</option>", page);
            Assert.Contains(">池二</option>", admin.Page("GwOp.aspx"));
        }

        [Fact]
        public void StoppedListIsFilteredSortedAndPaged()
        {
            // Only channels 1 and 2 have status 0; ascending price puts channel 2 (1000) before
            // channel 1 (3000), and TotalCount counts both.
            JObject byPrice = StoppedList("pricesort", "asc");
            Assert.Equal(new[] { "2", "1" }, Ids(byPrice));
            Assert.Equal(2, (int)byPrice["TotalCount"]);
            Assert.Contains("<td rate-id='1'>5</td><td remark-id='1'><pre>正常</pre></td>", (string)byPrice["Table"]);
            Assert.Contains("class='btn btn-default btn-xs action-update-status' data-id='1' data-status='1'", (string)byPrice["Table"]);
            Assert.Equal(new[] { "1", "2" }, Ids(StoppedList("pricesort", "desc")));
            // The name fragment matches channel 1 alone, and page 2 at one row per page holds
            // channel 2.
            Assert.Equal(new[] { "1" }, Ids(StoppedList("opName", "移")));
            Assert.Equal(new[] { "2" }, Ids(StoppedList("pageSize", "1", "pageIndex", "2")));
        }

        [Fact]
        public void EditSaveSwitchStatusAndDeleteAChannel()
        {
            JToken op = admin.Post("gwop.ashx", "action", "getOp", "opid", "2")["Message"];
            Assert.Equal("联通", (string)op["OpName"]);
            // Price 2.5 is stored as 2500 thousandths; blackpool and splitMode land in BlackPoolID
            // and SplitMode.
            Assert.True((bool)admin.Post("gwop.ashx", "action", "update", "opid", "2", "opName", "联通二", "price", "2.5", "blackpool", "3",
                "serverIp", "127.0.0.1", "serverPort", "7890", "splitMode", "1")["OK"]);
            op = admin.Post("gwop.ashx", "action", "getOp", "opid", "2")["Message"];
            Assert.Equal("联通二", (string)op["OpName"]);
            Assert.Equal(2500, (int)op["Price"]);
            Assert.Equal(3, (int)op["BlackPoolID"]);
            Assert.Equal(1, (int)op["SplitMode"]);

            // Enabling channel 2 drops it from the stopped list, and deleting channel 1 then
            // leaves only the placeholder row, which has no ID.
            Assert.True((bool)admin.Post("gwop.ashx", "action", "status", "id", "2", "status", "1")["OK"]);
            Assert.Equal(new[] { "1" }, Ids(StoppedList()));
            Assert.True((bool)admin.Post("gwop.ashx", "action", "delete", "id", "1")["OK"]);
            Assert.Empty(Ids(StoppedList()));
        }

        [Fact]
        public void AddRefusesATakenChannelNumber()
        {
            // Channel 1 is seeded, so adding it again fails; a new channel priced 0.03 is stored
            // as 30.
            Assert.False((bool)admin.Post("gwop.ashx", "action", "add", "opid", "1", "opName", "重复")["OK"]);
            Assert.True((bool)admin.Post("gwop.ashx", "action", "add", "opid", "9", "opName", "新通道", "price", "0.03")["OK"]);
            Assert.Equal(30, (int)admin.Post("gwop.ashx", "action", "getOp", "opid", "9")["Message"]["Price"]);
        }

        [Fact]
        public void AlarmThresholdsAreSavedAndReadBack()
        {
            Assert.Empty((JObject)admin.Post("gwop.ashx", "action", "getAlarmSetting", "opid", "1")["Message"]);
            Assert.True((bool)admin.Post("gwop.ashx", "action", "saveAlarmSetting", "opid", "1", "opOutThreshold", "50",
                "opReportRatioThreshold", "80", "opSuccessRatioThreshold", "90")["OK"]);

            JToken alarm = admin.Post("gwop.ashx", "action", "getAlarmSetting", "opid", "1")["Message"];
            Assert.Equal(50, (int)alarm["opOutThreshold"]);
            Assert.Equal(80, (int)alarm["opReportRatioThreshold"]);
            Assert.Equal(90, (int)alarm["opSuccessRatioThreshold"]);
        }

        [Fact]
        public void RatesAndRemarksAreThoseStored()
        {
            // Expects channel 1, with the seeded rate 5 and remark, as the first entry.
            JToken first = admin.Post("gwop.ashx", "action", "getOpRate")["Message"][0];

            Assert.Equal(1, (int)first["OpID"]);
            Assert.Equal(5, (int)first["CurrentRate"]);
            Assert.Equal("正常", (string)first["Remark"]);
        }

        [Fact]
        public void GroupPageShowsEachChannelAndWeight()
        {
            TestDb.Scalar(@"update gw_op set op_name = '联通&电信' where op_id = 2;
                insert into gw_op_group (group_name, group_data) values ('组一', '[{""opid"":1,""weight"":3},{""opid"":2,""weight"":1}]'), ('A&B', '[]')");

            string page = admin.Page("GwOpGroup.aspx");

            Assert.Contains("<td>组一</td>", page);
            // Each entry shows its weight, then the channel as ID, dash and name, so channel 1 at
            // weight 3 reads 3 then 1-name.
            Assert.Contains("权重 = <span class=\"label label-success\">3</span> <span class=\"label label-primary\">1-移动</span>", page);
            Assert.Contains("权重 = <span class=\"label label-success\">1</span> <span class=\"label label-primary\">2-联通&amp;电信</span>", page);
            Assert.Contains("<td>A&amp;B</td>", page);
            Assert.Contains("var opList = [{\"OpID\":1,\"OpName\":\"移动\"", page);
            Assert.Contains("\"OpName\":\"联通\\u0026电信\"", page);
        }
    }
}
