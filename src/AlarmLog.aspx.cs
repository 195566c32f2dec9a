/*
 * Base page for the alarm log; it does no server-side loading but does take part in session state.
 */
using System;

public class AlarmLog : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
