/*
 * Provides page helpers that turn data-access lookups into display text: a user's real name looked
 * up by username, and an HTML option list of the products assigned to the page model's client. The
 * constructor sets every data-access property before any helper runs. One GwProductDao instance
 * backs the product, template and product-template properties, so those three share one object.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Common;
using Dao;
using Model;

public partial class _GwClient : PageBase<SysUser>
{
    /// <summary>页面用到的数据访问由程序在此设置</summary>
    public _GwClient()
    {
        var gwProductDao = new GwProductDao();
        SysUserDAO = new UserDao();
        GwClientProductDAO = new GwClientDao();
        GwProductDAO = gwProductDao;
        GwTemplateDAO = gwProductDao;
        GwProductTemplateDAO = gwProductDao;
    }

    protected ISysUserDAO SysUserDAO { get; set; }
    //公文账户分派产品
    protected IGwClientProductDAO GwClientProductDAO { get; set; }
    protected IGwProductDAO GwProductDAO { get; set; }
    protected IGwTemplateDAO GwTemplateDAO { get; set; }
    protected IGwProductTemplateDAO GwProductTemplateDAO { get; set; }

    protected string GetSysUserName(string username)
    {
        SysUser sysUser = SysUserDAO.FindSysUserByUsername(username);
        if (sysUser == null)
        {
            // When no user matches the username, this fixed text is shown in place of a real name.
            return "暂无用户名";
        }
        return sysUser.RealName;
    }

    protected string GetGwProductOptions()
    {
        // When the model has no client id, -1 is passed to the product lookup instead.
        var gwClientId = -1;
        if (Model.ClientID.HasValue)
        {
            gwClientId = Model.ClientID.Value;
        }
        StringBuilder stringBuilder = new StringBuilder();
        var productIDs = GwClientProductDAO.GetListProductIDByClientID(gwClientId);

        // A null or empty id list produces a single option with value -1, so the select is never
        // rendered empty.
        if(productIDs != null && productIDs.Count>0)
        {
            foreach (var item in productIDs)
            {
                var gwProduct = GwProductDAO.GetProduct(item);
                // Builds one option per assigned id, in list order. The id and name are
                // HTML-encoded so product text cannot break the markup.
                stringBuilder.AppendLine(string.Format("<option value=\"{0}\">{1}</option>", HttpUtility.HtmlAttributeEncode(Convert.ToString(gwProduct.Id)), HttpUtility.HtmlEncode(gwProduct.Name)));
            }
        }
        else
        {
            stringBuilder.AppendLine(string.Format("<option value=\"-1\">暂未分配产品</option>"));
        }
        return stringBuilder.ToString();
    }

}
