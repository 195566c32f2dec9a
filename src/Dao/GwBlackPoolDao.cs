using System.Collections.Generic;
using Model;

namespace Dao
{
    public class GwBlackPoolDao : BaseDao
    {
        public List<GwBlackPool> LoadInfoList()
        {
            return QueryList("select pool_id, pool_name from gw_black_pool order by pool_id",
                r => new GwBlackPool { PoolID = r.GetInt("pool_id"), PoolName = r.GetString("pool_name") });
        }

        /// <summary>通道可选的黑名单池</summary>
        public List<GwBlackPool> LoadOpInfoList()
        {
            return LoadInfoList();
        }
    }
}
