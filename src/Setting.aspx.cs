/*
 * Checks right "107" with failure mode 跳转到首页, then loads the current settings record into Setting
 * for the markup, disposing the DAO right after the read.
 */
using System;
using System.Web.SessionState;
using Common;
using Dao;
using Model;

public partial class SettingPage : PageBase<SysUser>, IRequiresSessionState
{
    public GwSetting Setting { get; protected set; }

    protected void Page_Load(object sender, EventArgs e)
    {
        CheckRight("107", FailedOperation.跳转到首页);

        using (GwSettingDao dao = new GwSettingDao())
        {
            this.Setting = dao.GetCurrentSetting();
        }
    }
}
