<%@ Page Language="C#" MasterPageFile="~/Main.master" AutoEventWireup="true" Inherits="_Pass" %>

<asp:Content ContentPlaceHolderID="head" ID="head" runat="server">
<script type="text/javascript">
    $(function () {
        $("#passwordForm").ajaxForm({ success: function (r) {
            lannedor.alert(r.Message, r.OK);
        }});
    });
</script>
</asp:Content>
<asp:Content ContentPlaceHolderID="content" ID="content" runat="server">
    <form method="post" action="session.ashx?action=changePassword" name="passwordForm" id="passwordForm"  class="form-horizontal">
    <div class="ibox">
        <div class="ibox-title"><h3>修改密码</h3></div>
        <div class="ibox-content">
            <div class="form-group">
                <label for="oldpassword">
                    旧密码</label>
                <input type="password" class="form-control" type="password" name="oldpassword" 
                    value="" />
            </div>
            <div class="form-group">
                <label for="password1">
                    新密码</label>
                <input class="form-control" type="password" name="password1" value="" />
            </div>
            <div class="form-group">
                <label for="password2">
                    确认密码</label>
                <input  class="form-control" type="password" name="password2" value="" />
            </div>
            <div class="form-group">
                <div class="input-group m-b">
                    <input type="submit" value="更改密码" class="btn btn-primary action-query" />
                </div>
            </div>
        </div>
    </div>
    </form>
</asp:Content>
