/*
 * Builds the alarm-settings page on top of SettingPage and the Main.master layout. The constructor
 * caches the page's string resource and file-dependency list once per type. FrameworkInitialize
 * then points the page at that resource and builds the control tree, which fills the master's
 * title, head and content placeholders through three template builders. At render time the head
 * block writes an inline script that assigns the inherited Setting object, as JSON, to a setting
 * variable, followed by a block of script text from the resource. The content block is a fixed
 * HTML form with basic, SMS-alarm and mail-alarm fields, and each build or render step also
 * reports to an optional tracing helper found by reflection.
 */
#pragma warning disable 1591

namespace ASP
{
    /// <summary>
    /// Implements IHttpHandler, so requests for this path are handed straight to ProcessRequest.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class setting_aspx : SettingPage, System.Web.IHttpHandler
    {
        
        /// <summary>
        /// Shared by all instances. It is set at the end of the first constructor run, so the
        /// resource read and the dependency list are normally built once per type rather than once
        /// per request.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's stored text block. FrameworkInitialize hands it to
        /// SetStringResourcePointer, and __RenderContent1 writes a slice of it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the page and master files, built once and attached to every instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public setting_aspx()
        {
            // Set before anything else, so app-relative paths such as ~/Main.master resolve
            // against this page.
            this.AppRelativeVirtualPath = "~/Setting.aspx";
            if ((global::ASP.setting_aspx.@__initialized == false))
            {
                global::ASP.setting_aspx.@__stringResource = this.ReadStringResource();
                // Four entries: the page markup, the master page, and the code-behind of each.
                string[] fileDependencies = new string[4];
                fileDependencies[0] = "~/Setting.aspx";
                fileDependencies[1] = "~/Main.master";
                fileDependencies[2] = "~/Main.master.cs";
                fileDependencies[3] = "~/Setting.aspx.cs";
                global::ASP.setting_aspx.@__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                global::ASP.setting_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 lets a request on this page run
            // far longer than any realistic request.
            this.Server.ScriptTimeout = 30000000;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control2() {
                System.Web.UI.LiteralControl @__ctrl;
                // The title text reads as alarm parameter settings. The surrounding line breaks
                // are part of the literal and are rendered too.
                @__ctrl = new System.Web.UI.LiteralControl("\r\n    告警参数设置\r\n");
                @__ctrl.TemplateControl = this;
                this.@__PageInspector_SetTraceData(new object[] { @__ctrl, null, 202, 14, true });
                return @__ctrl;
                    }
        /// <summary>
        /// Looks up the tracing helper type by its assembly-qualified name with throwOnError false.
        /// If the assembly can't be loaded, or the type has no public method with that name, the
        /// result is null instead of an exception.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            System.Type helperType = System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=16.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", /*throwOnError*/false, /*ignoreCase*/false);
            if(helperType != null) {
                return helperType.GetMethod(helperName);
            }
            return null;
        }
        /// <summary>
        /// Resolved once, during type initialization. A null here turns every
        /// __PageInspector_SetTraceData call into a no-op, so pages work with or without the
        /// helper.
        /// </summary>
        private static readonly System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");
        private void __PageInspector_SetTraceData(object[] parameters) {
            if (__PageInspector_SetTraceDataMethod != null) {
                // The helper methods are static, so the target is null and the array is passed as
                // the method's argument list.
                __PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        /// <summary>
        /// Same lookup pattern as SetTraceData. It brackets each write in __RenderContent1 together
        /// with EndRenderTracing.
        /// </summary>
        private static readonly System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = __PageInspector_LoadHelper("BeginRenderTracing");
        private void __PageInspector_BeginRenderTracing(object[] parameters) {
            if (__PageInspector_BeginRenderTracingMethod != null) {
                __PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }
        private static readonly System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = __PageInspector_LoadHelper("EndRenderTracing");
        private void __PageInspector_EndRenderTracing(object[] parameters) {
            if (__PageInspector_EndRenderTracingMethod != null) {
                __PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent3(System.Web.UI.Control @__ctrl) {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            // The head container holds no child controls. Instead it draws itself through
            // __RenderContent1 each time it renders, which lets the JSON be computed per request.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
        }
        /// <summary>
        /// Writes the head content in three pieces, each wrapped in begin/end tracing. First comes
        /// the opening of an inline script up to "var setting = ", then the Setting object as JSON,
        /// then 3326 bytes starting at offset 0 of the string resource, written as UTF-8.
        /// </summary>
        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/Setting.aspx", 302, 67, true });
            __w.Write("\r\n    <script>\r\n        $(function () {\r\n            var setting = ");
            __PageInspector_EndRenderTracing(new object[] { __w });
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/Setting.aspx", 369, 63, false });
            __w.Write(Newtonsoft.Json.JsonConvert.SerializeObject(Setting, new Newtonsoft.Json.JsonSerializerSettings { StringEscapeHandling = Newtonsoft.Json.StringEscapeHandling.EscapeHtml }));
            __PageInspector_EndRenderTracing(new object[] { __w });
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/Setting.aspx", 432, 3326, true });
            // Depends on SetStringResourcePointer having run in FrameworkInitialize, because
            // without it there is no resource to read from.
            this.WriteUTF8ResourceString(@__w, 0, 3326, true);
            __PageInspector_EndRenderTracing(new object[] { __w });
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control3() {
                System.Web.UI.LiteralControl @__ctrl;
                
        string _text;

 // The form posts to GwSpUpdate.aspx, not back to this page. The first panel holds the basic
 // settings.
 _text = "\r\n    <form name=\"DefaultForm\" method=\"post\" action=\"GwSpUpdate.aspx\" id=\"Default" +
     "Form\"\r\n    class=\"form-horizontal\">\r\n    <div class=\"col-sm-12\">\r\n        <div" +
     " class=\"ibox float-e-margins\">\r\n            <div class=\"ibox-title\">\r\n           " +
     "     基础设置\r\n            </div>\r\n            \r\n            \r";

 _text += "\r\n\r\n            <div class=\"ibox-content\">\r\n                <div class=\"for" +
     "m-group\">\r\n                    <label class=\"control-label\">\r\n                  " +
     "      网关显示名称\r\n                    </label>\r\n                    <div>\r\n     " +
     "                   <input type=\"text\" name=\"GwName\" id=\"GwName\" value=\"\" class=\"" +
     "form-control\" />\r\n                    </div>\r\n                </div>\r\n              " +
     "  <div class=\"form-group hide\">\r\n                    <label class=\"control-label\"" +
     ">\r\n                        版权信息\r\n                    </label>\r\n                 " +
     "   <div>\r\n                        <input type=\"text\" name=\"CopyRights\" id=\"CopyRigh" +
     "ts\" value=\"\" class=\"form-control\" />\r\n                    </div>\r\n              " +
     "  </div>\r\n                <div class=\"form-group hide\">\r\n                    <labe" +
     "l class=\"control-label\">\r\n                        欢迎信息\r\n                    </la" +
     "bel>\r\n                    <div>\r\n                        <input type=\"text\" name=\"" +
     "WelcomeMessage\" id=\"WelcomeMessage\" value=\"\" class=\"form-control\" />\r\n            " +
     "        </div>\r\n                </div>\r\n                \r\n                 <div cl" +
     "ass=\"form-group\">\r\n                    <label class=\"control-label\">\r\n              " +
     "          手机上行自动加黑（多个上行内容之间用英文分号\" ; \"分割，内容中可以使用通配符\" * \",每个 * 号代表0-1" +
     "0个字符）\r\n                    </label>\r\n                    <div>\r\n                 " +
     "       <input type=\"text\" value=\"\" maxlength=\"1000\" name=\"BlackMoContent\" id=\"Black" +
     "MoContent\" class=\"form-control\" onkeyup=\"value=value.replace(/[^\\a-\\z\\A-\\Z0-9\\u4E00-" +
     "\\u9FA5\\*\\;\\ ]/g,\'\')\" \r\n                            onpaste=\"value=value.replace(/[" +
     "^\\a-\\z\\A-\\Z0-9\\u4E00-\\u9FA5\\*\\;\\ ]/g,\'\')\" oncontextmenu = \"value=value.replace(/[" +
     "^\\a-\\z\\A-\\Z0-9\\u4E00-\\u9FA5\\*\\;\\ ]/g,\'\')\" />\r\n                    </div>\r\n     " +
     "           </div>\r\n                \r\n            </div>\r\n        </div>\r\n    </" +
     "div>\r\n    <div class=\"col-sm-6 \">\r\n        <div class=\"ibox float-e-margins\">\r\n " +
     "           <div class=\"ibox-title\">\r\n                短信告警设置\r\n            </div>\r\n " +
     "           <div class=\"ibox-content\">\r\n                <div class=\"form-group\">\r" +
     "\n                    <label class=\"control-label\">\r\n                        USERID" +
     "（接本SMGW网关平台，该值为0）</label>\r\n                    <input type=\"text\" value=\"\" name" +
     "=\"SmsUserID\" id=\"SmsUserID\" class=\"form-control\" />\r\n                </div>\r\n     " +
     "           <div class=\"form-group\">\r\n                    <label class=\"control-label" +
     "\">\r\n                        账号</label>\r\n                    <input type=\"text\" valu" +
     "e=\"\" name=\"SmsAccount\" id=\"SmsAccount\" class=\"form-control\" />\r\n                " +
     "</div>\r\n                <div class=\"form-group\">\r\n                    <label class=" +
     "\"control-label\">\r\n                        密码</label>\r\n                    <input typ" +
     "e=\"password\" value=\"\" name=\"SmsPassword\" id=\"SmsPassword\" class=\"form-control\" />" +
     "\r\n                </div>\r\n                <div class=\"form-group\">\r\n               " +
     "     <label class=\"control-label\">\r\n                        下发号码（或扩展码）</label>\r\n       " +
     "             <input type=\"text\" value=\"\" name=\"SmsExtNo\" id=\"SmsExtNo\" class=\"form-co" +
     "ntrol\" />\r\n                </div>\r\n                <div class=\"form-group\">\r\n      " +
     "              <label class=\"control-label\">\r\n                        短信提交地址</label>\r" +
     "\n                    <input type=\"text\" value=\"\" name=\"SmsMTURL\" id=\"SmsMTURL\" clas" +
     "s=\"form-control\" />\r\n                </div>\r\n            </div>\r\n        </div>\r\n " +
     "   </div>\r\n    <div class=\"col-sm-6 \">\r\n        <div class=\"ibox  float-e-margins\">\r\n" +
     "            <div class=\"ibox-title\">\r\n                邮件告警设置\r\n            </div>\r\n  " +
     "          <div class=\"ibox-content\">\r\n                <div class=\"form-group \">\r\n   " +
     "                 <label class=\"control-label\">\r\n                        SMTP服务器</label>\r" +
     "\n                    <input type=\"text\" value=\"\" name=\"SmtpServer\" id=\"SmtpServer\" cl" +
     "ass=\"form-control\" />\r\n                </div>\r\n                <div class=\"form-group" +
     "\">\r\n                    <label class=\"control-label\">\r\n                        SMTP端口</" +
     "label>\r\n                    <input type=\"text\" value=\"\" name=\"SmtpPort\" id=\"SmtpPort\"" +
     " class=\"form-control\" />\r\n                </div>\r\n                <div class=\"form-g" +
     "roup\">\r\n                    <label class=\"control-label\">\r\n                        发送方" +
     "邮件地址</label><input type=\"text\" value=\"\" name=\"SmtpSenderAddress\" id=\"SmtpSenderAddress\"" +
     "\r\n                            class=\"form-control\" />\r\n                </div>\r\n     " +
     "           <div class=\"form-group\">\r\n                    <label class=\"control-label" +
     "\">\r\n                        登录账号</label><input type=\"text\" value=\"\" name=\"SmtpUsername\"" +
     " id=\"SmtpUsername\" class=\"form-control\" />\r\n                </div>\r\n                " +
     "<div class=\"form-group \">\r\n                    <label class=\"control-label\">\r\n          " +
     "              登录密码</label>\r\n                    <input type=\"password\" value=\"\" name" +
     "=\"SmtpPassword\" id=\"SmtpPassword\" class=\"form-control\" />\r\n                </div>" +
     "\r\n                <div class=\"form-group \">\r\n                    <label class=\"contr" +
     "ol-label\">\r\n                        是否支持SSL</label>\r\n                    <input type" +
     "=\"checkbox\" value=\"\" name=\"SmtpSSL\" id=\"SmtpSSL\" class=\"form-control icheck-me\" />" +
     "\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div" +
     " class=\"ibox\">\r\n        <div class=\"ibox-content\">\r\n            <input class=\"ac" +
     "tion-save btn btn-primary pull-right\" value=\"保存\" type=\"button\" />\r\n        </div>\r" +
     "\n    </div>\r\n    </form>\r\n";

                @__ctrl = new System.Web.UI.LiteralControl(_text);
                @__ctrl.TemplateControl = this;
                this.@__PageInspector_SetTraceData(new object[] { @__ctrl, null, 3847, 5764, true });
                return @__ctrl;
                    }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(setting_aspx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            // MasterPageFile may be set no later than PreInit. Assigning it here, during
            // FrameworkInitialize, happens before that point.
            @__ctrl.MasterPageFile = "~/Main.master";

            this.InitializeCulture();

            // Each name must match a ContentPlaceHolder ID in Main.master. The builder delegate
            // runs only when the master instantiates that template.
            this.AddContentTemplate("title", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent3)));
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            this.AddContentTemplate("content", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            // Only whitespace literals sit outside the content templates, which is all a content
            // page permits there.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }


        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The resource pointer is set before the tree is built and before any rendering,
            // because __RenderContent1 writes directly from that resource.
            base.FrameworkInitialize();
            base.SetStringResourcePointer(global::ASP.setting_aspx.@__stringResource, 0);
            @__BuildControlTree(this);
            // The dependency list is shared and computed once per type, but it is attached to each
            // page instance here.
            this.AddWrappedFileDependencies(global::ASP.setting_aspx.@__fileDependencies);
            // Turns on request validation for form, query-string and cookie values. Each
            // collection is checked when it is first read, not at this call.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 234699031;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}


#pragma warning restore 1591
