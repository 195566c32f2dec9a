/*
 * Builds the alarm log page on top of the AlarmLog base page and the Main.master layout. The
 * constructor fills the shared string resource and file dependency list once, then
 * FrameworkInitialize binds them to each instance and builds the control tree. That tree registers
 * three content templates, title, head and content. Their builders each add one literal: a line
 * break, a script that pages through alarm records fetched from AlarmLog.ashx, and a table with an
 * empty body plus a pager element. Each literal is also reported to an optional BrowserLink trace
 * helper, which does nothing when its assembly cannot be loaded.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class alarmlog_aspx : global::AlarmLog, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by all instances of the page; the first constructor that finds
        /// it false fills the two fields below and then sets it.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        /// <summary>
        /// Resolved once when the class initializes. It is null when the helper type or its
        /// SetTraceData method is not found, and every trace call then does nothing.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public alarmlog_aspx() {
            this.AppRelativeVirtualPath = "~/AlarmLog.aspx";
            if ((global::ASP.alarmlog_aspx.@__initialized == false)) {
                global::ASP.alarmlog_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies = new string[4];
                dependencies[0] = "~/AlarmLog.aspx";
                dependencies[1] = "~/Main.master";
                dependencies[2] = "~/Main.master.cs";
                dependencies[3] = "~/AlarmLog.aspx.cs";
                // The list covers the page, its master page and both code files, and it is
                // registered on each instance in FrameworkInitialize.
                global::ASP.alarmlog_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.alarmlog_aspx.@__initialized = true;
            }
            // Set on every construction, not only the first, so each request to this page runs
            // with this script timeout.
            Server.ScriptTimeout = 30000000;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control2() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("\r\n");
            @__ctrl.TemplateControl = this;
            // The five-slot array is handed as is to the helper's SetTraceData; slot 1 stays null
            // and the other values are passed unchanged.
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 206;
            parameters[3] = 2;
            parameters[4] = true;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Looks the helper type up by its assembly-qualified name with throwOnError false, so a
        /// missing tracing assembly yields null instead of an exception; a found type without the
        /// named public method also gives null.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName)
        {
            System.Type helperType = System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=16.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", throwOnError: false);
            if (helperType != null)
            {
                return helperType.GetMethod(helperName);
            }
            return null;
        }

        /// <summary>
        /// Calls the helper as a static method (null target) only when it was resolved, so the page
        /// renders the same with or without the tracing assembly.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters)
        {
            if (__PageInspector_SetTraceDataMethod != null)
            {
                __PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control3() {
            System.Web.UI.LiteralControl @__ctrl;
            // On document ready, loadPage posts action loadAlarmLogList with the pager's current
            // page size and index to AlarmLog.ashx. When result.OK is true, it replaces the table
            // body with result.Message.Table and sets the pager total from
            // result.Message.TotalCount; otherwise it passes result.Message to lannedor.alert. The
            // pager's onChange calls loadPage again, so each page change refetches, with 20 rows
            // per page at the start.
            @__ctrl = new System.Web.UI.LiteralControl(@"
    <script>
        $(function () {

            $(""#pager"").Pager({
                pageSize: 20,
                onChange: function (pageIndex, pageSize) {
                    loadPage();
                }
            });

            function loadPage() {
                $.ajax({
                    url: ""AlarmLog.ashx"",
                    type: ""POST"",
                    data: { action: ""loadAlarmLogList"", pageSize: $(""#pager"").Pager(""getPageSize""), pageIndex: $(""#pager"").Pager(""getPageIndex"") },
                    success: function (result) {
                        if (result.OK) {
                            $(""#alarmTable tbody"").html(result.Message.Table);
                            $(""#pager"").Pager(""setTotalCount"", result.Message.TotalCount);
                        } else {
                            lannedor.alert(result.Message, result.OK);
                        }
                    }
                });
            }

            $(document).ready(function () {
                loadPage();
            });


        })
    </script>
");
            @__ctrl.TemplateControl = this;
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 294;
            parameters[3] = 1103;
            parameters[4] = true;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control4() {
            System.Web.UI.LiteralControl @__ctrl;
            // Seven header cells and an empty tbody under id alarmTable, plus the pager div. Both
            // ids must match the selectors in the head script, which fills the body and drives the
            // pager.
            @__ctrl = new System.Web.UI.LiteralControl(@"
    <div class=""col-sm-12"">
        <table class=""table table-striped table-bordered table-hover"" id=""alarmTable"">
            <thead>
                <tr>
                    <td class=""col-md-1"">
                        编号
                    </td>
                    <td class=""col-md-1"">
                        告警类型
                    </td>
                    <td class=""col-md-4"">
                        内容
                    </td>
                    <td class=""col-md-1"">
                        时间
                    </td>
                    <td class=""col-md-1"">
                        是否恢复
                    </td>
                    <td class=""col-md-1"">
                        恢复时间
                    </td>
                    <td class=""col-md-3"">
                        恢复详情
                    </td>
                </tr>
            </thead>
            <tbody>
            </tbody>
        </table>
        <div id=""pager"">
        </div>
    </div>
");
            @__ctrl.TemplateControl = this;
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1486;
            parameters[3] = 1016;
            parameters[4] = true;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent3(System.Web.UI.Control @__ctrl) {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.alarmlog_aspx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __ctrl.MasterPageFile = "~/Main.master";
            this.InitializeCulture();
            this.AddContentTemplate("title", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            this.AddContentTemplate("content", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent3)));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.alarmlog_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.alarmlog_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 432454603;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
