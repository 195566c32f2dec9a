<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="VersionHistory" %>
<asp:Content ContentPlaceHolderID="title" runat="server">版本历史</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <h3>版本历史</h3>
</asp:Content>
