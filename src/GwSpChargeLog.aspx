<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="_GwSpChargeLog" %>
<asp:Content ContentPlaceHolderID="title" runat="server">SP扣费日志</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <form method="get" action="GwSpChargeLog.aspx" class="form-inline">
        <input type="text" name="sDate" class="form-control" value="<%= sDate %>" />
        到 <input type="text" name="eDate" class="form-control" value="<%= eDate %>" />
        <input type="submit" value="查询" class="btn btn-primary" />
    </form>
</asp:Content>
