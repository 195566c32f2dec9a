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
    protected void Page_Load(object sender, EventArgs e)
    {
        CheckRight("402", FailedOperation.Exception);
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
            return "暂无用户名";
        }
        return sysUser.RealName;
    }

    protected string GetGwProductOptions()
    {
        var gwClientId = -1;
        if (Model.ClientID.HasValue)
        {
            gwClientId = Model.ClientID.Value;
        }
        StringBuilder stringBuilder = new StringBuilder();
        var productIDs = GwClientProductDAO.GetListProductIDByClientID(gwClientId);

        if(productIDs != null && productIDs.Count>0)
        {
            foreach (var item in productIDs)
            {
                var gwProduct = GwProductDAO.GetProduct(item);
                stringBuilder.AppendLine(string.Format("<option value=\"{0}\">{1}</option>", HttpUtility.HtmlAttributeEncode(Convert.ToString(gwProduct.Id)), HttpUtility.HtmlEncode(gwProduct.Name)));
            }
        }
        else
        {
            stringBuilder.AppendLine(string.Format("<option value=\"-1\">暂未分配产品</option>"));
        }
        return stringBuilder.ToString();
    }

    protected string GetGwProductOptionsAll()
    {
        StringBuilder stringBuilder = new StringBuilder();
        var gwProduct = GwProductDAO.FindAll();

        if (gwProduct != null && gwProduct.Count > 0)
        {
            foreach (var item in gwProduct)
            {
                stringBuilder.AppendLine(string.Format("<option value=\"{0}\">{1}</option>", HttpUtility.HtmlAttributeEncode(Convert.ToString(item.Id)), HttpUtility.HtmlEncode(item.Name)));
            }
        }
        else
        {
            stringBuilder.AppendLine(string.Format("<option value=\"-1\">暂未分配产品</option>"));
        }
        return stringBuilder.ToString();
    }

}
