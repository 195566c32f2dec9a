/*
 * Calls GwStrategyDao directly. The constructor empties gw_strategy before each test, and Insert
 * writes through the DAO and then reads the generated id back by name.
 */
using Dao;
using Model;
using Xunit;

namespace WebConsole.Tests
{
    public class GwStrategyDaoTests
    {
        private readonly GwStrategyDao dao = new GwStrategyDao();

        public GwStrategyDaoTests()
        {
            TestDb.Scalar("delete from gw_strategy");
        }

        private int Insert(string name)
        {
            dao.InsertInfo(new GwStrategy { StrategyName = name, WordList = "w", PatternList = "p" });
            return (int)TestDb.Scalar("select strategy_id from gw_strategy where strategy_name = @name", "name", name);
        }

        [Fact]
        public void NameIsTakenOnlyByAnotherStrategy()
        {
            int a = Insert("甲");
            int b = Insert("乙");

            Assert.True(dao.hasName("甲"));
            Assert.False(dao.hasName("丙"));
            // Given an id, hasName ignores that strategy: 甲 passes with its own id a but counts as
            // taken when checked for b.
            Assert.False(dao.hasName("甲", a.ToString()));
            Assert.True(dao.hasName("甲", b.ToString()));
        }

        [Fact]
        public void PagesCountAllMatchingRows()
        {
            for (int i = 1; i <= 25; i++)
            {
                // The zero-padded names run from S01 to S25.
                Insert("S" + i.ToString("00"));
            }

            int count;
            // 25 rows at 20 a page: page 2 holds the last 5, and count still reports all 25.
            var page = dao.LoadInfoList("", "", out count, 20, 2);
            Assert.Equal(25, count);
            Assert.Equal(new[] { "S21", "S22", "S23", "S24", "S25" }, page.ConvertAll(s => s.StrategyName));

            // The name filter matches part of the name: S10 to S19 contain S1 and S01 does not,
            // which gives 10.
            page = dao.LoadInfoList(null, "S1", out count, 20, 1);
            Assert.Equal(10, count);
            Assert.Equal("S10", page[0].StrategyName);
        }
    }
}
