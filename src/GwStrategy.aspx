<%@ Page Language="C#" MasterPageFile="~/Main.master" AutoEventWireup="true" Inherits="_GwStrategy" %>

<asp:Content ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript">
        $(document).on("click", ".action-query", function () {
            location.href = "GwStrategy.aspx?StrategyName=" + encodeURIComponent($("#StrategyName").val());
        });
    </script>
</asp:Content>
<asp:Content ID="content" ContentPlaceHolderID="content" runat="server">
    <div class="wrapper wrapper-content">
        <div class="ibox float-e-margins">
            <div class="ibox-title">
                <h5>
                    基础配置&gt; 内容策略</h5>
            </div>
            <div class="ibox-content form">
                <div class="form-group">
                    <div class="input-group m-b">
                        <span class="input-group-addon">
                            <label>
                                策略名称：</label>
                        </span>
                        <input type="text" name="StrategyName" id="StrategyName" value="<%: StrategyName %>" class="form-control m-b">
                    </div>
                </div>


                <div class="form-group">
                    <div class="input-group m-b">
                        <input type="button" value="查询" class="btn btn-primary action-query" />
                        <a class="btn btn-default" href="gwstrategyupdate.aspx"><i class="fa fa-plus"></i>新增</a>
                        <input type="button" value="删除" class="btn btn-danger" onclick="disDel('all');" />
                    </div>
                </div>

                <div id="confirm-box" class="modal inmodal" tabindex="-1" role="dialog" aria-hidden="true">
                    <div class="modal-dialog modal-sm">
                        <div class="modal-content animated bounceInDown">
                            <div class="modal-header">
                                <button type="button" class="close" data-dismiss="modal"><span aria-hidden="true">×</span><span class="sr-only">Close</span></button>
                                <h4 class="modal-title" id="associat-option-view-heading">确认删除</h4>
                            </div>
                            <div class="modal-body">
                                确认删除?
                            </div>
                            <div class="modal-footer">
                                <button data-dismiss="modal" class="btn btn-danger" id="confirm-box-confirm" type="button">确定</button>
                                <button data-dismiss="modal" class="btn btn-default" id="confirm-box-cancel" type="button">取消</button>
                            </div>
                        </div>
                    </div>
                </div>

                <div id="alert-box" class="modal inmodal" tabindex="-1" role="dialog" aria-hidden="true">
                    <div class="modal-dialog modal-sm">
                        <div class="modal-content animated bounceInDown">
                            <div class="modal-header">
                                <button type="button" class="close" data-dismiss="modal"><span aria-hidden="true">×</span><span class="sr-only">Close</span></button>
                                <h4 class="modal-title" id="alert-box-tip">提示</h4>
                            </div>
                            <div class="modal-body">
                            </div>
                            <div class="modal-footer">
                                <button data-dismiss="modal" class="btn btn-outline btn-primary" id="alert-box-confirm" type="button">确定</button>
                                <button data-dismiss="modal" class="btn btn-default" id="alert-box-cancel" type="button">取消</button>
                            </div>
                        </div>
                    </div>
                </div>

                <div class="assoc-option-view-wrap">
                    <table class="table table-striped table-bordered context-table table-hover">
                        <thead>
                            <tr align="center">
                                <th id="head-0">
                                    <input type="checkbox" name="checkAll" id="checkAll" onclick="checkAll('checkAll','checkbox');">
                                </th>
                                <th id="column-StrategyName">
                                    策略名称
                                </th>
                                <th>
                                    操作
                                </th>
                            </tr>
                        </thead>
                        <tbody>
                            <%=ViewState["list"]%>
                        </tbody>
                    </table>

                </div>
            </div>
        </div>
    </div>
</asp:Content>
