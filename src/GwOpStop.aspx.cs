/*
 * Builds the option markup for a pool dropdown on a page gated by right "202". Page_Load checks
 * the right, then fills GwPoolList from GwBlackPoolDao. GenerateOPIDOptions reads that list, so it
 * works only after Page_Load has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dao;
using Common;

public class GwOpStop : PageBase<Model.SysUser>
{
    List<Model.GwBlackPool> GwPoolList;
    public string SelectedGwPoolID { get; set; }
    protected void Page_Load(object sender, EventArgs e)
    {
        CheckRight("202", FailedOperation.Jump);

        using (GwBlackPoolDao gwBlackPoolDao = new GwBlackPoolDao())
        {
            GwPoolList = gwBlackPoolDao.LoadOpInfoList();
        }
    }

    protected string GenerateOPIDOptions()
    {
        var str = new StringBuilder();

        // An empty list yields a single empty-valued option with no choosable pool.
        if (GwPoolList.Count == 0)
        {
            str.Append("<option value=\"\">暂无黑名单池</option>");
        }
        else
        {
            str.Append("<option value=\"\">不设置</option>");
            foreach (Model.GwBlackPool pool in GwPoolList)
            {
                // Pools that fail this check under right "202" are skipped, so the output may hold
                // only the empty-valued first option even when GwPoolList has entries.
                if (AppContext.ContainsTargetID("202", pool.PoolID.ToString()))
                {
                    // The selected flag compares the PoolID string form: with SelectedGwPoolID
                    // "5", only pool 5 gets "selected".
                    str.AppendFormat("<option value=\"{0}\" {2}>{1}</option>", pool.PoolID, pool.PoolName, pool.PoolID.ToString() == SelectedGwPoolID ? "selected" : "");
                }
            }

        }
        return str.ToString();
    }
}
