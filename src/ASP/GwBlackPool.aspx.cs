/*
 * Serves the blacklist-pool page at ~/GwBlackPool.aspx by deriving from _GwBlackPool and
 * assembling its output under the Main.master layout. FrameworkInitialize points the page at a
 * shared string resource and then registers three content templates. "head" gets a literal holding
 * the client script and styles, "title" gets a literal caption, and "content" gets a render
 * delegate that streams resource slices around two calls to GenerateOPIDOptions. The resource and
 * the file-dependency list are loaded once into static fields by the first constructor and shared
 * by later instances. Optional tracing helpers are found by reflection and quietly skipped when
 * their assembly cannot be loaded.
 */
namespace ASP
{
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class gwblackpool_aspx : global::_GwBlackPool, global::System.Web.IHttpHandler
    {
        /// <summary>
        /// Set by the first constructor run, so the resource read and the dependency list are built
        /// once per application domain rather than once per request.
        /// </summary>
        static bool @__initialized;
        
        /// <summary>
        /// Handle from ReadStringResource. FrameworkInitialize must pass it to
        /// SetStringResourcePointer before any WriteUTF8ResourceString call in the render delegate
        /// reads from it.
        /// </summary>
        static object @__stringResource;
        
        /// <summary>
        /// Wrapped dependency list covering the markup, the master page and both code-behind files,
        /// reused by every instance through AddWrappedFileDependencies.
        /// </summary>
        static object @__fileDependencies;
        
        /// <summary>
        /// ASP.NET creates a new handler per request, so this runs on every request. The setup
        /// inside the guard runs only while __initialized is still false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public gwblackpool_aspx()
        {
            // The app-relative path against which this page resolves relative paths such as
            // ~/Main.master.
            this.AppRelativeVirtualPath = "~/GwBlackPool.aspx";
            if ((@__initialized == false))
            {
                @__stringResource = this.ReadStringResource();
                // Four entries: the page markup, the master page and its code-behind, and this
                // page's code-behind. A change to any of them invalidates the cached page.
                string[] dependenciesArray = new string[4];
                dependenciesArray[0] = "~/GwBlackPool.aspx";
                dependenciesArray[1] = "~/Main.master";
                dependenciesArray[2] = "~/Main.master.cs";
                dependenciesArray[3] = "~/GwBlackPool.aspx.cs";
                @__fileDependencies = this.GetWrappedFileDependencies(dependenciesArray);
                @__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 gives requests a very long limit. It is
            // assigned on every construction, not only the first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control2()
        {
            System.Web.UI.LiteralControl @__ctrl;

#line 1 "~/GwBlackPool.aspx"
            
            // Client script for the "head" placeholder. On document ready it sets pagination to
            // page 1 with 20 rows and calls loadPageList. That function POSTs action
            // loadGwBlackPool to GwBlackMobile.ashx and swaps in the returned table rows and
            // pager. The query button resets to page 1 before reloading, while pager links pass
            // their data-index. Create and edit reuse one dialog whose hidden action input is set
            // to save or update. Pool deletion, clearing all numbers and removing a number each
            // ask for confirmation first. The import form disables its save button while posting
            // and re-enables it in the success callback.
            @__ctrl = new System.Web.UI.LiteralControl(@"
    
    <script type=""text/javascript"">
        $(document).ready(function () {
            var pagination = new Pagination();
            pagination.setPageIndex(1);
            pagination.setPageSize(20);

            function loadPageList() {
                var poolName = $(""#qpoolName"").val();
                $.ajax({
                    url: ""GwBlackMobile.ashx"",
                    type: ""POST"",
                    data: { action: ""loadGwBlackPool"", poolName: poolName, pageIndex: pagination.getPageIndex(), pageSize: pagination.getPageSize() },
                    success: function (result) {
                        if (result.OK) {
                            $(""#gwclientTable tbody"").html(result.Message.Table);
                            pagination.setRecordCount(result.Message.TotalCount);
                            $(""#pagination"").html(pagination.getHtml());
                        } else {
                            lannedor.alert(result.Message, result.False);
                        }
                    }
                });
            }

            function loadblackPoolMobileList() {
                var mobile = $(""#qmobile"").val();
                var blackpool = $(""#qblackpool"").val();
                $.ajax({
                    url: ""GwBlackMobile.ashx"",
                    type: ""POST"",
                    data: { action: ""loadGwBlackMobile"", mobile: mobile, blackpool: blackpool },
                    success: function (result) {
                        if (result.OK) {
                            $(""#table-poolmobile tbody"").html(result.Message.Table);
                        } else {
                            lannedor.alert(result.Message, result.False);
                        }
                    }
                });
            }

            $(document).on(""click"", "".action-query"", function () {
                pagination.setPageIndex(1);
                loadPageList();
            });

            $(document).on(""click"", "".action-query-poolmobile"", function () {
                loadblackPoolMobileList();
            });

            $(document).on(""click"", ""a[data-index]"", function () {
                pagination.setPageIndex($(this).attr(""data-index""));
                loadPageList();
            });
            loadPageList();

            $(document).on(""click"", "".action-modal-create"", function () {
                $(""#gwBlackPoolDialog .modal-title"").text(""创建黑名单池"");
                $(""#gwBlackPoolDialog input[name=action]"").val(""save"");
                $(""#gwBlackPoolDialog #poolName"").val("""");

                $(""#gwBlackPoolDialog"").modal(""show"");
            });

            $(document).on(""click"", "".action-modal-edit"", function () {
                $(""#gwBlackPoolDialog .modal-title"").text(""修改黑名单池"");
                $(""#gwBlackPoolDialog input[name=action]"").val(""update"");
                var id = $(this).data(""id"");
                $.get(""GwBlackMobile.ashx"", { action: ""getGwBlackPool"", poolID: id }, function (r) {
                    if (r.OK) {
                        try {
                            $(""#gwBlackPoolDialog #poolID"").val(r.Message.PoolID);
                            $(""#gwBlackPoolDialog #poolName"").val(r.Message.PoolName);
                        }
                        catch (e) {
                        }

                        $(""#gwBlackPoolDialog"").modal(""show"");
                    }
                    else {
                        lannedor.alert(r.Message, r.OK);
                    }
                }, ""json"");
            });

            $(document).on(""click"", "".action-delete"", function () {
                var id = $(this).data(""id"");
                lannedor.confirm(""是否确认删除该黑名单池？"", ""删除后黑名单池中的号码将同时被删除，请谨慎操作！"", function (b) {
                    if (b) {
                        $.post(""GwBlackMobile.ashx"", { action: ""deletePool"", poolID: id }, function (r) {
                            lannedor.alert(r.Message, r.OK, function () {
                                loadPageList();
                            });
                        });
                    }
                });
            });

            $(""#gwBlackPoolForm"").ajaxForm({
                success: function (r) {
                    if (r.OK) {
                        lannedor.alert(r.Message, r.OK, function () {
                            $(""#gwBlackPoolDialog"").modal(""hide"");
                            loadPageList();
                        });
                    } else {
                        lannedor.alert(r.Message, r.False);
                    }
                }
            });

            $(document).on(""click"", "".action-import"", function () {
                var type = $(this).data(""id"");
                window.location = ""GwBlackMobile.aspx?type="" + type;
            });

            $('#qpoolName').keydown(function (e) {
                if (e.keyCode == 13) {
                    loadPageList();
                }
            });

            $(document).on(""click"", "".btn-mobile-segment"", function () {
                var pid = $(this).data(""id"");
                $.get(""GwBlackMobile.ashx?action=getMobileSegment"", { pid: pid }, function (r) {
                    if (r.OK) {
                        $(""#whiteDialog input[name='pid']"").val(pid);
                        $(""#whiteDialog textarea"").val(r.Message.MobileSegMent);
                        $(""#whiteDialog"").modal(""show"");
                    }
                    else {
                        lannedor.alert(r.Message, r.OK);
                    }
                }, ""json"");
            });

            $(document).on(""click"", "".action-modal-blackmobile-create"", function () {
                $(""#gwpoolblackmobile"").modal(""show"");
            });

            //清除黑名单所有数据
            $(document).on(""click"", "".action-truntate"", function() {

                lannedor.confirm(""确定清除所有黑名单吗？"", ""清除后将无法恢复，请谨慎操作！"", function(b) {
                    if (b) {
                        $.post(""GwBlackMobile.ashx"", { ""action"": ""truntateBlackMobile"" }, function(result) {
                            lannedor.alert(result.Message, result.OK, function() {
                                loadPageList();
                            });
                        },
                    ""json"");
                    }
                });
            });

            //添加黑名单
            $(document).on(""click"", "".action-Poolblackmobile"", function () {
                var mobile = $(""#qmobile"").val();
                var selectAblackpool = $(""#selectAblackpool"").val();
            });
            //添加黑名单
            $(document).on(""click"", "".action-modal-createmobile"", function () {
                var mobile = $(""#qmobile"").val();
                var blackpool = $(""#qblackpool"").val();
                $.ajax({
                    url: ""GwBlackMobile.ashx"",
                    type: ""POST"",
                    data: { action: ""addGwBlackMobile"", mobile: mobile, blackpool: blackpool },
                    success: function (r) {
                        lannedor.alert(r.Message, r.OK, function () {
                            loadblackPoolMobileList();
                        });
                    }
                });
            });
            //删除黑名单
            $(document).on(""click"", "".action-mobile-delete"", function () {
                var poolID = $(this).data(""id"");
                var mobile = $(this).data(""moblie"");
                lannedor.confirm(""是否需要删除该黑名单号码？"", ""黑名单号码删除后将无法恢复，请谨慎操作！"", function (b) {
                    if (b) {
                        $.post(""GwBlackMobile.ashx"", { action: ""deleteMobile"", poolID: poolID, mobile: mobile }, function (r) {
                            lannedor.alert(r.Message, r.OK, function () {
                                loadblackPoolMobileList();
                            });
                        });
                    }
                });
            });
            //导入黑名单
            $(document).on(""click"", "".action-txtimportBlack"", function () {
                var id = $(this).data(""id"");
                var name = ""导入"" + $(this).data(""name"");
                $(""#ablackpool"").val(id);
                $(""#txtimportfile_form .modal-title"").text(name);
                $(""#stopwatchTime"").text('');
                $(""#txtimportfile_blackMobile"").modal(""show"");
            });
            $(document).on(""click"", "".btn-poolmobile"", function () {
                $(""#FormPoolblackMobileList"").modal(""show"");
            });

            $(""#txtimportfile_form"").ajaxForm({
                beforeSend: function () {
                    $('#txtimportfile_form .action-save').attr('disabled', ""true"");
                    $('#txtimportfile_form .action-save').text('正在导入...');
                },
                success: function (result) {
                    if (result.OK) {
                        lannedor.alert(result.Message.Message);
                        $(""#stopwatchTime"").text(result.Message.Msg);
                        $('#txtimportfile_form .action-save').removeAttr(""disabled"");
                        $(""#certPath"").val('');
                        $('#txtimportfile_form .action-save').text('导入');
                    } else {
                        lannedor.alert(result.Message, result.False);
                        $('#txtimportfile_form .action-save').removeAttr(""disabled"");
                        $('#txtimportfile_form .action-save').text('导入');
                    }
                }
            });

            $(""#poolblackmobile"").ajaxForm({
                success: function (r) {
                    if (r.OK) {
                        lannedor.alert(r.Message, r.OK, function () {
                            $(""#gwpoolblackmobile"").modal(""hide"");
                            loadPageList();
                        })
                    } else { lannedor.alert(r.Message); }
                }
            })

            $(""#whiteForm"").ajaxForm({
                success: function (r) {
                    lannedor.alert(r.Message, r.OK, function () {
                        $(""#whiteDialog"").modal(""hide"");
                    });
                }
            });

        });
    </script>
    <style>
        .mask { position: absolute; top: 0px; filter: alpha(opacity=60); background-color: #777; z-index: 1002; left: 0px; opacity: 0.5; -moz-opacity: 0.5; text-align: center; display: none; }
        .mask span { height: 100%; display: inline-block; vertical-align: middle; }
        .mask span img { vertical-align: middle; }
    </style>
 ");

#line default
#line hidden
            
            // Marks this page as the template that owns the literal, even though the literal ends
            // up inside the master's head placeholder.
            @__ctrl.TemplateControl = this;

#line 1 "~/GwBlackPool.aspx"
            // Reports the literal's position in the markup to the tracing helper. Does nothing
            // when the helper method was not found.
            this.__PageInspector_SetTraceData(new object[] {
                @__ctrl,
                "/web/GwBlackPool.aspx",
                208,
                10785,
                true});

#line default
#line hidden
            // The literal is returned unattached; __BuildControlContent1 adds it to the
            // placeholder container.
            return @__ctrl;
        }
        /// <summary>
        /// Looks up a static tracing method by name on a type resolved by its assembly-qualified
        /// name. GetType is called with throwOnError false, so a missing assembly yields null
        /// instead of an exception, and every tracing wrapper then skips its call.
        /// </summary>
        private static global::System.Reflection.MethodInfo @__PageInspector_LoadHelper(string helperName)
        {
            global::System.Type helperType = global::System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=16.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            if ((helperType != null))
            {
                return helperType.GetMethod(helperName);
            }
            return null;
        }
        /// <summary>
        /// Each of the three wrappers invokes its cached static MethodInfo with a null target and
        /// the given arguments. When the lookup returned null, the wrapper does nothing.
        /// </summary>
        private void @__PageInspector_SetTraceData(object[] parameters)
        {
            if ((@__PageInspector_SetTraceDataMethod != null))
            {
                @__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        /// <summary>
        /// Opens a traced render region for the writer. It is paired with
        /// __PageInspector_EndRenderTracing on the same writer.
        /// </summary>
        private void @__PageInspector_BeginRenderTracing(object[] parameters)
        {
            if ((@__PageInspector_BeginRenderTracingMethod != null))
            {
                @__PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }
        /// <summary>
        /// Closes the region opened by the most recent BeginRenderTracing call.
        /// </summary>
        private void @__PageInspector_EndRenderTracing(object[] parameters)
        {
            if ((@__PageInspector_EndRenderTracingMethod != null))
            {
                @__PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Template callback for the "head" placeholder. When the master instantiates the template,
        /// the script literal is built and added as a parsed child of the supplied container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = @__BuildControl__control2();
            // AddParsedSubObject appends the literal to the container as though it had been read
            // from markup.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control3()
        {
            System.Web.UI.LiteralControl @__ctrl;

#line 1 "~/GwBlackPool.aspx"
            
            // Fixed caption for the "title" placeholder, meaning blacklist.
            @__ctrl = new System.Web.UI.LiteralControl("黑名单");

#line default
#line hidden
            
            @__ctrl.TemplateControl = this;

#line 1 "~/GwBlackPool.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                @__ctrl,
                "/web/GwBlackPool.aspx",
                11081,
                3,
                true});

#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Same pattern as __BuildControlContent1, for the "title" placeholder.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = @__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// For "content" no child controls are built. The container gets a render delegate instead,
        /// so its output comes entirely from __RenderContent3 at render time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent3(System.Web.UI.Control @__ctrl)
        {
#line 1 "~/GwBlackPool.aspx"
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent3));

#line default
#line hidden
        }
        
        /// <summary>
        /// Writes the "content" placeholder in five pieces, in this fixed order: resource slice,
        /// GenerateOPIDOptions output, resource slice, GenerateOPIDOptions output, resource slice.
        /// Each slice is an offset and a length into the shared UTF-8 resource, so the pieces must
        /// stay in sequence for the markup to come out whole. parameterContainer is not used.
        /// </summary>
        private void @__RenderContent3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer)
        {

#line 1 "~/GwBlackPool.aspx"
            this.__PageInspector_BeginRenderTracing(new object[] {
            @__w,
            "/web/GwBlackPool.aspx",
            11174,
            1136,
            true});

#line default
#line hidden
            // The two numbers are this slice's offset and length. The final false means the slice
            // is not flagged as ASCII-only.
            this.WriteUTF8ResourceString(@__w, 171220, 1154, false);

#line 1 "~/GwBlackPool.aspx"
            this.__PageInspector_EndRenderTracing(new object[] {
            @__w});

#line default
#line hidden
            
#line 1 "~/GwBlackPool.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
            @__w,
            "/web/GwBlackPool.aspx",
            12310,
            42,
            false});

#line default
#line hidden

#line 56 "~/GwBlackPool.aspx"
// The string from GenerateOPIDOptions is written as is; nothing here HTML-encodes it.
@__w.Write(this.GenerateOPIDOptions());

#line default
#line hidden
            
#line 1 "~/GwBlackPool.aspx"
this.__PageInspector_EndRenderTracing(new object[] {
            @__w});

#line default
#line hidden

#line 56 "~/GwBlackPool.aspx"
            
#line 1 "~/GwBlackPool.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
            @__w,
            "/web/GwBlackPool.aspx",
            12352,
            7544,
            true});

#line default
#line hidden
            // The largest static slice, placed between the two GenerateOPIDOptions outputs. Its
            // offset continues directly from the previous slice: 171220 + 1154 = 172374.
            this.WriteUTF8ResourceString(@__w, 172374, 8172, false);

#line 1 "~/GwBlackPool.aspx"
            this.__PageInspector_EndRenderTracing(new object[] {
            @__w});

#line default
#line hidden

#line 147 "~/GwBlackPool.aspx"
            
#line 1 "~/GwBlackPool.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
            @__w,
            "/web/GwBlackPool.aspx",
            19896,
            42,
            false});

#line default
#line hidden

#line 147 "~/GwBlackPool.aspx"
// GenerateOPIDOptions is called again rather than reusing the first result, so it runs twice per
// render.
@__w.Write(this.GenerateOPIDOptions());

#line default
#line hidden
            
#line 1 "~/GwBlackPool.aspx"
this.__PageInspector_EndRenderTracing(new object[] {
            @__w});

#line default
#line hidden

#line 147 "~/GwBlackPool.aspx"
            
#line 1 "~/GwBlackPool.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
            @__w,
            "/web/GwBlackPool.aspx",
            19938,
            3733,
            true});

#line default
#line hidden
            // Last slice, again contiguous with the one before: 172374 + 8172 = 180546.
            this.WriteUTF8ResourceString(@__w, 180546, 3863, false);
        
            
#line 1 "~/GwBlackPool.aspx"
 
this.__PageInspector_EndRenderTracing(new object[] {
            @__w});

#line default
#line hidden


        }
        
        /// <summary>
        /// Attaches this page to the Main.master layout and registers a template for each
        /// placeholder name. Those names have to match ContentPlaceHolder IDs in the master.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.gwblackpool_aspx @__ctrl)
        {

#line 1 "~/GwBlackPool.aspx"
            @__ctrl.MasterPageFile = "~/Main.master";

#line default
#line hidden
            // InitializeCulture runs before the templates are registered, so culture settings are
            // in place when the rest of the page is built.
            this.InitializeCulture();
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent1));
            this.AddContentTemplate("title", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent2));
            this.AddContentTemplate("content", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent3));

#line 1 "~/GwBlackPool.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

#line default
#line hidden
            
#line 54 "~/GwBlackPool.aspx"
            // Whitespace between the Content blocks in the markup is kept as literal children of
            // the page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n"));

#line default
#line hidden
            
#line 145 "~/GwBlackPool.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n"));

#line default
#line hidden
            
#line 371 "~/GwBlackPool.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" "));

#line default
#line hidden
        }
        
        /// <summary>
        /// The string resource pointer is set before the tree is built, because the render delegate
        /// reads from it. The dependency list is attached next. ValidateInput then turns on request
        /// validation, so later reads of form, query string and cookie values are checked for
        /// markup-like input.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value that the page framework uses to identify this page type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode()
        {
            return 304436845;
        }
        
        /// <summary>
        /// Passes the request to the Page pipeline unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
        
        /// <summary>
        /// Resolved once when the type is initialized. It is null when the helper type or method is
        /// absent, which turns off the matching wrapper.
        /// </summary>
        private static global::System.Reflection.MethodInfo @__PageInspector_SetTraceDataMethod = @__PageInspector_LoadHelper("SetTraceData");
        private static global::System.Reflection.MethodInfo @__PageInspector_BeginRenderTracingMethod = @__PageInspector_LoadHelper("BeginRenderTracing");
        private static global::System.Reflection.MethodInfo @__PageInspector_EndRenderTracingMethod = @__PageInspector_LoadHelper("EndRenderTracing");
    }
}
#pragma warning restore 1591
