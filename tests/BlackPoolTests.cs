/*
 * Exercises the blacklist pool handler end to end as an admin client. xUnit builds a new instance
 * for each test, so the constructor wipes and reseeds pools 1 and 2 with one number each before
 * every test. The helpers post actions and take the rendered Table HTML out of the reply.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebConsole.Tests
{
    public class BlackPoolTests
    {
        private readonly ConsoleClient admin = ConsoleClient.Admin();

        public BlackPoolTests()
        {
            // The pool ID sequence is set to 100, so the next generated ID is 101 and cannot
            // collide with the seeded IDs 1 and 2.
            TestDb.Scalar(@"delete from gw_black_mobile; delete from gw_black_pool;
                insert into gw_black_pool (pool_id, pool_name) values (1, '池一'), (2, '池二');
                insert into gw_black_mobile values (1, '13800000001'), (2, '13800000002');
                select setval('gw_black_pool_pool_id_seq', 100);");
        }

        private JObject Call(params string[] form)
        {
            return admin.Post("GwBlackMobile.ashx", form);
        }

        private string Pools(string name)
        {
            return (string)Call("action", "loadGwBlackPool", "poolName", name, "pageIndex", "1", "pageSize", "20")["Message"]["Table"];
        }

        private string Numbers(string mobile, string pool)
        {
            return (string)Call("action", "loadGwBlackMobile", "mobile", mobile, "blackpool", pool)["Message"]["Table"];
        }

        [Fact]
        public void CreateRenameListAndDeleteAPoolWithItsNumbers()
        {
            Assert.True((bool)Call("action", "save", "poolName", "池三")["OK"]);
            // A new pool shows 0 in the cell after its name, the same cell that reads 0 once all
            // numbers are cleared.
            Assert.Contains("<td>池三</td><td>0</td>", Pools(""));
            // The new pool's ID is read back from the database by its name, for use in the calls
            // below.
            string id = TestDb.Scalar("select pool_id from gw_black_pool where pool_name = '池三'").ToString();

            Assert.True((bool)Call("action", "update", "poolID", id, "poolName", "池四")["OK"]);
            Assert.Equal("池四", (string)Call("action", "getGwBlackPool", "poolID", id)["Message"]["PoolName"]);
            string filtered = Pools("四");
            Assert.Contains("class='btn btn-info btn-xs action-txtimportBlack' data-id='" + id + "' data-name='池四'", filtered);
            Assert.DoesNotContain("池一", filtered);

            Assert.True((bool)Call("action", "deletePool", "poolID", "1")["OK"]);
            Assert.DoesNotContain("池一", Pools(""));
            // Deleting pool 1 must also remove its seeded number; count(*) comes back as a long,
            // hence 0L.
            Assert.Equal(0L, TestDb.Scalar("select count(*) from gw_black_mobile where pool_id = 1"));
        }

        [Fact]
        public void EmptyPoolNameOrNumberIsRefused()
        {
            Assert.False((bool)Call("action", "save", "poolName", "")["OK"]);
            Assert.False((bool)Call("action", "addGwBlackMobile", "mobile", "", "blackpool", "1")["OK"]);
        }

        [Fact]
        public void AddFindAndDeleteANumber()
        {
            Assert.True((bool)Call("action", "addGwBlackMobile", "mobile", "13900000009", "blackpool", "2")["OK"]);

            // The fragment 0009 finds the number in any pool, while limiting the search to pool 1
            // gives an empty table with no placeholder row.
            Assert.Contains("<td>13900000009</td><td>池二</td>", Numbers("0009", ""));
            Assert.Equal("", Numbers("0009", "1"));
            Assert.True((bool)Call("action", "deleteMobile", "poolID", "2", "mobile", "13900000009")["OK"]);
            Assert.Equal("", Numbers("0009", ""));
        }

        [Fact]
        public void ImportAddsOneNumberALine()
        {
            // The upload has four lines with mixed CRLF and LF endings, and one of them is blank;
            // the three non-empty lines are counted, and 13800000001 is already in pool 1, which
            // gives 3 lines and 2 new numbers.
            JObject result = admin.PostFile("GwBlackMobile.ashx", "file", "13700000001\r\n13700000002\n\n13800000001\n", "action", "importBlackMobile", "blackpool", "1");

            Assert.True((bool)result["OK"]);
            Assert.Contains("共 3 行，新增 2 个号码", (string)result["Message"]["Message"]);
            Assert.Contains("<td>13700000002</td><td>池一</td>", Numbers("137", "1"));
        }

        [Fact]
        public void SegmentIsSavedAndReadBack()
        {
            Assert.True((bool)Call("action", "saveMobileSegment", "pid", "2", "MobileSegMent", "138;139")["OK"]);

            // Here the action goes in the query string and pid in the form body.
            Assert.Equal("138;139", (string)admin.Post("GwBlackMobile.ashx?action=getMobileSegment", "pid", "2")["Message"]["MobileSegMent"]);
        }

        [Fact]
        public void ClearRemovesEveryNumber()
        {
            Assert.True((bool)Call("action", "truntateBlackMobile")["OK"]);

            // Both the empty number search and the pools' count cell show that no pool has a
            // number left.
            Assert.Equal("", Numbers("", ""));
            Assert.Contains("<td>池一</td><td>0</td>", Pools(""));
        }
    }
}
