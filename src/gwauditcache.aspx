<%@ Page Language="C#" MasterPageFile="~/Main.master" AutoEventWireup="true"
    Inherits="GwAuditCache" %>

<asp:Content ID="content" ContentPlaceHolderID="content" runat="server">
    <div class="wrapper wrapper-content">
        <div class="row">
            <div class="col-lg-6">
                <div class="ibox float-e-margins">
                    <div class="ibox-title">
                        <h5>
                            全局审核</h5>
                    </div>
                    <div class="ibox-content">
    <div class="form-group">
        <div class="input-group m-b">
            <span class="input-group-addon">端口配置：</span>
            <input id="spcode" name="spcode" type="text" value="<%: SelectedSpIDs %>" class="form-control" />
        </div>
    </div>
    <div class="form-group">
        <div class="input-group m-b">
            <span class="input-group-addon">短信内容</span>
            <input type="text" name="content" id="content" value="<%: Content %>" class="form-control" />
        </div>
    </div>
    <div class="form-group">
        <div class="input-group m-b">
            <span class="input-group-addon">审核时间</span>
                <input type="text" class="input-sm form-control" name="startTime" id="startTime" value="<%=StartTime.ToString("yyyy-MM-dd") %>" />
                <span class="input-group-addon">到</span> <span class="input-group-addon"><i class="fa fa-calendar">
                </i></span>
                <input type="text" class="input-sm form-control" name="endTime" id="endTime" value="<%=EndTime.ToString("yyyy-MM-dd") %>" />
            </div>
        </div>
    </div>
    <div class="form-group">
        <div class="input-group m-b">
            <input type="radio" class="icheck-me" name="auditingStatus" <%=AuditingStatus==0? "checked" : "" %>
                value="0" /><label>待审核信息</label>
            <input class="icheck-me" type="radio" <%=AuditingStatus==10? "checked" : ""%>
                                    name="auditingStatus" value="10" /><label>审核不通过</label>
                            </div>
                        </div>
                        <div class="form-group">
                            <div class="input-group m-b">
                                <span class="input-group-addon">许可</span>
                                <select name="opGroup" id="opGroup" class="form-control m-b">
                                    <option value="">全部</option>
                                    <%=RenderOpOptions()%>
                                </select>
                            </div>
                        </div>
                        <div class="form-group">
                            <input type="button" value="查询" class="btn btn-primary action-query" />
                            <input type="submit" value="导出EXECL表格" id="btnExport" class="btn btn-default" />
                            <a class="btn btn-success" href="gwaudit.aspx">转 入 单 审</a>
                            <input type="button" value="审核通过" class="btn btn-primary" onclick="disExamin(0);" />
                            <input type="button" value="审核不通过" class="btn btn-danger" onclick="disExamin(1);" />
                            <input type="button" value="报警审核通过" class="btn btn-primary" onclick="disAExamin(0);" />
                            <input type="button" value="报警审核不通过" class="btn btn-danger" onclick="disAExamin(1);" />
                            <input type="button" value="发送报警" class="btn btn-default" onclick="disSendWarn(0);" />
                            <input type="hidden" name="isexport" id="isexport" value="0" />
                        </div>
                        <div id="confirm-box" class="modal inmodal" tabindex="-1" role="dialog" aria-hidden="true">
                            <div class="modal-dialog modal-sm">
                                <div class="modal-content animated bounceInDown">
                                    <div class="modal-header">
                                        <button type="button" class="close" data-dismiss="modal">
                                            <span aria-hidden="true">×</span><span class="sr-only">Close</span></button>
                                        <h4 class="modal-title" id="associat-option-view-heading">
                                            确认操作</h4>
                                    </div>
                                    <div class="modal-body">
                                        确认操作?
                                    </div>
                                    <div class="modal-footer">
                                        <button data-dismiss="modal" class="btn btn-danger" id="confirm-box-confirm" type="button">
                                            确认</button>
                                        <button data-dismiss="modal" class="btn btn-default" id="confirm-box-cancel" type="button">
                                            取消</button>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div id="alert-box" class="modal inmodal" tabindex="-1" role="dialog" aria-hidden="true">
                            <div class="modal-dialog modal-sm">
                                <div class="modal-content animated bounceInDown">
                                    <div class="modal-header">
                                        <button type="button" class="close" data-dismiss="modal">
                                            <span aria-hidden="true">×</span><span class="sr-only">Close</span></button>
                                        <h4 class="modal-title" id="alert-box-tip">
                                            提示</h4>
                                    </div>
                                    <div class="modal-body">
                                    </div>
                                    <div class="modal-footer">
                                        <button data-dismiss="modal" class="btn btn-sm btn-outline btn-primary" id="alert-box-confirm" type="button">
                                            确认</button>
                                        <button data-dismiss="modal" class="btn btn-sm btn-default" id="alert-box-cancel" type="button">
                                            取消</button>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>
        </div>
    </div>
</asp:Content>
