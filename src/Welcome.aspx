<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="Welcome" %>
<asp:Content ContentPlaceHolderID="title" runat="server">首页</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <h3>表空间使用情况</h3>
    <table class="table table-striped table-bordered table-hover">
        <%= RenderTableSpaceTable() %>
    </table>
</asp:Content>
