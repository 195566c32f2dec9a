/*
 * Serves a user page. Page_Load stores the client address in IP and checks right "104".
 * RenderFunctionTree turns the menu list from UserDao into a table with one checkbox row per menu,
 * indented by level.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Model;
using Dao;
using System.Text;

public partial class _SysUser : SYLATO.Web.PageBase<SysUser>
{
    public string IP { get; set; }

    protected void Page_Load(object sender, EventArgs e)
    {
        IP = Request.UserHostAddress;
        CheckRight("104",Common.FailedOperation.VISIT);
    }

    private string GenerateTextPadding(SysMenu menu)
    {
        // Indents by MenuLV times 20 pixels and then prints MenuID followed by a dot. For example,
        // level 2 with ID 5 gives a 40px spacer and then "5.".
        return string.Format("<span style=\"width:{0}px;display:inline-block;\"></span>{1}.",
          menu.MenuLV * 20,
          menu.MenuID);
    }

    protected string RenderFunctionTree()
    {
        using (var dao = new UserDao())
        {
            var list = dao.LoadSysMenuList();

            StringBuilder sb = new StringBuilder();
            sb.Append("<table cellpadding='5'>");
            foreach (SysMenu menu in list)
            {
                // Placeholder {1} is always filled with an empty string, so no checkbox is
                // rendered with a checked attribute. data-prentId stores ParentID to link each
                // menu to its parent.
                sb.AppendFormat(@"<tr><td colspan='2'><span style='padding:5px;'>{2}</span>
            <input  type=""checkbox"" id=""MenuID""  data-prentId='{5}' name=""MenuID"" value=""{0}"" {1}/><span  style='padding:5px;'>{3} </span>  
            <span  style='padding:5px; color:#666666'>{4}</span></td></tr>", menu.MenuID, "", GenerateTextPadding(menu), menu.MenuName, menu.Remark, menu.ParentID);
            }

            sb.Append("</table>");

            return sb.ToString();
        }
    }
}
