<%@ Page Title="" Language="C#" MasterPageFile="~/Main.master" AutoEventWireup="true" Inherits="_SysUser" %>
<asp:content ID="Content1" contentplaceholderid="head" runat="server">
    <script>
        $(function() {

            function htmlEncode(value) {
                return String(value)
                    .replace(/&/g, "&amp;")
                    .replace(/</g, "&lt;")
                    .replace(/>/g, "&gt;")
                    .replace(/"/g, "&quot;")
                    .replace(/'/g, "&#39;");
            }

            function formatFlagIcon(flag) {
                return flag > 0 ? "<span class='label label-primary'>" + flag + "级告警</span>" : "<span class='label label-default'>关闭</span>";
            }

            var pagination = new Pagination();
            pagination.setPageIndex(1);
            pagination.setPageSize(20);

            function loadUserList() {
                $.get("sysuser.ashx", { "action": "loadUserList", pageIndex: pagination.getPageIndex(), pageSize: pagination.getPageSize() }, function(result) {
                    if (result.OK) {
                        var html = [];
                        $.each(result.Message.Table, function(i) {
                            html.push("<tr>");
                            html.push("<td>" + htmlEncode(this.Account) + "</td>");
                            html.push("<td>" + htmlEncode(this.Mobile) + "</td>");
                            html.push("<td>" + formatFlagIcon(this.MobileFlag) + "</td>");

                            html.push("<td>" + htmlEncode(this.Email) + "</td>");
                            html.push("<td>" + formatFlagIcon(this.EmailFlag) + "</td>");
                            html.push("<td>" + htmlEncode(this.ClientIp) + "</td>");
                            html.push("<td>" + (this.IsVerification == 1 ? "<span class='label label-primary'>开启</span>" : "<span class='label label-default'>关闭</span>") + "</td>");
                            html.push("<td>" + htmlEncode(this.CreateTime) + "</td>");
                            html.push("<td >");
                            html.push("<a href='javascript:;' class='btn btn-success btn-xs action-edit' data-id='" + htmlEncode(this.UserID) + "'><i class='fa fa-edit'></i>&nbsp;编辑</a>&nbsp;&nbsp;");
                            html.push("<a href='javascript:;' data-id='" + htmlEncode(this.UserID) + "' class='action-permission  btn btn-info btn-xs'><i class='fa fa-edit'></i>&nbsp;权限</a>&nbsp;&nbsp;");
                            html.push("<a href='javascript:;' data-id='" + htmlEncode(this.UserID) + "' class='action-delete   btn btn-default btn-xs'><i class='fa fa-trash'></i>&nbsp;删除</a>");
                            html.push("</td>");
                            html.push("</tr>");
                        });
                        if (result.Message.TotalCount == 0) {
                            html.push("<tr><td colspan=\"10\" style=\"padding-left:5px; text-align: center;\">暂无信息</td></tr>");
                        }

                        $("#mainTable>tbody").html(html.join(""));
                        pagination.setRecordCount(result.Message.TotalCount);
                        $("#pagination").html(pagination.getHtml());
                    }
                    else {
                        lannedor.alert(result.Message, result.OK);
                    }
                }, "json");
            }

            $(document).on("click", "a[data-index]", function() {
                pagination.setPageIndex($(this).attr("data-index"));
                loadUserList();
            });

            $(document).on("click", ".action-delete", function() {
                var id = $(this).data("id");

                lannedor.confirm("是否需要删除该账户？", "删除账户数据后，将无法恢复", function(b) {
                    if (b) {
                        $.get("sysuser.ashx", { action: "deleteUser", "userid": id }, function(result) {
                            if (result.OK) {
                                lannedor.alert(result.Message);
                                loadUserList();
                            }
                        }, "json");
                    }
                });
            });

            $(document).on("click", ".action-save", function() {
                var userid = $("#userDialog").data("id");
                var account = $("#userDialog #account").val();
                var password = $("#userDialog #password").val();
                var mobile = $("#userDialog #mobile").val();
                var email = $("#userDialog #email").val();
                var emailFlag = $("#userDialog #emailFlag").val();
                var mobileFlag = $("#userDialog #mobileFlag").val();
                var isVerification = $("#userDialog #isVerification").prop("checked");

                var clientIp = $("#userDialog #clientIp").val();

                $.post("sysuser.ashx", { action: "saveUser", userid: userid, account: account, password: password, mobile: mobile, email: email, mobileFlag: mobileFlag, emailFlag: emailFlag, isVerification: isVerification, clientIp: clientIp },
             function(result) {
                 lannedor.alert(result.Message, result.OK, function() {
                     if (result.OK) {
                         $("#userDialog").modal("hide");
                         loadUserList();
                     }
                 });
             }, "json");
            });

            $(document).on("click", ".action-create", function() {
                $("#userDialog .modal-title").html("创建账户");
                $("#userDialog").data("id", 0);
                $("#userDialog #account").val("");
                $("#userDialog #password").val("");
                $("#userDialog #mobile").val("");
                $("#userDialog #email").val("");
                $("#userDialog input[name=isVerification]").iCheck("uncheck");
                $("#userDialog #clientIp").val("");
                $("#userDialog").modal("show");
            });

            $(document).on("click", ".action-permission", function() {
                var id = $(this).data("id");
                $.get("sysuser.ashx", { action: "loadUserMenuList", "userid": id }, function(result) {
                    if (!result.OK) {
                        lannedor.alert(result.Message, result.OK);
                    }
                    else {
                        $("#permissionDialog").data("id", id);
                        $("#permissionDialog #MenuID").prop("checked", false);
                        $.each(result.Message, function(i) {
                            $("#permissionDialog #MenuID[value='" + this + "']").prop("checked", true);
                        });
                    }
                    $("#permissionDialog").modal("show");
                }, "json");
            });

            $(document).on("click", ".action-update-permission", function() {
                var menuIDArray = [];

                $("#permissionDialog #MenuID").each(function() {
                    if ($(this).is(":checked")) {
                        menuIDArray.push($(this).val());
                    }
                });

                var userid = $("#permissionDialog").data("id");
                $.ajax({
                    url: "sysuser.ashx",
                    type: "POST",
                    data: { action: "updatePermission", userid: userid, menuIDArray: $.toJSON(menuIDArray) },
                    success: function(result) {
                        $("#permissionDialog").modal("hide");
                        if (result.OK) {
                            loadUserList();
                        } else {
                            lannedor.alert(result.Message, result.OK);
                        }
                    }
                });
            });

            $(document).on("click", "#MenuID", function() {
                var id = $(this).val();
                if (id == 1) {
                    $("input[name='MenuID']").prop("checked", $(this).is(":checked"));
                } else {
                    $("[data-prentid='" + id + "']").prop("checked", $(this).is(":checked"));

                    $("input[data-prentid='" + id + "']").each(function() {
                        var partentid = $(this).val();
                        $("[data-prentid='" + partentid + "']").prop("checked", $(this).is(":checked"));
                    })
                }
            });

            $(document).on("click", "a.action-edit", function() {
                var id = $(this).data("id");

                $.get("sysuser.ashx", { action: "loadUserInfo", "userid": id }, function(result) {
                    $("#userDialog .modal-title").html("修改账户");
                    var user = result.Message;
                    $("#userDialog").data("id", id);
                    $("#userDialog #account").val(user.Account);
                    $("#userDialog #password").val(user.Password);
                    $("#userDialog #mobile").val(user.Mobile);
                    $("#userDialog #email").val(user.Email);
                    $("#userDialog #emailFlag").val(user.EmailFlag);
                    $("#userDialog #mobileFlag").val(user.MobileFlag);
                    $("#userDialog #isVerification").iCheck(user.IsVerification == 1 ? "check" : "uncheck");
                    $("#userDialog #clientIp").val(user.ClientIp);
                    $("#userDialog").modal("show");
                }, "json");
            });

            loadUserList();

        });

    </script>
 </asp:content>
<asp:content ContentPlaceHolderID="title" runat="server">系统账号管理</asp:content>
<asp:content ID="Content2" contentplaceholderid="content" runat="server">
   <div class="row">
        <div class="col-xs-12">
            <div class="box">
                <div class="box-header">
                    <h3 class="box-title" style=" padding-top: 20px; padding-left: 20px">
                        第 <span class="TotalCount"></span> 条，共有 <span class="PageCount"></span> 页</h3>
                    <div class="box-tools pull-right">
                        <button type="button" class="btn btn-block btn-info  action-create"><i class="fa fa-plus"></i>&nbsp;创建账号</button>
                    </div>
                </div>
                <div class="box-body">
                    <div id="example1_wrapper" class="dataTables_wrapper form-inline dt-bootstrap">
                        <div class="row">
                            <div class="col-sm-12">
                                <table id="mainTable" class="table-bordered table-striped table-hover">
                                    <thead style="font-size: 12px">
                                        <tr>
                                            <th class="sorting_asc1" style="width:15%">帐号
                                            </th>
                                            <th class="sorting_asc1" style="width:10%">接收人号码
                                            </th>
                                            <th class="sorting_asc1" style="width:8%">短信关注等级
                                            </th>
                                            <th class="sorting_asc1" style="width:10%">接收人邮箱地址
                                            </th>
                                            <th class="sorting_asc1" style="width:8%">邮件关注等级
                                            </th>
                                            <th class="sorting_asc1" style="width:10%">绑定IP地址
                                            </th>
                                            <th class="sorting_asc1" style="width:8%">是否验证绑定IP
                                            </th>
                                            <th class="sorting_asc1" style="width:15%">创建日期
                                            </th>
                                            <th class="sorting_asc1" style="width:15%">操作
                                            </th>
                                            
                                        </tr>
                                    </thead>
                                    <tbody style="font-size: 12px">
                                    </tbody>
                                </table>
                            </div>
                        </div>
                    </div>
                </div>
            </div>
        </div>
    </div>
    <div id="pagination"></div>
    <div id="userDialog" class="modal" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <div class="modal-header"><h4 class="modal-title"></h4></div>
            <div class="modal-body">
                <div class="form-group"><label>帐号</label><input id="account" class="form-control" /></div>
                <div class="form-group"><label>密码</label><input id="password" type="password" class="form-control" /></div>
                <div class="form-group"><label>接收人号码</label><input id="mobile" class="form-control" /></div>
                <div class="form-group"><label>短信关注等级</label><select id="mobileFlag" class="form-control"><option value="0">关闭</option><option value="1">1级告警</option><option value="2">2级告警</option><option value="3">3级告警</option></select></div>
                <div class="form-group"><label>接收人邮箱地址</label><input id="email" class="form-control" /></div>
                <div class="form-group"><label>邮件关注等级</label><select id="emailFlag" class="form-control"><option value="0">关闭</option><option value="1">1级告警</option><option value="2">2级告警</option><option value="3">3级告警</option></select></div>
                <div class="form-group"><label><input id="isVerification" name="isVerification" type="checkbox" /> 验证绑定IP</label></div>
                <div class="form-group"><label>绑定IP地址</label><input id="clientIp" class="form-control" /></div>
            </div>
            <div class="modal-footer"><button type="button" class="btn btn-primary action-save">保存</button> <button type="button" class="btn btn-default" data-dismiss="modal">取消</button></div>
        </div></div>
    </div>
    <div id="permissionDialog" class="modal" tabindex="-1">
        <div class="modal-dialog"><div class="modal-content">
            <div class="modal-header"><h4 class="modal-title">权限</h4></div>
            <div class="modal-body">
<%= RenderFunctionTree() %>
            </div>
            <div class="modal-footer"><button type="button" class="btn btn-primary action-update-permission">保存</button> <button type="button" class="btn btn-default" data-dismiss="modal">取消</button></div>
        </div></div>
    </div>
</asp:content>
