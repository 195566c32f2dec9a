/*
 * Runs the statistics DAOs straight against the test database. Before each test it writes seven
 * messages with known access point, channel, account, client and status values. The tests then
 * compare the counts for each period, titled by a date pattern and grouped by the StatisOption
 * flags. The message stamped exactly at End is left out of every result, so the range is open at
 * its end.
 */
using System;
using System.Linq;
using Dao;
using Xunit;

namespace WebConsole.Tests
{
    public class GwStatisDaoTests
    {
        /// <summary>
        /// These date patterns quote the Chinese characters as literal text; Month gives titles
        /// like those in the InlineData cases below.
        /// </summary>
        private const string Day = "YYYY\"年\"MM\"月\"DD\"日\"";
        private const string Month = "YYYY\"年\"MM\"月\"";
        private static readonly DateTime Begin = new DateTime(2026, 1, 1), End = new DateTime(2026, 3, 1);

        public GwStatisDaoTests()
        {
            TestDb.Scalar("delete from gw_sm");
            // The second and third arguments are the access point and the channel, as the AP and
            // OP cases below bear out.
            TestDb.Message("2026-01-01 10:00", 1, 1, "S1", "C1", null, 4);
            TestDb.Message("2026-01-01 11:00", 2, 2, "S2", "C2", null, 5);
            TestDb.Message("2026-01-02 09:00", 1, 2, "S1", "C1", 1, null);
            TestDb.Message("2026-02-01 08:00", 1, 1, "S2", "C2", 2, null);
            TestDb.Message("2026-02-01 09:00", 2, 1, "S1", "C2", null, 2);
            TestDb.Message("2026-02-01 10:00", 1, 2, "S1", "C1", 0, 3);
            TestDb.Message("2026-03-01 00:00", 1, 1, "S1", "C1", null, 4);
        }

        [Fact]
        public void CountsEachDayByResults()
        {
            // Three days in the range carry messages, two, one and three of them, so CntTOTAL is
            // 2, 1, 3.
            var rows = new GwStatisDao().Query(Begin, End, "", "", "", new string[0], Day, StatisOption.None);

            Assert.Equal(new[] { "2026年01月01日", "2026年01月02日", "2026年02月01日" }, rows.Select(r => r.Title));
            Assert.Equal(new[] { 2, 1, 3 }, rows.Select(r => r.CntTOTAL));
            Assert.Equal(new[] { 0, 1, 0 }, rows.Select(r => r.CntAPFAILED));
            Assert.Equal(new[] { 0, 0, 1 }, rows.Select(r => r.CntREJECTED));
            Assert.Equal(new[] { 2, 0, 2 }, rows.Select(r => r.CntSUBMITED));
            Assert.Equal(new[] { 1, 0, 0 }, rows.Select(r => r.CntDELIVRD));
            Assert.Equal(new[] { 1, 0, 0 }, rows.Select(r => r.CntOPFAILED));
            Assert.Equal(new[] { 0, 0, 1 }, rows.Select(r => r.CntUnknown));
        }

        [Theory]
        [InlineData(StatisOption.AP, "2026年01月 1:2,2026年01月 2:1,2026年02月 1:2,2026年02月 2:1")]
        [InlineData(StatisOption.OP, "2026年01月 1:1,2026年01月 2:2,2026年02月 1:2,2026年02月 2:1")]
        [InlineData(StatisOption.SP, "2026年01月 S1:2,2026年01月 S2:1,2026年02月 S1:2,2026年02月 S2:1")]
        [InlineData(StatisOption.CLIENT, "2026年01月 C1:2,2026年01月 C2:1,2026年02月 C1:1,2026年02月 C2:2")]
        [InlineData(StatisOption.AP | StatisOption.CLIENT, "2026年01月 1C1:2,2026年01月 2C2:1,2026年02月 1C1:1,2026年02月 1C2:1,2026年02月 2C2:1")]
        public void GroupsEachMonthByTheChosenOptions(StatisOption options, string expected)
        {
            var rows = new GwStatisDao().Query(Begin, End, "", "", "", new string[0], Month, options);

            // A zero APID or OPID prints as nothing, so only the grouped fields show; for AP |
            // CLIENT, the three February messages split into 1C1:1, 1C2:1 and 2C2:1.
            Assert.Equal(expected, string.Join(",", rows.Select(r => string.Format("{0} {1}{2}{3}{4}:{5}", r.Title,
                r.APID == 0 ? "" : r.APID.ToString(), r.OPID == 0 ? "" : r.OPID.ToString(), r.SpID, r.ClientID, r.CntTOTAL))));
        }

        [Fact]
        public void ListedChannelsNarrowTheCount()
        {
            // Only channel 1 counts: one January message and two February ones.
            var rows = new GwStatisDao().Query(Begin, End, "", "", "", new[] { "1" }, Month, StatisOption.None);

            Assert.Equal(new[] { 1, 2 }, rows.Select(r => r.CntTOTAL));
        }

        [Fact]
        public void V3CountsApAndOpStatusesOfOneChannelByClient()
        {
            // V3 takes the channel as a single string; grouped by client, channel 2 has one
            // message each for January C1, January C2 and February C1, so every status count is 0
            // or 1.
            var rows = new GwStatisV3Dao().Query(Begin, End, "", "", "", "2", Month, StatisOption.CLIENT);

            Assert.Equal(new[] { "2026年01月 C1", "2026年01月 C2", "2026年02月 C1" }, rows.Select(r => r.Title + " " + r.ClientID));
            Assert.Equal(new[] { 0, 0, 1 }, rows.Select(r => r.APStatus0));
            Assert.Equal(new[] { 1, 0, 0 }, rows.Select(r => r.APStatus1));
            Assert.Equal(new[] { 0, 0, 1 }, rows.Select(r => r.APStatus3));
            Assert.Equal(new[] { 0, 1, 0 }, rows.Select(r => r.APStatus5));
            Assert.Equal(new[] { 0, 0, 1 }, rows.Select(r => r.OPStatus3));
            Assert.Equal(new[] { 0, 1, 0 }, rows.Select(r => r.OPStatus5));
        }
    }
}
