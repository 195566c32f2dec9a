<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="_GwOp" %>
<asp:Content ContentPlaceHolderID="title" runat="server">通道</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <div class="form-group">
        <label>黑名单池</label>
        <select name="blackpool" class="form-control"><%= GenerateOPIDOptions() %></select>
    </div>
</asp:Content>
