/*
 * Builds and renders a page over _GwDm that uses Main.master, with head and content templates but
 * no title template. Both templates install render delegates. Each delegate writes blocks from the
 * page's string resource, with today's date inserted between them as yyyy-MM-dd, once in the head
 * and once in the content. Tracing calls around each write reach the Browser Link helpers through
 * reflection and do nothing when those helpers cannot be loaded. The constructor reads the string
 * resource and the dependency list once. FrameworkInitialize then attaches both to each instance
 * around building the control tree.
 */
using System;
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// gwdm_aspx 的类
    /// </summary>
    /// <remarks>
    /// 自动生成的类。
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class gwdm_aspx : global::_GwDm, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Only the begin and end tracing helpers are looked up. Both stay null when the helper
        /// type is missing, which turns every tracing call here into a no-op.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = __PageInspector_LoadHelper("BeginRenderTracing");

        private static System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = __PageInspector_LoadHelper("EndRenderTracing");

        /// <summary>
        /// 控件 head 的 Content 构建模板。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent2(global::System.Web.UI.Control __ctrl) {
            // The head area is drawn by a delegate rather than child controls, so the date inside
            // it is computed at render time on every request.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent2));
        }

        /// <summary>
        /// 控件 head 的呈现方法。
        /// </summary>
        private void __RenderContent2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 9 "..\..\GwDm.aspx"
            
            // Static head markup comes from a slice of the string resource; the arguments must
            // stay in step with the resource read in the constructor.
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwDm.aspx", 198, 266, true });
            base.WriteUTF8ResourceString(__w, 15658, 266, true);
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            
            #line 34 "..\..\GwDm.aspx"
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwDm.aspx", 464, 65, false });
            
            #line 34 "..\..\GwDm.aspx"
            // DateTime.Today is the server's local date, and string.Format with "{0}" returns the
            // formatted text unchanged. A request on the 10th of a month writes a value ending in
            // -10.
            __w.Write(string.Format("{0}", DateTime.Today.ToString("yyyy-MM-dd")));
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 34 "..\..\GwDm.aspx"
            
            // The rest of the head markup follows the date.
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwDm.aspx", 529, 1577, true });
            base.WriteUTF8ResourceString(__w, 15924, 1577, true);
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
        }

        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            // throwOnError false makes a missing tracing assembly yield null rather than an
            // exception, so the page runs the same without it.
            System.Type helperType = System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.BrowserLink.Tracing, Version=16.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            if ((helperType != null)) {
                return helperType.GetMethod(helperName);
            }
            return null;
        }

        /// <summary>
        /// 用于调用 TraceHelpers.BeginRenderTracing 的替代方法。
        /// </summary>
        /// <remarks>
        /// 自动生成的方法。
        /// </remarks>
        private void __PageInspector_BeginRenderTracing(object[] parameters) {
            // Calls the static helper through reflection with a null target; nothing is traced
            // when the lookup failed.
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
        /// 控件 content 的 Content 构建模板。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent3(global::System.Web.UI.Control __ctrl) {
            // The content area is also rendered by a delegate, so its date is computed at render
            // time as well.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent3));
        }

        /// <summary>
        /// 控件 content 的呈现方法。
        /// </summary>
        private void __RenderContent3(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 38 "..\..\GwDm.aspx"
            
            // Writes the static markup that comes before the content date.
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwDm.aspx", 2195, 1441, true });
            base.WriteUTF8ResourceString(__w, 17501, 1449, false);
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            
            #line 119 "..\..\GwDm.aspx"
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwDm.aspx", 3636, 65, false });
            
            #line 119 "..\..\GwDm.aspx"
            // Today is read again here rather than reused from the head block. The two dates can
            // only differ if rendering runs across midnight.
            __w.Write(string.Format("{0}", DateTime.Today.ToString("yyyy-MM-dd")));
            
            #line default
            #line hidden
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line 119 "..\..\GwDm.aspx"
            
            __PageInspector_BeginRenderTracing(new object[] { __w, "/web/GwDm.aspx", 3701, 1630, true });
            // Writes the remaining content markup after the date.
            base.WriteUTF8ResourceString(__w, 18950, 1688, false);
            __PageInspector_EndRenderTracing(new object[] { __w });
            
            #line default
            #line hidden
            
        }

        /// <summary>
        /// 控件 gwdm_aspx 的构建模板。
        /// </summary>
        /// <remarks>
        /// 自动生成的方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(gwdm_aspx __ctrl) {
            // Main.master is set before the templates are registered. The names head and content
            // are matched against that master's placeholders.
            __ctrl.MasterPageFile = "~/Main.master";
            this.InitializeCulture();

            // Only head and content are registered, so any title placeholder in the master keeps
            // its own default content.
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent2)));
            this.AddContentTemplate("content", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent3)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
            #line 5 "..\..\GwDm.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
            
            #line 36 "..\..\GwDm.aspx"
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
            // The string resource pointer must be set before either render delegate writes
            // resource slices.
            base.FrameworkInitialize();
            base.SetStringResourcePointer(__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            // Request.ValidateInput turns on validation of Form, QueryString and Cookies, applied
            // when each collection is first read.
            this.Request.ValidateInput();
        }

        /// <summary>
        /// Marks that the shared resource and dependency list have been stored; later instances
        /// skip that work.
        /// </summary>
        private static bool @__initialized;

        private static object __stringResource;

        private static object __fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public gwdm_aspx() {
            // The first instance created fills the static resource and dependency fields, and all
            // later requests share them.
            this.AppRelativeVirtualPath = "~/GwDm.aspx";
            if ((@__initialized == false)) {
                // Reads the string resource once; every WriteUTF8ResourceString call in this class
                // depends on it.
                __stringResource = this.ReadStringResource();
                
                #line 184 "..\..\GwDm.aspx"
                string[] dependencies;

                
                #line default
                #line hidden
                
                #line 184 "..\..\GwDm.aspx"
                // Tracks the page markup, the master page and both code-behind files.
                dependencies = new string [4];

                
                #line default
                #line hidden
                
                #line 184 "..\..\GwDm.aspx"
                dependencies[0] = "~/GwDm.aspx";

                
                #line default
                #line hidden
                
                #line 184 "..\..\GwDm.aspx"
                dependencies[1] = "~/Main.master";

                
                #line default
                #line hidden
                
                #line 184 "..\..\GwDm.aspx"
                dependencies[2] = "~/Main.master.cs";

                
                #line default
                #line hidden
                
                #line 184 "..\..\GwDm.aspx"
                dependencies[3] = "~/GwDm.aspx.cs";

                
                #line default
                #line hidden
                
                #line 184 "..\..\GwDm.aspx"
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);

                
                #line default
                #line hidden
                
                #line 184 "..\..\GwDm.aspx"
                @__initialized = true;

                
                #line default
                #line hidden
            }
            // The value is in seconds, roughly 347 days, and ASP.NET applies it only when debug
            // compilation is off.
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
            return -853524556;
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
