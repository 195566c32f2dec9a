/*
 * Reads every operator group row from gw_op_group, ordered by group_id, into GwOpGroup objects for
 * callers that list the groups.
 */
using System.Collections.Generic;
using Model;

namespace Dao
{
    public class GwOpGroupDao : BaseDao
    {
        public List<GwOpGroup> GetGroupList()
        {
            return QueryList("select group_id, group_name, group_data from gw_op_group order by group_id",
                r => new GwOpGroup { GroupID = r.GetInt("group_id"), GroupName = r.GetString("group_name"), GroupData = r.GetString("group_data") });
        }
    }
}
