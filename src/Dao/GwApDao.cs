/*
 * Reads access points into GwAp objects, either all of them or filtered and paged.
 */
using System.Collections.Generic;
using Model;

namespace Dao
{
    public class GwApDao : BaseDao
    {
        public List<GwAp> LoadInfoList()
        {
            int recordCount;
            // With int.MaxValue and page 1 the offset is 0 and the limit exceeds any row count, so
            // every access point comes back in one page.
            return LoadInfoList("", "", "", out recordCount, int.MaxValue, 1);
        }

        /// <summary>按接入点编号、名称（模糊）、接入码查询，空值不过滤</summary>
        public List<GwAp> LoadInfoList(string apID, string apName, string accessCode, out int recordCount, int pageSize, int pageIndex)
        {
            // A filter is skipped only when its argument is the empty string. ap_id is compared as
            // text, so the caller can pass the id unparsed. The name match uses like, so % or _
            // typed in apName act as wildcards.
            return QueryPage(@"select ap_id, ap_name, ap_port, access_code, alarm_data from gw_ap
                where (@apID = '' or ap_id::text = @apID) and (@apName = '' or ap_name like '%' || @apName || '%')
                  and (@accessCode = '' or access_code = @accessCode)
                order by ap_id",
                r => new GwAp
                {
                    ApID = r.GetInt("ap_id"),
                    ApName = r.GetString("ap_name"),
                    ApPort = r.GetInt("ap_port"),
                    AccessCode = r.GetString("access_code"),
                    AlarmData = r.GetString("alarm_data")
                },
                out recordCount, pageSize, pageIndex, "apID", apID, "apName", apName, "accessCode", accessCode);
        }
    }
}
