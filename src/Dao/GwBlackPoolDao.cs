/*
 * Manages blacklist pools and the numbers in them, from paged pool listings and single-pool edits
 * to bulk adds and deletes of numbers.
 */
using System.Collections.Generic;
using System.Linq;
using Model;

namespace Dao
{
    /// <summary>黑名单池及其号码</summary>
    public class GwBlackPoolDao : BaseDao
    {
        /// <summary>
        /// Maps the columns read by the "select *" queries. A null mobile_segment becomes an empty
        /// string.
        /// </summary>
        private static GwBlackPool Map(Common.DataRowReader r)
        {
            return new GwBlackPool { PoolID = r.GetInt("pool_id"), PoolName = r.GetString("pool_name"), MobileSegMent = r.GetString("mobile_segment") };
        }

        public List<GwBlackPool> LoadInfoList()
        {
            return QueryList("select * from gw_black_pool order by pool_id", Map);
        }

        /// <summary>通道可选的黑名单池</summary>
        public List<GwBlackPool> LoadOpInfoList()
        {
            // Returns exactly the same list as LoadInfoList, every pool ordered by id.
            return LoadInfoList();
        }

        /// <summary>按名称（模糊）分页，每个池带号码数 mobile_count</summary>
        public List<Common.DataRowReader> LoadPageList(string poolName, out int recordCount, int pageSize, int pageIndex)
        {
            // The correlated count runs once per pool on the page, and a pool with no numbers
            // shows 0. A null poolName becomes "", which lists all pools.
            return QueryPage(@"select p.pool_id, p.pool_name, (select count(*) from gw_black_mobile m where m.pool_id = p.pool_id) as mobile_count
                from gw_black_pool p where @poolName = '' or p.pool_name like '%' || @poolName || '%' order by p.pool_id",
                r => r, out recordCount, pageSize, pageIndex, "poolName", poolName ?? "");
        }

        public GwBlackPool GetPool(int poolID)
        {
            // Returns null when no pool has that id.
            return QueryList("select * from gw_black_pool where pool_id = @poolID", Map, "poolID", poolID).FirstOrDefault();
        }

        /// <summary>poolID 为 0 时新建，否则改名</summary>
        public void Save(int poolID, string poolName)
        {
            // poolID is bound on insert as well, where the SQL doesn't use it. An update with an
            // id that matches nothing changes no rows, and the result is ignored.
            Execute(poolID == 0 ? "insert into gw_black_pool (pool_name) values (@poolName)" : "update gw_black_pool set pool_name = @poolName where pool_id = @poolID",
                "poolName", poolName, "poolID", poolID);
        }

        /// <summary>删除池及其号码</summary>
        public bool DeletePool(int poolID)
        {
            // Numbers are deleted before the pool in the same command, so no number rows are left
            // pointing at the removed pool.
            return Execute("delete from gw_black_mobile where pool_id = @poolID; delete from gw_black_pool where pool_id = @poolID", "poolID", poolID) > 0;
        }

        public bool SaveMobileSegment(int poolID, string mobileSegment)
        {
            return Execute("update gw_black_pool set mobile_segment = @mobileSegment where pool_id = @poolID", "mobileSegment", mobileSegment, "poolID", poolID) > 0;
        }

        /// <summary>清除所有池的号码</summary>
        public void TruncateMobiles()
        {
            // Removes every number from every pool but keeps the pools themselves.
            Execute("delete from gw_black_mobile");
        }

        /// <summary>号码（包含 mobile）及所在池，池为空不过滤</summary>
        public List<Common.DataRowReader> LoadMobileList(string mobile, string poolID)
        {
            // An empty or null mobile makes the pattern '%%', so all numbers are listed. poolID is
            // compared as text, so it arrives unparsed.
            return QueryList(@"select m.pool_id, p.pool_name, m.mobile from gw_black_mobile m join gw_black_pool p on p.pool_id = m.pool_id
                where m.mobile like '%' || @mobile || '%' and (@poolID = '' or m.pool_id::text = @poolID) order by m.pool_id, m.mobile",
                r => r, "mobile", mobile ?? "", "poolID", poolID ?? "");
        }

        /// <summary>把号码加入池（已在池中的略过），返回新加入的条数</summary>
        public int AddMobiles(int poolID, string[] mobiles)
        {
            // unnest turns the array into one row per element. "on conflict do nothing" skips rows
            // that would break a unique constraint, so the return counts only inserted rows; for
            // example, three numbers with one already present returns 2.
            return Execute("insert into gw_black_mobile (pool_id, mobile) select @poolID, unnest(@mobiles) on conflict do nothing",
                "poolID", poolID, "mobiles", mobiles);
        }

        public bool DeleteMobile(int poolID, string mobile)
        {
            return Execute("delete from gw_black_mobile where pool_id = @poolID and mobile = @mobile", "poolID", poolID, "mobile", mobile) > 0;
        }
    }
}
