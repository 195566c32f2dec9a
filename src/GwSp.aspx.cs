/*
 * Supplies a page gated by right "302" with channel, channel-group, Ap and diverter lists, plus
 * option markup for choosing a channel or group. Page_Load fills all four lists, disposing each
 * DAO right after its single load. GetGroupOptions and GetOpOptions read GroupList and OpList, so
 * they must be called after Page_Load. Both helpers mark the option whose ID equals the given
 * value as selected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dao;
using Common;

public class _GwSp : PageBase<Model.SysUser>
{
    protected List<Model.GwOp> OpList;
    protected List<Model.GwOpGroup> GroupList;
    protected List<Model.GwAp> ApList;

    public IEnumerable<GwDiverter> DiverterList { get; set; }

    protected void Page_Load(object sender, EventArgs e)
    {
        CheckRight("302", FailedOperation.Refresh);

        using (GwApDao dao = new GwApDao())
        {
            ApList = dao.LoadInfoList();
        }

        using (GwOpDao gwOpDao = new GwOpDao())
        {
            OpList = gwOpDao.LoadInfoList();
        }

        using (GwOpGroupDao dao = new GwOpGroupDao())
        {
            GroupList = dao.GetGroupList();
        }

        using (GwDiverterDao dao = new GwDiverterDao())
        {
            DiverterList = dao.LoadList();
        }
    }

    public string GetGroupOptions(int groupID)
    {
        StringBuilder str = new StringBuilder();

        if (GroupList.Count == 0)
        {
            // An empty list returns only an empty-valued option, without the 0 entry below.
            return "<option value=''>无通道组信息</option>";
        }
        // Value 0 is the "no group" entry; when groupID matches no group, nothing is marked
        // selected and the browser shows this first option.
        str.AppendFormat("<option value=\"{0}\" >{1}</option>", 0, "设置为空");
        foreach (Model.GwOpGroup group in GroupList)
        {
            if (groupID == group.GroupID)
            {
                // Example: groupID 3 with group 3 named "A&B" renders `<option value="3"
                // selected>3-A&amp;B</option>`; the name is HTML-encoded, the numeric ID is not.
                str.AppendFormat("<option value=\"{0}\" selected>{0}-{1}</option>", group.GroupID, System.Web.HttpUtility.HtmlEncode(group.GroupName));
            }
            else
            {
                str.AppendFormat("<option value=\"{0}\">{0}-{1}</option>", group.GroupID, System.Web.HttpUtility.HtmlEncode(group.GroupName));
            }
        }
        return str.ToString();
    }

    public string GetOpOptions(int opId)
    {
        StringBuilder str = new StringBuilder();

        if (OpList.Count == 0)
        {
            // As with groups, an empty channel list gives just an empty-valued option.
            return "<option value=''>无通道信息</option>";
        }
        // Value 0 stands for "no channel" and is what shows when opId matches no channel.
        str.AppendFormat("<option value=\"{0}\" >{1}</option>", 0, "设置为空");
        foreach (Model.GwOp op in OpList)
        {
            if (opId == op.OpID)
            {
                str.AppendFormat("<option value=\"{0}\" selected>{0}-{1}</option>", op.OpID, System.Web.HttpUtility.HtmlEncode(op.OpName));
            }
            else
            {
                str.AppendFormat("<option value=\"{0}\">{0}-{1}</option>", op.OpID, System.Web.HttpUtility.HtmlEncode(op.OpName));
            }
        }
        return str.ToString();
    }
}
