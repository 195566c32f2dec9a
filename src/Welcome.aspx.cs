/*
 * Builds the rows of a tablespace usage table from the rows that GetTableSpaceStatis returns. It
 * writes a header row, then one row per tablespace with its name, total and used size in MB, and a
 * percentage label. Page_Load is empty, so this markup is produced only when RenderTableSpaceTable
 * is called.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Model;
using System.Text;
using Dao;
using System.Data;
using Common;

public partial class Welcome : SYLATO.Web.PageBase<SysUser>
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    public string RenderTableSpaceTable()
    {
        using (var dao = new GwUtilityDao())
        {

            StringBuilder sb = new StringBuilder();
            var dt = dao.GetTableSpaceStatis();

            // Only row markup is returned, with no table tag, so the caller has to supply the
            // surrounding table.
            sb.AppendFormat(@"<tr><td> 表空间</td><td>总大小</td><td>已使用</td><td>已使用百分比</td></tr>");

            foreach (DataRow dr in dt.Rows)
            {
                var reader = new DataRowReader(dr);
                var tableName = reader.GetString("tablespace_name");

                // Only SMGWDAT and SMGWLOG get their name wrapped in a primary label; other names
                // are written as plain text.
                if (tableName == "SMGWDAT" || tableName == "SMGWLOG")
                {
                    tableName = "<span class=\"label label-primary\">" + tableName + "</span>";
                }

                var usedPct = reader.GetDecimal("used_pct");

                // Usage of 90 or more switches the label to label-warning. For example, 91.5
                // renders as a warning label reading 91.5%, and 89.9 as a primary one.
                var percent = string.Format("<span class=\"label {0}\">{1}%</span>", usedPct >= 90 ? "label-warning" : "label-primary", usedPct);

                // total_mb is read as an int and used_mb as a string, and each gets an MB suffix.
                sb.AppendFormat(@"<tr><td>{0}</td><td>{1}MB</td><td>{2}MB</td><td>{3}</td></tr>",
                    tableName,
                    reader.GetInt("total_mb"),
                    reader.GetString("used_mb"),
                    percent);
            }

            return sb.ToString();

        }
    }
}
