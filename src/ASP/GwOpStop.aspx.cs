/*
 * Builds the page for a list of records: the master page's head placeholder gets a script block,
 * its title placeholder gets fixed text, and its content placeholder is drawn by a render
 * delegate. That delegate writes slices of a shared string resource around the output of
 * GenerateOPIDOptions. The string resource, the file dependency list and three reflected trace
 * methods are static, so they are filled once and shared by all instances. FrameworkInitialize has
 * to point at the resource before it builds the tree, and it turns on request validation last.
 * When the trace helper cannot be loaded, every trace call does nothing.
 */
namespace ASP {
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScope()]
    public class gwopstop_aspx : GwOpStop, System.Web.IHttpHandler {
        
        /// <summary>
        /// False until the first constructor call has loaded the string resource and dependency
        /// list; later constructions see true and reuse the static values.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Text blocks returned by ReadStringResource; FrameworkInitialize hands them to each
        /// instance so that WriteUTF8ResourceString can copy slices out of them while rendering.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the page, master page and their code files; each instance registers it
        /// as its own file dependencies in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Sets the page's virtual path, fills the static resource and dependency fields on the
        /// first construction only, and then sets the script timeout for the current request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public gwopstop_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/GwOpStop.aspx";
            // Everything inside this block runs only while __initialized is false, so only the
            // first instance reads the resource and builds the dependency array.
            if ((ASP.gwopstop_aspx.@__initialized == false)) {
                ASP.gwopstop_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[4];
                dependencies[0] = "~/GwOpStop.aspx";
                dependencies[1] = "~/Main.master";
                dependencies[2] = "~/Main.master.cs";
                dependencies[3] = "~/GwOpStop.aspx.cs";
                // Wrapping happens once here; FrameworkInitialize later adds the same wrapped
                // object to each instance.
                ASP.gwopstop_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.gwopstop_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds. It is assigned on every construction, not only the
            // first, so each request served by a new instance gets the 30000000-second limit.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Creates the head literal, links it to this page through TemplateControl, and passes it
        /// to the trace helper before returning it to __BuildControlContent1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control2() {
            System.Web.UI.LiteralControl @__ctrl;
            // The script requests list pages from GwOp.ashx with action loadToGwOpPageListStop, 50
            // rows per page starting at page 1, using the topID, topName, opstatus and pricesort
            // fields. The add, edit, status, alarm, test and delete handlers call gwop.ashx and
            // reload the list after an OK reply. Edit shows Price divided by 1000, so a stored 50
            // appears as 0.05. refreshOpRate polls getOpRate every 3000 ms and reschedules itself
            // only after an OK reply, so a failed reply stops the polling.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n    <script type=\"text/javascript\" language=\"javascript\">\r\n    $(document).re" +
                    "ady(function() {\r\n\r\n        //$(document).on(\"click\", \"[data-toggle=\'popover\']\", functio" +
                    "n () {\r\n        //    $(\"[data-toggle=\'popover\']\").popover();\r\n        //})\r\n        var pagination" +
                    " = new Pagination();\r\n        pagination.setPageIndex(1);\r\n        pagination.setPageSize(50)" +
                    ";\r\n\r\n        function loadPageList() {\r\n            var topID = $(\"#topID\").val();\r\n          " +
                    "  var topName = $(\"#topName\").val();\r\n            var opstatus = $(\"#opstatus\").val();\r\n      " +
                    "      var pricesort = $(\"#pricesort\").val();\r\n            $.ajax({\r\n                url: \"GwO" +
                    "p.ashx\",\r\n                type: \"POST\",\r\n                data: { action: \"loadToGwOpPageLi" +
                    "stStop\", pricesort: pricesort, opID: topID, opstatus: opstatus, opName: topName, pageIndex: pagination.getPageIndex(), pageSize: pagination.getPageSize() },\r\n              " +
                    "  success: function(result) {\r\n                    if (result.OK) {\r\n                        $(" +
                    "\"#opTable tbody\").html(result.Message.Table);\r\n                        pagination.setRecordCou" +
                    "nt(result.Message.TotalCount);\r\n                        $(\"#pagination\").html(pagination.g" +
                    "etHtml());\r\n                        $(\"[data-toggle=\'popover\']\").popover();\r\n                    } e" +
                    "lse {\r\n                        lannedor.alert(result.Message, result.OK);\r\n                    }\r\n   " +
                    "             }\r\n            });\r\n        }\r\n\r\n        $(document).on(\"click\", \".action-modal-add\"" +
                    ", function() {\r\n            $(\"#opDialog .modal-title\").text(\"添加通道\");\r\n            $(\"#opDialog #acti" +
                    "on\").val(\"add\");\r\n            $(\"#opDialog #opid\").val(\"\").attr(\"readonly\", false);\r\n            $(\"" +
                    "#opDialog #opName\").val(\"\");\r\n            $(\"#opDialog #accessCode\").val(\"\");\r\n            $(\"#opDia" +
                    "log #username\").val(\"\");\r\n            $(\"#opDialog #password\").val(\"\");\r\n            $(\"#opDialog #" +
                    "spid\").val(\"\");\r\n            $(\"#opDialog #maxConn\").val(1);\r\n            $(\"#opDialog #extP" +
                    "arams\").val(\"\");\r\n            $(\"#opDialog #className\").val(\"\");\r\n            $(\"#opDialog #" +
                    "localPort\").val(0);\r\n            $(\"#opDialog #threshold\").val(10);\r\n            $(\"#opDial" +
                    "og #serverIp\").val(\"\");\r\n            $(\"#opDialog #serverPort\").val(7890);\r\n            $(\"#" +
                    "opDialog #clearFixMode\").iCheck(\"uncheck\");\r\n            $(\"#opDialog #maxAccesscodeLength\"" +
                    ").val(21);\r\n\r\n            $(\"#opDialog\").modal(\"show\");\r\n            $(\"#price\").val(0.00);\r\n" +
                    "        });\r\n\r\n        $(\"#opForm\").ajaxForm({\r\n            success: function(r) {\r\n       " +
                    "         if (r.OK) {\r\n                    lannedor.alert(r.Message, r.OK, function() {\r\n        " +
                    "                $(\"#opDialog\").modal(\"hide\");\r\n                        loadPageList();\r\n      " +
                    "              });\r\n                } else {\r\n                    lannedor.alert(r.Message, r.O" +
                    "K);\r\n                }\r\n            }\r\n        });\r\n\r\n        $(document).on(\"click\", \"." +
                    "action-modal-edit\", function() {\r\n            var id = $(this).data(\"id\");\r\n            $(\"#opDia" +
                    "log .modal-title\").text(\"编辑通道\");\r\n            $(\"#opDialog #opid\").val(id).attr(\"readonly\", true)" +
                    ";\r\n\r\n            $.get(\"gwop.ashx\", { \"action\": \"getOp\", opid: id }, function(r) {\r\n            " +
                    "    if (r.OK) {\r\n                    $(\"#opDialog #action\").val(\"update\");\r\n                  " +
                    "  $(\"#opDialog #opName\").val(r.Message.OpName);\r\n                    $(\"#opDialog #accessCode\"" +
                    ").val(r.Message.AccessCode);\r\n                    $(\"#opDialog #username\").val(r.Message.Use" +
                    "rName);\r\n                    $(\"#opDialog #password\").val(r.Message.Password);\r\n             " +
                    "       $(\"#opDialog #spid\").val(r.Message.SpID);\r\n                    $(\"#opDialog #maxConn\"" +
                    ").val(r.Message.MaxConn);\r\n                    $(\"#opDialog #extParams\").val(r.Message.ExtPara" +
                    "ms);\r\n                    $(\"#opDialog #className\").val(r.Message.ClassName);\r\n                " +
                    "    $(\"#opDialog #localPort\").val(r.Message.LocalPort);\r\n                    $(\"#opDialog #serve" +
                    "rIp\").val(r.Message.ServerIp);\r\n                    $(\"#opDialog #serverPort\").val(r.Message.Serve" +
                    "rPort);\r\n                    $(\"#opDialog #threshold\").val(r.Message.Threshold);\r\n              " +
                    "      $(\"#opDialog #splitMode\").iCheck(r.Message.SplitMode == 1 ? \"check\" : \"uncheck\");\r\n       " +
                    "             $(\"#opDialog #clearFixMode\").iCheck(r.Message.ClearFixMode == 1 ? \"check\" : \"uncheck" +
                    "\");\r\n                    $(\"#opDialog #udhiMode\").val(r.Message.UdhiMode);\r\n                " +
                    "    $(\"#opDialog #msgFormat\").val(r.Message.MsgFormat);\r\n                    $(\"#opDialog #pric" +
                    "e\").val(r.Message.Price / 1000);\r\n                    $(\"#maxAccesscodeLength\").val(r.Messag" +
                    "e.MaxAccesscodeLength);\r\n                    if (r.Message.BlackPoolID > 0) {\r\n              " +
                    "          $(\"#opDialog #blackpool\").val(r.Message.BlackPoolID);\r\n                    }\r\n     " +
                    "               else {\r\n                        $(\"#opDialog #blackpool\").val(\"\");\r\n          " +
                    "          }\r\n                    $(\"#opDialog\").modal(\"show\");\r\n                }\r\n         " +
                    "       else {\r\n                    lannedor.alert(r.Message, r.OK);\r\n                }\r\n          " +
                    "  }, \"json\");\r\n        });\r\n\r\n        $(document).on(\"click\", \".action-update-status\", funct" +
                    "ion() {\r\n            var id = $(this).data(\"id\");\r\n            var status = $(this).data(\"st" +
                    "atus\");\r\n            $.post(\"gwop.ashx\", { \"action\": \"status\", id: id, status: status }, functi" +
                    "on(r) {\r\n                if (r.OK) {\r\n                    loadPageList();\r\n                }\r\n    " +
                    "        }, \"json\");\r\n        });\r\n\r\n        $(document).on(\"click\", \".action-save-alarm\", fun" +
                    "ction(e) {\r\n            e.preventDefault();\r\n            $(\"#alarmForm\").ajaxSubmit({\r\n        " +
                    "        success: function(result) {\r\n                    if (result.OK) {\r\n                " +
                    "        lannedor.alert(result.Message, result.OK, function() {\r\n                            $(\"#" +
                    "alarmDialog\").modal(\"hide\");\r\n                            loadPageList();\r\n                " +
                    "        });\r\n                    } else {\r\n                        lannedor.alert(result.Message" +
                    ", result.OK);\r\n                    }\r\n                }\r\n            });\r\n        });\r\n\r\n      " +
                    "  $(document).on(\"click\", \".action-modal-test\", function() {\r\n            var id = $(this).da" +
                    "ta(\"id\");\r\n            $(\"#testDialog .modal-title\").text(\"通道\" + id + \"测试\");\r\n            $(\"#t" +
                    "estDialog #opid\").val(id);\r\n            $(\"#testDialog\").modal(\"show\");\r\n        });\r\n\r\n        $(d" +
                    "ocument).on(\"click\", \".action-save-test\", function(e) {\r\n            e.preventDefault();\r\n     " +
                    "       $(\"#testForm\").ajaxSubmit({\r\n                success: function(result) {\r\n              " +
                    "      lannedor.alert(result.Message, result.OK);\r\n                }\r\n            });\r\n        });\r\n\r\n  " +
                    "      $(document).on(\"keyup\", \"#testForm #content\", function() {\r\n            $(\"#testForm .con" +
                    "tent-tip\").text($(this).val().length);\r\n        });\r\n\r\n        function refreshOpRate() {\r\n      " +
                    "      $.post(\"gwop.ashx\", { action: \"getOpRate\" }, function(r) {\r\n                if (r.OK) {" +
                    "\r\n                    $.each(r.Message, function(i) {\r\n                        $(\"#opTable td" +
                    "[rate-id=\'\" + this.OpID + \"\']\").text(this.CurrentRate);\r\n                        $(\"#opTable t" +
                    "d[remark-id=\'\" + this.OpID + \"\'] pre\").text(this.Remark);\r\n                    });\r\n        " +
                    "            setTimeout(refreshOpRate, 3000);\r\n                }\r\n            }, \"json\");\r\n    " +
                    "    }\r\n\r\n        setTimeout(refreshOpRate, 3000);\r\n\r\n        $(document).on(\"click\", \".action-" +
                    "modal-alarm\", function() {\r\n            var id = $(this).data(\"id\");\r\n            $.get(\"gwop.as" +
                    "hx\", { action: \"getAlarmSetting\", opid: id }, function(result) {\r\n                if (result" +
                    ".OK) {\r\n                    $(\"#alarmDialog #opid\").val(id);\r\n                    $(\"#alarmDialo" +
                    "g #opOutThreshold\").val(result.Message.opOutThreshold);\r\n                    $(\"#alarmDialog #" +
                    "opReportRatioThreshold\").val(result.Message.opReportRatioThreshold);\r\n                    $(\"#" +
                    "alarmDialog #opSuccessRatioThreshold\").val(result.Message.opSuccessRatioThreshold);\r\n\r\n         " +
                    "           $(\"#alarmDialog\").modal(\"show\");\r\n                } else {\r\n                    lannedor." +
                    "alert(result.Message);\r\n                }\r\n            }, \"json\");\r\n        });\r\n\r\n        $(document" +
                    ").on(\"click\", \".action-delete\", function() {\r\n            var id = $(this).data(\"id\");\r\n          " +
                    "  lannedor.confirm(\"是否需要删除该通道通道？\", \"数据删除后将无法恢复，请谨慎操作！\", function(b) {\r\n                if (b) {\r\n    " +
                    "                $.post(\"gwop.ashx\", { \"action\": \"delete\", id: id }, function(result) {\r\n         " +
                    "               lannedor.alert(result.Message, result.OK, function() {\r\n                           " +
                    " loadPageList();\r\n                            });\r\n                        },\r\n               " +
                    "         \"json\");\r\n                }\r\n            });\r\n        });\r\n\r\n        $(document).on(" +
                    "\"click\", \".action-btn-GwOpQuery\", function() {\r\n            pagination.setPageIndex(1);\r\n  " +
                    "          loadPageList();\r\n        });\r\n\r\n        $(document).on(\"click\", \"a[data-index]\", f" +
                    "unction() {\r\n            pagination.setPageIndex($(this).attr(\"data-index\"));\r\n            loadP" +
                    "ageList();\r\n        });\r\n        loadPageList();\r\n\r\n    });\r\n    </script>\r\n ");
            @__ctrl.TemplateControl = this;
            // SetTraceData receives five slots; slot 1 is never assigned and stays null.
            object[] @__parameters = new object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 199;
            @__parameters[3] = 9098;
            @__parameters[4] = true;
            // Does nothing when the trace helper or its SetTraceData method could not be resolved.
            this.__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Looks up the trace helper type by its assembly-qualified name, case-sensitive and with
        /// throwOnError false, so a missing assembly gives null instead of an exception. With the
        /// type found, GetMethod returns null when no public method has the requested name.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            System.Type helper = System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.B" +
                    "rowserLink.Tracing, Version=16.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
                    "d50a3a", false, false);
            if ((helper != null)) {
                return helper.GetMethod(helperName);
            }
            return null;
        }

        /// <summary>
        /// Calls the reflected method as a static method (null target) with the caller's array;
        /// when the method was not resolved, the call is skipped.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters) {
            if ((ASP.gwopstop_aspx.__PageInspector_SetTraceDataMethod != null)) {
                ASP.gwopstop_aspx.__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }

        /// <summary>
        /// Opens a traced render span on the writer. In __RenderContent3 each call is followed by
        /// __PageInspector_EndRenderTracing on the same writer before the next span starts.
        /// </summary>
        private void __PageInspector_BeginRenderTracing(object[] parameters) {
            if ((ASP.gwopstop_aspx.__PageInspector_BeginRenderTracingMethod != null)) {
                ASP.gwopstop_aspx.__PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }

        /// <summary>
        /// Closes the span opened by the matching BeginRenderTracing call; it is skipped when the
        /// helper is absent, just as the opening call is.
        /// </summary>
        private void __PageInspector_EndRenderTracing(object[] parameters) {
            if ((ASP.gwopstop_aspx.__PageInspector_EndRenderTracingMethod != null)) {
                ASP.gwopstop_aspx.__PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }

        /// <summary>
        /// Template body for the head placeholder: it builds the script literal and adds it to the
        /// container passed in when the template is instantiated.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            // Adding through IParserAccessor places the literal in the container's Controls
            // collection as parsed content.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }

        /// <summary>
        /// Creates the title literal with the fixed heading text and reports it to the trace helper
        /// in the same way as the head literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control3() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("通道信息信息配置");
            @__ctrl.TemplateControl = this;
            object[] @__parameters = new object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 9385;
            @__parameters[3] = 8;
            @__parameters[4] = true;
            this.__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Template body for the title placeholder; it adds only the heading literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }

        /// <summary>
        /// The content container gets a render delegate instead of child controls, so
        /// __RenderContent3 writes its markup straight to the output when the container renders.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent3(System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent3));
        }

        /// <summary>
        /// Writes the content area as five traced spans in a fixed order: two resource slices, then
        /// the GenerateOPIDOptions string, then two more slices. Moving a span would place the
        /// inserted string elsewhere in the surrounding markup.
        /// </summary>
        private void @__RenderContent3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__PageInspector_BeginRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w)),
                        "/web/GwOpStop.aspx",
                        ((ushort)(9483)),
                        ((ushort)(1254)),
                        ((bool)(true))});
            // WriteUTF8ResourceString copies the given offset and length from the resource set in
            // FrameworkInitialize; passing false for the last argument means the slice is not
            // restricted to ASCII text.
            this.WriteUTF8ResourceString(@__w, 20638, 1310, false);
            @__PageInspector_EndRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w))});
            @__PageInspector_BeginRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w)),
                        "/web/GwOpStop.aspx",
                        ((ushort)(11150)),
                        ((ushort)(19017)),
                        ((bool)(true))});
            // The slices run on from each other: 20638 + 1310 = 21948 here, 21948 + 20303 = 42251
            // at the next slice and 42251 + 2836 = 45087 at the last. The resource is therefore
            // read in one continuous run, broken only by the GenerateOPIDOptions output.
            this.WriteUTF8ResourceString(@__w, 21948, 20303, false);
            @__PageInspector_EndRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w))});
            @__PageInspector_BeginRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w)),
                        "/web/GwOpStop.aspx",
                        ((ushort)(30167)),
                        ((ushort)(31)),
                        ((bool)(false))});
            // GenerateOPIDOptions is called each time this content renders, and its string is
            // written as-is, because HtmlTextWriter.Write applies no HTML encoding.
            @__w.Write(this.GenerateOPIDOptions());
            @__PageInspector_EndRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w))});
            @__PageInspector_BeginRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w)),
                        "/web/GwOpStop.aspx",
                        ((ushort)(30198)),
                        ((ushort)(2546)),
                        ((bool)(true))});
            this.WriteUTF8ResourceString(@__w, 42251, 2836, false);
            @__PageInspector_EndRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w))});
            @__PageInspector_BeginRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w)),
                        "/web/GwOpStop.aspx",
                        ((ushort)(33532)),
                        ((ushort)(1349)),
                        ((bool)(true))});
            this.WriteUTF8ResourceString(@__w, 45087, 1379, false);
            @__PageInspector_EndRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w))});
        }

        /// <summary>
        /// Sets the master page first and then maps each placeholder ID to a template builder; the
        /// templates run later, when the master page instantiates its placeholders. The IDs head,
        /// title and content must match ContentPlaceHolder IDs in Main.master.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(ASP.gwopstop_aspx @__ctrl) {
            this.MasterPageFile = "~/Main.master";
            // Lets the page apply its culture settings before any template is registered.
            this.InitializeCulture();
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            this.AddContentTemplate("title", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            this.AddContentTemplate("content", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent3)));
            // The whitespace between the placeholder blocks is still added to the page as literal
            // children.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n\r\n         \r\n \r\n"));
        }

        /// <summary>
        /// The order matters here: the resource pointer is set before the tree is built so that
        /// rendering can read slices, the shared dependencies are attached to this instance, and
        /// ValidateInput comes last.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Offset 0 means that the slice offsets used in __RenderContent3 count from the start
            // of the shared resource.
            this.SetStringResourcePointer(ASP.gwopstop_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.gwopstop_aspx.@__fileDependencies);
            // After this call, form, query string and cookie values are validated when they are
            // read, and HttpRequestValidationException is thrown for input that request validation
            // rejects.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant instead of computing a hash at run time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1762910489;
        }
        
        /// <summary>
        /// Passes the request straight to Page.ProcessRequest, which runs the page life cycle,
        /// including FrameworkInitialize.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
        
        /// <summary>
        /// These static initializers resolve the three trace methods once, when the type is
        /// initialized; any of them may be null, and that turns its wrapper method into a no-op.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = ASP.gwopstop_aspx.__PageInspector_LoadHelper("SetTraceData");
        
        private static System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = ASP.gwopstop_aspx.__PageInspector_LoadHelper("BeginRenderTracing");
        
        private static System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = ASP.gwopstop_aspx.__PageInspector_LoadHelper("EndRenderTracing");
    }
}
