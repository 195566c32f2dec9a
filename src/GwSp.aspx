<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="_GwSp" %>
<asp:Content ContentPlaceHolderID="title" runat="server">SP账号</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <div class="form-inline">
        <label>通道</label> <select name="OpID" class="form-control"><%= GetOpOptions(0) %></select>
        <label>通道组</label> <select name="GroupID" class="form-control"><%= GetGroupOptions(0) %></select>
    </div>
    <form method="get" action="ExportDocument.aspx" class="form-inline">
        <input type="hidden" name="action" value="exPortGwSp" />
        <input type="text" name="SpID" class="form-control" placeholder="账号" />
        <input type="text" name="ApID" class="form-control" placeholder="接入点" />
        <input type="text" name="ClientID" class="form-control" placeholder="客户" />
        <input type="submit" value="导出" class="btn btn-primary" />
    </form>
</asp:Content>
