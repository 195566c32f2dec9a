<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="_GwClient" %>
<asp:Content ContentPlaceHolderID="title" runat="server">客户</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <p>当前账号：<%= GetSysUserName(Model.Account) %></p>
    <div class="form-group">
        <label>已分派的产品</label>
        <select name="productID" class="form-control"><%= GetGwProductOptions() %></select>
    </div>
    <div class="form-group">
        <label>全部产品</label>
        <select name="allProductID" class="form-control"><%= GetGwProductOptionsAll() %></select>
    </div>
</asp:Content>
