/*
 * Builds and renders the statistics report page on top of GwStatisV3Page, with Main.master as its
 * layout. FrameworkInitialize builds the control tree and registers three content templates:
 * title, head and content. The title and head templates add literal controls, one holding the page
 * title and one holding the client script. The content template installs a render delegate. It
 * writes blocks of static markup from a shared string resource, interleaved with the base page's
 * option lists, selection flags and dates. Each write is wrapped in optional tracing calls that do
 * nothing when the Browser Link helper type cannot be loaded.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// gwstatisv3_aspx 的类
    /// </summary>
    /// <remarks>
    /// 自动生成的类。
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class gwstatisv3_aspx : global::GwStatisV3Page, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Resolved once, when the class is first used. Each field stays null when the helper type
        /// or method is missing, and the matching wrapper below then does nothing.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");

        private static System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = __PageInspector_LoadHelper("BeginRenderTracing");

        private static System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = __PageInspector_LoadHelper("EndRenderTracing");

        /// <summary>
        /// 控件 title 的 Content 构建模板。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control2() {
            // Creates the literal holding the page title text and binds it to this page as its
            // template control.
            System.Web.UI.LiteralControl @__ctrl;
            
            #line 3 "..\..\GwStatisV3.aspx"
            
            @__ctrl = new System.Web.UI.LiteralControl("\r\n    报表统计V3\r\n");
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 212 "..\..\GwStatisV3.aspx"
            // Hands the control, the page path and fixed numeric arguments to the trace helper;
            // nothing happens when that helper was not found.
            __PageInspector_SetTraceData(new object[] { @__ctrl, "/web/GwStatisV3.aspx", 212, 14, true });
            
            #line default
            #line hidden
            return @__ctrl;
        }

        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            // Type.GetType with throwOnError false returns null instead of throwing when the
            // tracing assembly cannot be found, so the page runs the same where it is not
            // installed.
            System.Type helperType = System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=16.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            if ((helperType != null)) {
                // GetMethod returns null when no public method of that name exists, which also
                // switches tracing off for that helper.
                return helperType.GetMethod(helperName);
            }
            return null;
        }

        private void __PageInspector_SetTraceData(object[] parameters) {
            // The helper is static, hence the null target. Any exception raised inside it reaches
            // the caller wrapped in TargetInvocationException.
            if ((__PageInspector_SetTraceDataMethod != null)) {
                __PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }

        /// <summary>
        /// 用于调用 TraceHelpers.BeginRenderTracing 的替代方法。
        /// </summary>
        /// <remarks>
        /// 自动生成的方法。
        /// </remarks>
        private void __PageInspector_BeginRenderTracing(object[] parameters) {
            // Same null guard as __PageInspector_SetTraceData. Begin and end calls are always
            // issued as a pair around one write.
            if ((__PageInspector_BeginRenderTracingMethod != null)) {
                __PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }

        /// <summary>
        /// 用于调用 TraceHelpers.EndRenderTracing 的替代方法。
        /// </summary>
        /// <remarks>
        /// 自动生成的方法。
        /// </remarks>
        private void __PageInspector_EndRenderTracing(object[] parameters) {
            if ((__PageInspector_EndRenderTracingMethod != null)) {
                __PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }

        /// <summary>
        /// 控件 title 的 Content 构建模板。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent1(global::System.Web.UI.Control __ctrl) {
            // Builds the title literal and adds it as a child of the title placeholder through
            // IParserAccessor.
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }

        /// <summary>
        /// 控件 head 的 Content 构建模板。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control3() {
            // The head literal carries the whole client script. The script reads the filter values
            // by element id, so those ids must match the markup written by the content renderer.
            System.Web.UI.LiteralControl @__ctrl;
            
            #line 10 "..\..\GwStatisV3.aspx"
            
            // The script binds the date-range picker and two click handlers. Query posts the
            // filters and action "loadStatisV3" to gwstatisv3.ashx and expects JSON with OK and
            // Message. When OK is false, Message is shown in an alert; otherwise Message replaces
            // the HTML of #resultTable. Export sends the browser to an ExportDocument.aspx URL
            // built from the same values. In both handlers statisoption is the sum of the checked
            // .statusoption values. Because those values are the distinct bits 1, 2, 4 and 8, the
            // sum equals their bitwise OR: access point (1) plus client (8) gives 9.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n    <script>\r\n        $(function () {\r\n        $(\".input-daterange\").datepicker" +
                    "({ keyboardNavigation: !1, forceParse: !1, autoclose: !0 });\r\n            \r" +
                    "\n            //查询\r\n            $(\".action-query\").on(\"click\", function () " +
                    "{\r\n                var clientid = $(\"#clientid\").val();\r\n                var " +
                    "spid = $(\"#spid\").val();\r\n                var apid = $(\"#apid\").val();\r\n       " +
                    "         var opid = $(\"#opid\").val();\r\n                var begintime = $(\"#beg" +
                    "intime\").val();\r\n                var endtime = $(\"#endtime\").val();\r\n        " +
                    "        var statistype = $(\"#statistype\").val();\r\n\r\n                var stati" +
                    "soption = 0;\r\n\r\n                $(\".statusoption\").each(function () {\r\n          " +
                    "          var me = $(this);\r\n                    if (me.is(\":checked\"))\r\n    " +
                    "                    statisoption += parseInt(me.val());\r\n                });\r" +
                    "\n\r\n                $.post(\"gwstatisv3.ashx\", { action: \"loadStatisV3\",\r\n     " +
                    "               clientid: clientid, spid: spid, apid: apid, opid: opid, statistyp" +
                    "e: statistype, statisoption: statisoption, begintime: begintime, endtime: endt" +
                    "ime\r\n                }, function (result) {\r\n                    if (!result.OK" +
                    ")\r\n                        alert(result.Message);\r\n                    else {\r\n   " +
                    "                     $(\"#resultTable\").html(result.Message);\r\n                  " +
                    "  }\r\n                }, \"json\");\r\n            });\r\n\r\n            //导出表格\r\n    " +
                    "        $(\".action-export\").on(\"click\", function() {\r\n                var clienti" +
                    "d = $(\"#clientid\").val();\r\n                var spid = $(\"#spid\").val();\r\n        " +
                    "        var apid = $(\"#apid\").val();\r\n                var opid = $(\"#opid\").val();\r\n" +
                    "                var begintime = $(\"#begintime\").val();\r\n                var end" +
                    "time = $(\"#endtime\").val();\r\n                var statistype = $(\"#statistype\").va" +
                    "l();\r\n\r\n                var statisoption = 0;\r\n\r\n                $(\".statusoption\"" +
                    ").each(function() {\r\n                    var me = $(this);\r\n                    if (" +
                    "me.is(\":checked\"))\r\n                        statisoption += parseInt(me.val());\r\n      " +
                    "          });\r\n                var url = \"ExportDocument.aspx?action=exportGwStati" +
                    "sV3&ApMID=\" + apid + \"&ClientID=\" + clientid + \"&SPID=\" + spid + \"&OPID=\" + opid\r\n      " +
                    "          + \"&BeginTime=\" + begintime + \"&EndTime=\" + endtime + \"&Statistype=\" + st" +
                    "atistype + \"&Statisoption=\" + statisoption;\r\n                window.location.hre" +
                    "f = url;\r\n                \r\n            });\r\n            \r\n        });\r\n    </s" +
                    "cript>\r\n");
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 312 "..\..\GwStatisV3.aspx"
            __PageInspector_SetTraceData(new object[] { @__ctrl, "/web/GwStatisV3.aspx", 312, 2485, true });
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// 控件 head 的 Content 构建模板。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent2(global::System.Web.UI.Control __ctrl) {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Adds the script literal to the head placeholder supplied by the master page.
            @__parser.AddParsedSubObject(@__ctrl1);
        }

        /// <summary>
        /// 控件 content 的 Content 构建模板。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent3(global::System.Web.UI.Control __ctrl) {
            // The content area gets a render delegate instead of child controls. __RenderContent3
            // therefore runs at render time, after Page_Load has set the lists, dates and
            // selections it reads.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent3));
        }

        /// <summary>
        /// 控件 content 的呈现方法。
        /// </summary>
        private void __RenderContent3(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 12 "..\..\GwStatisV3.aspx"
            
            // Every block follows the same pattern: begin tracing, write, end tracing.
            // WriteUTF8ResourceString copies a slice of the string resource that the constructor
            // read, and its arguments must stay in step with that resource.
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 2886, 328, true });
            base.WriteUTF8ResourceString(__w, 157031, 332, false);
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 3214, 30, false });
            
            #line 11 "..\..\GwStatisV3.aspx"
            // Writes the client options built from ClientList, which Page_Load filled earlier in
            // this request.
            __w.Write(GenerateClientIDOptions());
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 12 "..\..\GwStatisV3.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 3244, 324, true });
            base.WriteUTF8ResourceString(__w, 157363, 330, false);
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 3568, 26, false });
            
            #line 24 "..\..\GwStatisV3.aspx"
            // Access point options come next, then channels and then accounts; the order of these
            // writes is the order the dropdowns appear on the page.
            __w.Write(GenerateAPIDOptions());
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 25 "..\..\GwStatisV3.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 3594, 323, true });
            base.WriteUTF8ResourceString(__w, 157693, 327, false);
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 3917, 26, false });
            
            #line 37 "..\..\GwStatisV3.aspx"
            __w.Write(GenerateOPIDOptions());
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 38 "..\..\GwStatisV3.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 3943, 323, true });
            base.WriteUTF8ResourceString(__w, 158020, 327, false);
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 4266, 26, false });
            
            #line 50 "..\..\GwStatisV3.aspx"
            // GenerateSpIDOptions queries its DAO during this write, so a database failure while
            // loading accounts surfaces during rendering rather than in Page_Load.
            __w.Write(GenerateSpIDOptions());
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 51 "..\..\GwStatisV3.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 4292, 371, true });
            base.WriteUTF8ResourceString(__w, 158347, 385, false);
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 4663, 63, false });
            
            #line 62 "..\..\GwStatisV3.aspx"
            // Writes "selected" into the day-report option only when StatisType equals this exact
            // value string, embedded quotes included. The month and week options below repeat the
            // test with their own strings, so at most one option is marked. When none matches, the
            // browser falls back to its default choice.
            __w.Write(StatisType == "YYYY\"年\"MM\"月\"DD\"日\"" ? "selected" : "");
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 62 "..\..\GwStatisV3.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 4726, 98, true });
            // Closes the day option and opens the month option. Its value attribute must stay
            // identical to the string compared in the next write.
            __w.Write(">\r\n                            日报表</option>\r\n                        <optio" +
                "n value='YYYY\"年\"MM\"月\"' ");
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 4824, 56, false });
            
            #line 63 "..\..\GwStatisV3.aspx"
            __w.Write(StatisType == "YYYY\"年\"MM\"月\"" ? "selected" : "");
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 63 "..\..\GwStatisV3.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 4880, 99, true });
            // Closes the month option and opens the week option, whose value must likewise match
            // the comparison that follows.
            __w.Write(">\r\n                            月报表</option>\r\n                        <optio" +
                "n value='YYYY\"年第\"WW\"周\"' ");
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 4979, 57, false });
            
            #line 64 "..\..\GwStatisV3.aspx"
            __w.Write(StatisType == "YYYY\"年第\"WW\"周\"" ? "selected" : "");
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 64 "..\..\GwStatisV3.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 5036, 373, true });
            base.WriteUTF8ResourceString(__w, 158732, 379, false);
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 5409, 90, false });
            
            #line 73 "..\..\GwStatisV3.aspx"
            // Each grouping checkbox is marked when its bit is set in SelectedOptions. With a
            // value of 9 (1 + 8), the access point and client boxes are checked and the channel
            // and account boxes are not.
            __w.Write(((SelectedOptions & Dao.StatisOption.AP) == Dao.StatisOption.AP) ? "checked" : "");
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 73 "..\..\GwStatisV3.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 5499, 175, true });
            // The value attributes written here (2, then 8, then 4) are what the script sums.
            // Changing one requires changing the bit test that follows it.
            __w.Write(" />接入点\r\n                    <input type=\"checkbox\" class=\"statusoption " +
                "icheck-me\" data-color=\"blue\" data-skin=\"minimal\"\r\n                        name" +
                "=\"StatisOption\" value=\"2\" ");
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 5674, 90, false });
            
            #line 75 "..\..\GwStatisV3.aspx"
            __w.Write(((SelectedOptions & Dao.StatisOption.OP) == Dao.StatisOption.OP) ? "checked" : "");
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 75 "..\..\GwStatisV3.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 5764, 196, true });
            __w.Write(" />\r\n                    通道\r\n                    <input type=\"checkbox" +
                "\" class=\"statusoption icheck-me\" data-color=\"blue\" data-skin=\"minimal\"\r\n          " +
                "              name=\"StatisOption\" value=\"8\" ");
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 5960, 98, false });
            
            #line 78 "..\..\GwStatisV3.aspx"
            // Value 8 belongs to the client box and 4 to the account box, so these tests follow
            // the order of the markup rather than ascending bit order.
            __w.Write(((SelectedOptions & Dao.StatisOption.CLIENT) == Dao.StatisOption.CLIENT) ? "checked" : "");
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 78 "..\..\GwStatisV3.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 6058, 174, true });
            __w.Write(" />客户\r\n                    <input type=\"checkbox\" class=\"statusoption " +
                "icheck-me\" data-color=\"blue\" data-skin=\"minimal\"\r\n                        name" +
                "=\"StatisOption\" value=\"4\" ");
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 6232, 90, false });
            
            #line 80 "..\..\GwStatisV3.aspx"
            __w.Write(((SelectedOptions & Dao.StatisOption.SP) == Dao.StatisOption.SP) ? "checked" : "");
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 80 "..\..\GwStatisV3.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 6322, 197, true });
            __w.Write(" />账号\r\n                </div>\r\n            </div>\r\n            <div class" +
                "=\"form-group \">\r\n                <div class=\"input-group m-b\">\r\n             " +
                "       <div class=\"input-daterange input-group ");
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 6536, 266, true });
            base.WriteUTF8ResourceString(__w, 159111, 274, false);
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 6802, 38, false });
            
            #line 82 "..\..\GwStatisV3.aspx"
            // Start date as yyyy-MM-dd. With the defaults from Page_Load this is the date seven
            // days back.
            __w.Write(StartTime.ToString("yyyy-MM-dd"));
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 82 "..\..\GwStatisV3.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 6840, 276, true });
            base.WriteUTF8ResourceString(__w, 159385, 278, false);
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 7116, 36, false });
            
            #line 84 "..\..\GwStatisV3.aspx"
            // End date in the same format; by default it is tomorrow's date.
            __w.Write(EndTime.ToString("yyyy-MM-dd"));
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 84 "..\..\GwStatisV3.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 7152, 252, true });
            // Ends the date inputs and opens the query button, whose action-query class is what
            // the script's click handler binds to.
            __w.Write("\" />\r\n                    </div>\r\n                </div>\r\n            </div" +
                ">\r\n            <div class=\"form-group \">\r\n                <div class=\"input-grou" +
                "p m-b\">\r\n                    <input type=\"button\" value=\"查询\" class=\"btn-p" +
                "rimary btn action-query ");
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwStatisV3.aspx", 7423, 1297, true });
            // Writes the remaining static markup through to the end of the content area.
            base.WriteUTF8ResourceString(__w, 159663, 2071, false);
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
        }

        /// <summary>
        /// 控件 gwstatisv3_aspx 的构建模板。
        /// </summary>
        /// <remarks>
        /// 自动生成的方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(gwstatisv3_aspx __ctrl) {
            // The master page is set before the content templates are registered. The template
            // names title, head and content are matched against the placeholders of Main.master.
            __ctrl.MasterPageFile = "~/Main.master";
            // InitializeCulture runs before any control is built, so culture settings are in place
            // for everything that follows.
            this.InitializeCulture();

            this.AddContentTemplate("title", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent2)));
            this.AddContentTemplate("content", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent3)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
            #line 7 "..\..\GwStatisV3.aspx"
            // These literals are only line breaks between the page's top-level elements.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
            
            #line 9 "..\..\GwStatisV3.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
            
            #line 111 "..\..\GwStatisV3.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
        }

        /// <summary>
        /// 初始化页面框架。
        /// </summary>
        /// <remarks>
        /// 自动生成的方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The string resource pointer must be in place before the content render delegate
            // calls WriteUTF8ResourceString.
            base.FrameworkInitialize();
            base.SetStringResourcePointer(__stringResource, 0);
            this.__BuildControlTree(this);
            // Registers the file dependency list that the first constructor call gathered.
            this.AddWrappedFileDependencies(__fileDependencies);
            // Request.ValidateInput turns on validation of the Form, QueryString and Cookies
            // collections, applied when each is first read.
            this.Request.ValidateInput();
        }

        /// <summary>
        /// Set once the shared resource and dependency list are stored; later instances skip that
        /// work.
        /// </summary>
        private static bool @__initialized;

        private static object __stringResource;

        private static object __fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public gwstatisv3_aspx() {
            // The static fields below are filled by whichever instance is created first and are
            // shared by every later request.
            this.AppRelativeVirtualPath = "~/GwStatisV3.aspx";
            if ((@__initialized == false)) {
                // Loads the string resource once for all instances; every WriteUTF8ResourceString
                // call reads from it.
                __stringResource = this.ReadStringResource();
                
                #line 126 "..\..\GwStatisV3.aspx"
                string[] dependencies;

                
                #line default
                #line hidden
                
                #line 126 "..\..\GwStatisV3.aspx"
                // Four files are tracked: the page markup, the master page and both code-behind
                // files.
                dependencies = new string [4];

                
                #line default
                #line hidden
                
                #line 126 "..\..\GwStatisV3.aspx"
                dependencies[0] = "~/GwStatisV3.aspx";

                
                #line default
                #line hidden
                
                #line 126 "..\..\GwStatisV3.aspx"
                dependencies[1] = "~/Main.master";

                
                #line default
                #line hidden
                
                #line 126 "..\..\GwStatisV3.aspx"
                dependencies[2] = "~/Main.master.cs";

                
                #line default
                #line hidden
                
                #line 126 "..\..\GwStatisV3.aspx"
                dependencies[3] = "~/GwStatisV3.aspx.cs";

                
                #line default
                #line hidden
                
                #line 126 "..\..\GwStatisV3.aspx"
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);

                
                #line default
                #line hidden
                
                #line 126 "..\..\GwStatisV3.aspx"
                @__initialized = true;

                
                #line default
                #line hidden
            }
            // ScriptTimeout is in seconds, so 30000000 allows roughly 347 days per request.
            // ASP.NET applies it only when debug compilation is off.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// 获取生成的页的哈希代码。
        /// </summary>
        /// <remarks>
        /// 自动生成的方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a constant that identifies this page type to the framework.
            return -339229130;
        }

        /// <summary>
        /// 处理请求。
        /// </summary>
        /// <remarks>
        /// 自动生成的方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Passes the request straight to the standard page pipeline of the base classes.
            base.ProcessRequest(context);
        }
    }
}
