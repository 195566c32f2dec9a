<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="_GwRm" %>
<asp:Content ContentPlaceHolderID="title" runat="server">上行短信</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <form method="get" action="GwRm.aspx" class="form-inline">
        <input type="text" name="QueryDate" class="form-control" value="<%= SelectedDate %>" />
        <input type="text" name="BeginTime" class="form-control" value="<%= SelectedBeginTime %>" />
        到 <input type="text" name="EndTime" class="form-control" value="<%= SelectedEndTime %>" />
        <input type="submit" value="查询" class="btn btn-primary" />
    </form>
</asp:Content>
