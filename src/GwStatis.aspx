<%@ Page Language="C#" MasterPageFile="~/Main.master" Inherits="GwStatis" %>
<asp:Content ContentPlaceHolderID="title" runat="server">统计报表</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <form id="StatisForm" runat="server" class="form-inline">
        <select name="ClientID" class="form-control"><%= GenerateClientIDOptions() %></select>
        <select name="SpID" class="form-control"><%= GenerateSpIDOptions() %></select>
        <select name="APID" class="form-control"><%= GenerateAPIDOptions() %></select>
        <select name="OPID" class="form-control"><%= GenerateOPIDOptions() %></select>
        <select name="StatisType" class="form-control">
            <option value='YYYY"年"MM"月"DD"日"' <%= StatisType == "YYYY\"年\"MM\"月\"DD\"日\"" ? "selected" : "" %>>日报表</option>
            <option value='YYYY"年"MM"月"' <%= StatisType == "YYYY\"年\"MM\"月\"" ? "selected" : "" %>>月报表</option>
            <option value='YYYY"年第"WW"周"' <%= StatisType == "YYYY\"年第\"WW\"周\"" ? "selected" : "" %>>周报表</option>
        </select>
        <label><input type="checkbox" name="StatisOption" value="1" <%= (SelectedOptions & Dao.StatisOption.AP) == Dao.StatisOption.AP ? "checked" : "" %> />接入点</label>
        <label><input type="checkbox" name="StatisOption" value="2" <%= (SelectedOptions & Dao.StatisOption.OP) == Dao.StatisOption.OP ? "checked" : "" %> />通道</label>
        <label><input type="checkbox" name="StatisOption" value="4" <%= (SelectedOptions & Dao.StatisOption.SP) == Dao.StatisOption.SP ? "checked" : "" %> />账号</label>
        <label><input type="checkbox" name="StatisOption" value="8" <%= (SelectedOptions & Dao.StatisOption.CLIENT) == Dao.StatisOption.CLIENT ? "checked" : "" %> />客户</label>
        <input type="text" name="begintime" class="form-control" value="<%= BeginTime.ToString("yyyy-MM-dd") %>" />
        到 <input type="text" name="endtime" class="form-control" value="<%= EndTime.ToString("yyyy-MM-dd") %>" />
        <input type="submit" value="查询" class="btn btn-primary" />
        <table class="table table-striped table-bordered table-hover"><%= ViewState["list"] %></table>
    </form>
</asp:Content>
