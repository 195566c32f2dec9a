/*
 * Exercises the strategy list and update pages over HTTP as the administrator, and each test
 * starts from an empty gw_strategy table. Add posts the addDeal form and returns the result page,
 * and IdOf reads an id back from the database.
 */
using Xunit;

namespace WebConsole.Tests
{
    public class GwStrategyTests
    {
        private readonly ConsoleClient admin = ConsoleClient.Admin();

        public GwStrategyTests()
        {
            TestDb.Scalar("delete from gw_strategy");
        }

        private static string IdOf(string name)
        {
            return TestDb.Scalar("select strategy_id from gw_strategy where strategy_name = @name", "name", name).ToString();
        }

        private string Add(string name)
        {
            return admin.PostPage("GwStrategyUpdate.aspx", "action", "addDeal", "StrategyName", name, "WordList", "a;b", "PatternList", "x.*");
        }

        [Fact]
        public void ListFiltersByName()
        {
            Add("甲一");
            Add("乙二");
            Add("R&D");

            string all = admin.Page("GwStrategy.aspx");
            Assert.Contains("<td>甲一</td>", all);
            Assert.Contains("<td>乙二</td>", all);
            // The ampersand in R&D must be HTML-encoded in the list cell.
            Assert.Contains("<td>R&amp;D</td>", all);
            string filtered = admin.Page("GwStrategy.aspx?StrategyName=" + System.Uri.EscapeDataString("甲"));
            // Filtering by 甲 keeps 甲一, whose row passes its own id to the edit call, and drops 乙二.
            Assert.Contains("disEdit('" + IdOf("甲一") + "')", filtered);
            Assert.DoesNotContain("乙二", filtered);
        }

        [Fact]
        public void AddRefusesATakenName()
        {
            Assert.Contains("添加成功", Add("甲"));
            Assert.Contains("该策略名称已经存在", Add("甲"));
            // The refused second add leaves the first row's word list untouched.
            Assert.Equal("a;b", TestDb.Scalar("select word_list from gw_strategy where strategy_name = '甲'"));
        }

        [Fact]
        public void EditShowsTheStrategyAndRefusesAnotherStrategysName()
        {
            Add("甲");
            Add("乙");
            string id = IdOf("甲");

            string form = admin.Page("GwStrategyUpdate.aspx?action=edit&StrategyId=" + id);
            Assert.Contains("value=\"editDeal\"", form);
            Assert.Contains("value=\"a;b\"", form);
            // Renaming 甲 to 乙 is refused because 乙 belongs to another strategy; renaming it to an
            // unused name succeeds and saves the new word list.
            Assert.Contains("该策略名称已经存在", admin.PostPage("GwStrategyUpdate.aspx", "action", "editDeal", "StrategyId", id, "StrategyName", "乙"));
            Assert.Contains("修改成功", admin.PostPage("GwStrategyUpdate.aspx", "action", "editDeal", "StrategyId", id, "StrategyName", "丙", "WordList", "c", "PatternList", "y"));
            Assert.Equal("c", TestDb.Scalar("select word_list from gw_strategy where strategy_name = '丙'"));
        }

        [Fact]
        public void DeleteOneOrTheSelected()
        {
            Add("甲");
            Add("乙");
            Add("丙");

            Assert.Contains("删除成功", admin.Page("GwStrategyUpdate.aspx?action=del&StrategyId=" + IdOf("甲")));
            // delSelect takes the ids joined by commas.
            Assert.Contains("删除成功", admin.Page("GwStrategyUpdate.aspx?action=delSelect&StrategyId=" + IdOf("乙") + "," + IdOf("丙")));
            // count(*) returns a PostgreSQL bigint, which comes back as a long, hence 0L.
            Assert.Equal(0L, TestDb.Scalar("select count(*) from gw_strategy"));
        }
    }
}
