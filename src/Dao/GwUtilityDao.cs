/*
 * Reports the size of every PostgreSQL tablespace as a DataTable.
 */
using System.Data;

namespace Dao
{
    public class GwUtilityDao : BaseDao
    {
        /// <summary>各表空间已用大小（MB），及其占全部表空间的百分比</summary>
        public DataTable GetTableSpaceStatis()
        {
            // With tablespaces of 3 MB and 9 MB, each row shows total_mb 12, and the first row
            // shows used_pct 25.00. nullif makes the percentage null instead of failing when all
            // sizes are zero.
            return Query(@"select spcname as tablespace_name,
                    ceil(sum(bytes) over () / 1048576.0)::int as total_mb,
                    round(bytes / 1048576.0, 2) as used_mb,
                    round(bytes * 100.0 / nullif(sum(bytes) over (), 0), 2) as used_pct
                from (select spcname, pg_tablespace_size(oid) as bytes from pg_tablespace) t
                order by spcname");
        }
    }
}
