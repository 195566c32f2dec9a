/*
 * Renders the GwStrategy add/edit form of _GwStrategyUpdate into the content placeholder of
 * Main.master. The content template installs a render delegate that writes markup straight to the
 * HtmlTextWriter. The delegate picks branches from the base page's Action and fills fields from
 * its GwStrategy, both of which Page_Load has set by render time. Every written piece is wrapped
 * in TraceBegin and TraceEnd calls to an optional BrowserLink trace helper, which do nothing when
 * the helper is absent. The string resources and file dependencies are prepared once and bound to
 * each instance, as on the alarm log page.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class gwstrategyupdate_aspx : global::_GwStrategyUpdate, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public gwstrategyupdate_aspx() {
            this.AppRelativeVirtualPath = "~/GwStrategyUpdate.aspx";
            if ((global::ASP.gwstrategyupdate_aspx.@__initialized == false)) {
                global::ASP.gwstrategyupdate_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies = new string[4];
                dependencies[0] = "~/GwStrategyUpdate.aspx";
                dependencies[1] = "~/Main.master";
                dependencies[2] = "~/Main.master.cs";
                dependencies[3] = "~/GwStrategyUpdate.aspx.cs";
                global::ASP.gwstrategyupdate_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.gwstrategyupdate_aspx.@__initialized = true;
            }
            Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Static field initializers run in text order and LoadHelper is static, so placing these
        /// fields after the constructor still resolves them before any instance exists.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = __PageInspector_LoadHelper("BeginRenderTracing");
        
        private static System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = __PageInspector_LoadHelper("EndRenderTracing");

        /// <summary>
        /// Returns null when the tracing assembly or the named public method is absent;
        /// throwOnError false keeps a missing assembly from raising.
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

        private void __PageInspector_BeginRenderTracing(object[] parameters)
        {
            if (__PageInspector_BeginRenderTracingMethod != null)
            {
                __PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }

        private void __PageInspector_EndRenderTracing(object[] parameters)
        {
            if (__PageInspector_EndRenderTracingMethod != null)
            {
                __PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }

        /// <summary>
        /// Every trace call reports the fixed path below together with the caller's offset, length
        /// and literal flag.
        /// </summary>
        private void TraceBegin(global::System.Web.UI.HtmlTextWriter @__w, int offset, int length, bool isLiteral)
        {
            this.__PageInspector_BeginRenderTracing(new object[] {@__w, "/web/GwStrategyUpdate.aspx", offset, length, isLiteral});
        }

        /// <summary>
        /// Closes the span opened by the latest TraceBegin. Calls must pair up, which is why each
        /// branch below closes its span before opening the next.
        /// </summary>
        private void TraceEnd(global::System.Web.UI.HtmlTextWriter @__w)
        {
            this.__PageInspector_EndRenderTracing(new object[] {@__w});
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent2));
        }
        
        /// <summary>
        /// Writes the form in order: the form tag that posts multipart data back to this page, a
        /// hidden action field, the table heading, the name row, and then the remaining fields.
        /// </summary>
        private void @__RenderContent2(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            this.TraceBegin(@__w, 225, 121, true);
            @__w.Write("\r\n    <form name=\"Form_ID\" method=\"post\" action=\"GwStrategyUpdate.aspx\" id=\"Form_ID\" enctype=\"multipart/form-data\">\r\n    ");
            this.TraceEnd(@__w);

            this.TraceBegin(@__w, 346, 34, false);
            // Action edit posts back as editDeal; anything else, null included, posts as addDeal,
            // which Page_Load routes to edit() or add().
            if (Action == "edit") {
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 380, 78, true);
                @__w.Write("\r\n    <input type=\"hidden\" name=\"action\" value=\"editDeal\" id=\"action\" />\r\n    ");
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 458, 27, false);
            } else {
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 485, 77, true);
                @__w.Write("\r\n    <input type=\"hidden\" name=\"action\" value=\"addDeal\" id=\"action\" />\r\n    ");
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 562, 6, false);
            }
            // Each branch leaves a span open, and this single TraceEnd closes whichever branch
            // ran.
            this.TraceEnd(@__w);

            this.TraceBegin(@__w, 568, 209, true);
            @__w.Write("\r\n    <div class=\"editCanvas\">\r\n        <table class=\"table table-striped table-bordered table-hover\">\r\n            <thead>\r\n                <tr>\r\n                    <th colspan=\"4\">\r\n                        ");
            this.TraceEnd(@__w);

            this.TraceBegin(@__w, 777, 55, false);
            // The heading word follows the same edit/add choice as the hidden action field.
            if (Action == "edit") {
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 832, 2, true);
                @__w.Write("修改");
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 834, 67, false);
            } else {
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 901, 2, true);
                @__w.Write("添加");
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 903, 6, false);
            }
            this.TraceEnd(@__w);

            this.TraceBegin(@__w, 909, 116, true);
            @__w.Write("\r\n                        拦截策略\r\n                    </th>\r\n                </tr>\r\n            </thead>\r\n            ");
            this.TraceEnd(@__w);

            this.TraceBegin(@__w, 1025, 43, false);
            // Only edit mode writes the loaded id into a hidden StrategyId field, so the editDeal
            // post carries that id back.
            if (Action == "edit") {
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 1068, 166, true);
                @__w.Write("\r\n            <tr>\r\n                <th>\r\n                    策略名称:\r\n                    <input type=\"hidden\" name=\"StrategyId\" id=\"StrategyId\" maxlength=\"50\" value=\"");
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 1234, 27, false);
                // StrategyId is filled through StrToInt, so it is written without encoding; the
                // text fields below go through HtmlEncode.
                @__w.Write(GwStrategy.StrategyId);
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 1261, 197, true);
                @__w.Write("\" />\r\n                </th>\r\n                <td>\r\n                    <input type=\"text\" name=\"StrategyName\" id=\"StrategyName\" style=\"width: 400px\" maxlength=\"100\"\r\n                        value=\"");
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 1458, 30, false);
                // HtmlEncode keeps quotes and angle brackets in the name from breaking out of the
                // value attribute.
                @__w.Write(global::System.Web.HttpUtility.HtmlEncode(GwStrategy.StrategyName));
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 1488, 114, true);
                @__w.Write("\" />\r\n                    <span class=\"highlight\">*</span>\r\n                </td>\r\n            </tr>\r\n            ");
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 1602, 42, false);
            } else {
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 1644, 272, true);
                // Writes the given offset and byte length from the UTF-8 string resource bound in
                // FrameworkInitialize; these numbers must stay in step with that resource.
                this.WriteUTF8ResourceString(@__w, 85392, 280, false);
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 1916, 30, false);
                @__w.Write(global::System.Web.HttpUtility.HtmlEncode(GwStrategy.StrategyName));
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 1946, 114, true);
                @__w.Write("\" />\r\n                    <span class=\"highlight\">*</span>\r\n                </td>\r\n            </tr>\r\n            ");
                this.TraceEnd(@__w);
                this.TraceBegin(@__w, 2060, 6, false);
            }
            this.TraceEnd(@__w);

            this.TraceBegin(@__w, 2066, 350, true);
            this.WriteUTF8ResourceString(@__w, 85672, 374, false);
            this.TraceEnd(@__w);

            this.TraceBegin(@__w, 2416, 26, false);
            // The word list is encoded the same way as the name.
            @__w.Write(global::System.Web.HttpUtility.HtmlEncode(GwStrategy.WordList));
            this.TraceEnd(@__w);

            this.TraceBegin(@__w, 2442, 2035, true);
            // Everything in the form after the word list comes from this resource block.
            this.WriteUTF8ResourceString(@__w, 86046, 2057, false);
            this.TraceEnd(@__w);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.gwstrategyupdate_aspx @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            __ctrl.MasterPageFile = "~/Main.master";
            this.InitializeCulture();
            this.AddContentTemplate("content", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.gwstrategyupdate_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.gwstrategyupdate_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant for this page type rather than computing one.
            return -1156338546;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
