/*
 * Lists all sys_xh rows, ordered by xh_id, as SysXh objects with their id and name.
 */
using System.Collections.Generic;
using Model;

namespace Dao
{
    public class SysXhDao : BaseDao
    {
        public List<SysXh> GetSysXhList()
        {
            return QueryList("select xh_id, xh_name from sys_xh order by xh_id",
                r => new SysXh { xhId = r.GetInt("xh_id"), xhName = r.GetString("xh_name") });
        }
    }
}
