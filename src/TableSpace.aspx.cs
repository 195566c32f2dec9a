/*
 * Builds the HTML rows of the storage report from GwUtilityDao.GetTableSpaceStatis, and the page
 * in src/ASP/TableSpace.aspx.cs writes these rows inside its table.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class TableSpace : System.Web.UI.Page
{
   protected void Page_Load(object sender, EventArgs e)
   {

   }

   /// <summary>
   /// Returns a header row plus one row per DataRow. For a row with USERS, 1024, "512" and 50.5 the
   /// output is
   /// &lt;tr&gt;&lt;td&gt;USERS&lt;/td&gt;&lt;td&gt;1024MB&lt;/td&gt;&lt;td&gt;512MB&lt;/td&gt;&lt;td&gt;50.5%&lt;/td&gt;&lt;/tr&gt;,
   /// and an empty table gives only the header. The using block disposes the dao.
   /// </summary>
   public string RenderTableSpaceTable()
   {
      using (Dao.GwUtilityDao dao = new Dao.GwUtilityDao())
      {
         StringBuilder builder = new StringBuilder();
         DataTable table = dao.GetTableSpaceStatis();
         builder.AppendFormat(@"<tr><td> 表空间</td><td>总大小</td><td>已使用</td><td>已使用百分比</td></tr>");

         foreach (DataRow row in table.Rows)
         {
            Common.DataRowReader reader = new Common.DataRowReader(row);
            string tableSpaceName = reader.GetString("tablespace_name");
            // SMGWDAT and SMGWLOG names get wrapped in a label span.
            if (tableSpaceName == "SMGWDAT" || tableSpaceName == "SMGWLOG")
               tableSpaceName = "<span class=\"label label-primary\">" + tableSpaceName + "</span>";
            builder.AppendFormat(@"<tr><td>{0}</td><td>{1}MB</td><td>{2}MB</td><td>{3}%</td></tr>",
                 tableSpaceName,
                 reader.GetInt("total_mb"),
                 reader.GetString("used_mb"),
                 reader.GetDecimal("used_pct")
               );

         }

         return builder.ToString();
      }
   } // end of method RenderTableSpaceTable

 
   
} // end of partial class TableSpace
