/*
 * Part of the client page class. Page_Load checks right 301 and then loads every product, which
 * GetGwProductOptionsAll turns into select options.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Model;
using Dao;
using System.Text;

public partial class _GwClient : PageBase<SysUser>
{
    protected List<GwProduct> GwProductList;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Passes ShowError to CheckRight as the failure handling, before any product data is read.
        CheckRight("301", Common.FailedOperation.ShowError);
        using (GwProductDao gwProductDao = new GwProductDao())
        {
            GwProductList = gwProductDao.getGwProductList();
        }
    }

    public string GetGwProductOptionsAll()
    {
        StringBuilder sb = new StringBuilder();
        if (GwProductList.Count == 0)
        {
            return "<option value=''>无产品信息</option>";
        }
        sb.AppendFormat("<option value=\"{0}\" >{1}</option>", "", "--请选择产品--");
        foreach (GwProduct gwProduct in GwProductList)
        {
            // The option text is id-name-flag: product 3 named Basic with is_default 1 reads
            // "3-Basic-默认", and any other is_default shows 否.
            sb.AppendFormat("<option value=\"{0}\" >{0}-{1}-{2}</option>", gwProduct.id, gwProduct.name, (gwProduct.is_default == 0 ? "否" : "默认"));
        }
        return sb.ToString();
    }
}
