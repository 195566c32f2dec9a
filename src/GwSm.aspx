<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="_GwSm" %>
<asp:Content ContentPlaceHolderID="title" runat="server">下行短信</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <form method="get" action="ExportDocument.aspx" class="form-inline">
        <input type="hidden" name="action" value="exPortGwSm" />
        <input type="text" name="QueryDate" class="form-control" value="<%= SelectedDate %>" />
        <input type="text" name="BeginTime" class="form-control" value="<%= SelectedBeginTime %>" />
        到 <input type="text" name="EndTime" class="form-control" value="<%= SelectedEndTime %>" />
        <input type="text" name="ApMID" class="form-control" placeholder="AP消息ID" />
        <input type="text" name="ClientID" class="form-control" placeholder="客户" />
        <input type="text" name="SpID" class="form-control" placeholder="账号" />
        <input type="text" name="OPName" class="form-control" placeholder="通道名" />
        <input type="text" name="DestnationID" class="form-control" placeholder="接收号码" />
        <input type="text" name="Content" class="form-control" placeholder="内容" />
        <input type="text" name="OpStat" class="form-control" placeholder="状态" />
        <select name="TStatus" class="form-control">
            <option value="-1">全部OP结果</option><option value="2">未知</option><option value="4">成功</option><option value="5">失败</option>
        </select>
        <input type="submit" value="导出" class="btn btn-primary" />
    </form>
</asp:Content>
