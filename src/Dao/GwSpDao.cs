/*
 * Looks up gw_sp accounts by account, access point and client, either as GwSp objects carrying
 * only the two ids or as a DataTable of all selected columns; both reuse one SQL text.
 */
using System.Collections.Generic;
using System.Data;
using Model;

namespace Dao
{
    public class GwSpDao : BaseDao
    {
        private const string Select = @"select client_id, sp_id, balance, price, charge_type, client_ip, threshold, password from gw_sp
            where (@spID = '' or sp_id = @spID) and (@apID = '' or ap_id::text = @apID) and (@clientID = '' or client_id = @clientID)
            order by client_id, sp_id";

        /// <summary>按账号、接入点、客户查询，空值不过滤</summary>
        public List<GwSp> LoadInfoList(string spID, string apID, string clientID)
        {
            return QueryList(Select, r => new GwSp { SpID = r.GetString("sp_id"), ClientID = r.GetString("client_id") },
                "spID", spID, "apID", apID, "clientID", clientID);
        }

        public DataTable LoadSpDataTable(string spID, string apID, string clientID)
        {
            // Null inputs become "" here, which the SQL treats as no filter.
            return Query(Select, "spID", spID ?? "", "apID", apID ?? "", "clientID", clientID ?? "");
        }
    }
}
