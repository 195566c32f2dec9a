/*
 * Looks up clients by optional filters and lists the product ids assigned to a client.
 */
using System.Collections.Generic;
using Model;

namespace Dao
{
    public class GwClientDao : BaseDao, IGwClientProductDAO
    {
        /// <summary>按客户编码、名称（模糊）、所属账号、分派的产品查询，空值不过滤</summary>
        public List<GwClient> LoadInfoList(string clientID, string clientName, string spID, string productID)
        {
            // Each filter is skipped for the empty string. The account and product filters use
            // exists, so a client matching several rows still appears once.
            return QueryList(@"select client_id, client_name from gw_client c
                where (@clientID = '' or client_id = @clientID) and (@clientName = '' or client_name like '%' || @clientName || '%')
                  and (@spID = '' or exists (select 1 from gw_sp s where s.client_id = c.client_id and s.sp_id = @spID))
                  and (@productID = '' or exists (select 1 from gw_client_product p where p.client_id = c.client_id and p.product_id::text = @productID))
                order by client_id",
                r => new GwClient { ClientID = r.GetString("client_id"), ClientName = r.GetString("client_name") },
                "clientID", clientID, "clientName", clientName, "spID", spID, "productID", productID);
        }

        public List<int> GetListProductIDByClientID(int clientID)
        {
            // The int is bound as a string because client_id is compared with string parameters
            // throughout this class. Ids come back in ascending order.
            return QueryList("select product_id from gw_client_product where client_id = @clientID order by product_id",
                r => r.GetInt("product_id"), "clientID", clientID.ToString());
        }
    }
}
