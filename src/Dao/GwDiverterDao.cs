/*
 * Defines the diverter row type and reads every diverter ordered by id. The list is returned as
 * IEnumerable.
 */
using System.Collections.Generic;

namespace Dao
{
    /// <summary>分流器</summary>
    public class GwDiverter
    {
        public int DiverterID { get; set; }
        public string DiverterName { get; set; }
    }

    public class GwDiverterDao : BaseDao
    {
        public IEnumerable<GwDiverter> LoadList()
        {
            return QueryList("select diverter_id, diverter_name from gw_diverter order by diverter_id",
                r => new GwDiverter { DiverterID = r.GetInt("diverter_id"), DiverterName = r.GetString("diverter_name") });
        }
    }
}
