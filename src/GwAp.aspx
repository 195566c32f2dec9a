<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="_GwAp" %>
<asp:Content ContentPlaceHolderID="title" runat="server">接入点</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <table class="table table-striped table-bordered table-hover">
        <thead>
            <tr><th>编号</th><th>名称</th><th>端口</th><th>接入码</th><th>告警</th><th>操作</th></tr>
        </thead>
        <tbody>
            <%= ViewState["list"] %>
        </tbody>
    </table>
</asp:Content>
