<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="_GwProduct" %>
<asp:Content ContentPlaceHolderID="title" runat="server">产品管理</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <form method="get" action="ExportDocument.aspx" class="form-inline">
        <input type="hidden" name="action" value="exGwProduct" />
        <input type="text" name="name" class="form-control" placeholder="产品名称" />
        <select name="classes" class="form-control"><%= GetGwProductClassOptionsAll() %></select>
        <select name="op_group_id" class="form-control"><%= GetGroupOptionsAll() %></select>
        <select name="is_default" class="form-control"><option value="">全部</option><option value="1">默认</option><option value="0">非默认</option></select>
        <input type="submit" value="导出" class="btn btn-primary" />
    </form>
    <div class="form-inline">
        <label>API账号生成规则</label> <select name="api_sp_xh_id" class="form-control"><%= GetSysXhOptionsAll() %></select>
    </div>
</asp:Content>
