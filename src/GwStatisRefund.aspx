<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="_GwStatisRefund" %>
<asp:Content ContentPlaceHolderID="title" runat="server">返还统计</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <form runat="server" class="form-inline">
        <select name="SpID" class="form-control"><%= GenerateSpIDOptions() %></select>
        <input type="text" name="begintime" class="form-control" value="<%= StartTime.ToString("yyyy-MM-dd") %>" />
        到 <input type="text" name="endtime" class="form-control" value="<%= EndTime.ToString("yyyy-MM-dd") %>" />
        <input type="submit" value="查询" class="btn btn-primary" />
    </form>
</asp:Content>
