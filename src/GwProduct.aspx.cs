/*
 * Loads lookup lists for a product page and renders some of them as HTML option markup. Page_Load
 * first checks the user's right, passing Redirect as the failure action, then fills the
 * access-point, product-class, group, diverter and serial-rule lists, each through its own DAO
 * that is disposed right after loading. The option builders read those fields, so they depend on
 * Page_Load having run earlier in the same request. Each builder returns one empty-valued message
 * option for an empty list, otherwise a leading value-0 option followed by one "id-name" option
 * per item.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Common;
using Dao;

public partial class _GwProduct : PageBase<SysUser>
{
    protected List<GwOp> OpList;
    protected List<GwProduct> GwProductClassList;
    protected List<GwOpGroup> GroupList;
    protected List<GwAp> ApList;
    protected List<SysXh> SysXhList;
    public IEnumerable<Dao.GwDiverter> DiverterList { get; set; }

    protected void Page_Load(object sender, EventArgs e)
    {
        this.CheckRight("302", FailedOperation.Redirect);
        using (var dao = new GwApDao())
        {
            ApList = dao.LoadInfoList();
        }
        using (var dao = new GwProductDao())
        {
            GwProductClassList = dao.getGwProductClassList();
        }
        using (GwOpGroupDao dao = new GwOpGroupDao())
        {
            GroupList = dao.GetGroupList();
        }
        using (var dao = new GwDiverterDao())
        {
            this.DiverterList = dao.LoadList();
        }
        using (var sysXhDao = new Dao.SysXhDao())
        {
            SysXhList = sysXhDao.GetSysXhList();
        }
    }

    public string GetGwProductClassOptionsAll()
    {
        var sb = new System.Text.StringBuilder();
        // An empty list yields a single option with an empty value instead of the value-0 prompt,
        // so the select then holds only that message.
        if (GwProductClassList.Count == 0)
        {
            return "<option value=''>无产品分类信息</option>";
        }
        sb.AppendFormat("<option value=\"{0}\" >{1}</option>", 0, "--请选择产品分类--");
        foreach (var item in GwProductClassList)
        {
            // The id serves as both the option value and the label prefix: id 7 named "A" gives
            // value "7" with text "7-A".
            sb.AppendFormat("<option value=\"{0}\" >{0}-{1}</option>", item.id, item.name);
        }
        return sb.ToString();
    }
    public string GetGroupOptionsAll()
    {
        var sb = new System.Text.StringBuilder();
        if (GroupList.Count == 0)
        {
            return "<option value=''>无通道组信息</option>";
        }
        sb.AppendFormat("<option value=\"{0}\" >{1}</option>", 0, "--请选择通道组--");
        foreach (var item in GroupList)
        {
            sb.AppendFormat("<option value=\"{0}\" >{0}-{1}</option>", item.GroupID, HttpUtility.HtmlEncode(item.GroupName));
        }
        return sb.ToString();
    }
    public string GetSysXhOptionsAll()
    {
        var sb = new System.Text.StringBuilder();
        if (SysXhList.Count == 0)
        {
            return "<option value=''>无序号规则信息</option>";
        }
        sb.AppendFormat("<option value=\"{0}\" >{1}</option>", 0, "--请选择序号规则--");
        foreach (var item in SysXhList)
        {
            sb.AppendFormat("<option value=\"{0}\" >{0}-{1}</option>", item.xhId, item.xhName);
        }
        return sb.ToString();
    }

    public string GetGroupOptions(int groupID)
    {
        var sb = new System.Text.StringBuilder();
        if (GroupList.Count == 0)
        {
            return "<option value=''>无通道组信息</option>";
        }
        // Here the value-0 option offers clearing the group rather than prompting for a choice.
        sb.AppendFormat("<option value=\"{0}\" >{1}</option>", 0, "设置为空");
        foreach (var item in GroupList)
        {
            // Only an exact ID match gets the selected attribute; for groupID 0 or an unknown ID
            // nothing is marked, so the browser shows the first option, the value-0 entry.
            if (groupID == item.GroupID)
            {
                sb.AppendFormat("<option value=\"{0}\" selected>{0}-{1}</option>", item.GroupID, HttpUtility.HtmlEncode(item.GroupName));
            }
            else
            {
                sb.AppendFormat("<option value=\"{0}\">{0}-{1}</option>", item.GroupID, HttpUtility.HtmlEncode(item.GroupName));
            }
        }
        return sb.ToString();
    }
}
