<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="Error" %>
<asp:Content ContentPlaceHolderID="title" runat="server">错误</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <h3>您没有访问该页面的权限，或页面出错。</h3>
    <a href="Welcome.aspx">返回首页</a>
</asp:Content>
