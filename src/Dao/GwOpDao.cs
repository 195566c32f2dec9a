using System.Collections.Generic;
using Model;

namespace Dao
{
    public class GwOpDao : BaseDao
    {
        public List<GwOp> LoadInfoList()
        {
            return QueryList("select op_id, op_name from gw_op order by op_id",
                r => new GwOp { OpID = r.GetInt("op_id"), OpName = r.GetString("op_name") });
        }
    }
}
