<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="GwTransfer" %>
<asp:Content ContentPlaceHolderID="title" runat="server">通道转移</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <h3>通道转移</h3>
</asp:Content>
