/*
 * Builds the storage report page: the master page's title and head placeholders each get a single
 * line break, and its content placeholder is drawn by a render delegate. That delegate opens a
 * striped table, inserts the rows returned by RenderTableSpaceTable, and then writes one slice of
 * a shared string resource. The string resource, the file dependency list and the reflected trace
 * methods are static, so they are loaded once and reused. FrameworkInitialize sets the resource
 * pointer, builds the tree, attaches the dependencies and then turns on request validation.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ASP
{
    [System.Runtime.CompilerServices.CompilerGlobalScope()]
    public class tablespace_aspx : TableSpace, System.Web.IHttpHandler
    {
        
        /// <summary>
        /// Set to true after the first construction has loaded the string resource and dependency
        /// list, so later instances skip that work.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Shared text blocks; FrameworkInitialize points each instance at them, and the last span
        /// of __RenderContent3 reads from them.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped dependency list for the page, the master page and their code files, attached to
        /// each instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the virtual path, fills the static fields on the first construction only, and sets
        /// the script timeout for the request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public tablespace_aspx()
        {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/TableSpace.aspx";
            // Only the first instance, while __initialized is still false, reads the resource and
            // builds the four-entry dependency array.
            if ((ASP.tablespace_aspx.@__initialized == false))
            {
                ASP.tablespace_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[4];
                dependencies[0] = "~/TableSpace.aspx";
                dependencies[1] = "~/Main.master";
                dependencies[2] = "~/Main.master.cs";
                dependencies[3] = "~/TableSpace.aspx.cs";
                ASP.tablespace_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.tablespace_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds and is reassigned on every construction, so each new
            // instance's request gets the 30000000-second limit.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates the single line-break literal that is used as the title placeholder's content
        /// and reports it to the trace helper.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control2()
        {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n");
            @__ctrl.TemplateControl = this;
            // Slot 1 of the trace array is never assigned and stays null.
            object[] @__parameters = new object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 210;
            @__parameters[3] = 2;
            @__parameters[4] = true;
            this.__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Resolves a trace method by name from the helper type. throwOnError is false and the
        /// lookup is case-sensitive, so a missing assembly or method gives null instead of an
        /// exception.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName)
        {
            System.Type helper = System.Type.GetType("Microsoft.WebTools.BrowserLink.Runtime.WebForms.TraceHelpers, Microsoft.WebTools.B" +
                    "rowserLink.Tracing, Version=16.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
                    "d50a3a", false, false);
            if ((helper != null))
            {
                return helper.GetMethod(helperName);
            }
            return null;
        }
        
        /// <summary>
        /// Invokes the reflected method statically with the caller's array, and skips the call when
        /// the method was not resolved.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters)
        {
            if ((ASP.tablespace_aspx.__PageInspector_SetTraceDataMethod != null))
            {
                ASP.tablespace_aspx.__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Opens a traced span on the writer; in __RenderContent3 each one is closed by
        /// __PageInspector_EndRenderTracing before the next span begins.
        /// </summary>
        private void __PageInspector_BeginRenderTracing(object[] parameters)
        {
            if ((ASP.tablespace_aspx.__PageInspector_BeginRenderTracingMethod != null))
            {
                ASP.tablespace_aspx.__PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Closes the most recent span; like the opening call, it does nothing when the helper is
        /// absent.
        /// </summary>
        private void __PageInspector_EndRenderTracing(object[] parameters)
        {
            if ((ASP.tablespace_aspx.__PageInspector_EndRenderTracingMethod != null))
            {
                ASP.tablespace_aspx.__PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Template body for the title placeholder, since __BuildControlTree registers this method
        /// under "title".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the line-break literal that is added to the head placeholder.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control3()
        {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n");
            @__ctrl.TemplateControl = this;
            object[] @__parameters = new object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 298;
            @__parameters[3] = 2;
            @__parameters[4] = true;
            this.__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Template body for the head placeholder, which is registered under "head" in
        /// __BuildControlTree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Gives the content container a render delegate, so its markup is written directly when it
        /// renders and no child controls are created.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent3(System.Web.UI.Control @__ctrl)
        {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent3));
        }
        
        /// <summary>
        /// Writes three traced spans in order: the table's opening tag, the rows from
        /// RenderTableSpaceTable, and a resource slice with the markup that follows. The rows only
        /// land inside the table if this order is kept.
        /// </summary>
        private void @__RenderContent3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer)
        {
            @__PageInspector_BeginRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w)),
                        "/web/TableSpace.aspx",
                        ((ushort)(389)),
                        ((ushort)(66)),
                        ((bool)(true))});
            @__w.Write("\r\n<table class=\"table table-striped table-bordered table-hover\">\r\n");
            @__PageInspector_EndRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w))});
            @__PageInspector_BeginRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w)),
                        "/web/TableSpace.aspx",
                        ((ushort)(455)),
                        ((ushort)(30)),
                        ((bool)(false))});
            // The rows string is written as-is, because HtmlTextWriter.Write does no HTML
            // encoding, and RenderTableSpaceTable runs again each time this content renders.
            @__w.Write(this.RenderTableSpaceTable());
            @__PageInspector_EndRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w))});
            @__PageInspector_BeginRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w)),
                        "/web/TableSpace.aspx",
                        ((ushort)(485)),
                        ((ushort)(325)),
                        ((bool)(true))});
            // Copies 567 bytes starting at offset 84825 of the shared resource; passing false
            // means the slice is not restricted to ASCII.
            this.WriteUTF8ResourceString(@__w, 84825, 567, false);
            @__PageInspector_EndRenderTracing(new object[] {
                        ((System.Web.UI.HtmlTextWriter)(@__w))});
        }
        
        /// <summary>
        /// Sets the master page and then maps the title, head and content placeholder IDs to
        /// template builders; those IDs must match ContentPlaceHolder IDs in Main.master.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(ASP.tablespace_aspx @__ctrl)
        {
            @__ctrl.MasterPageFile = "~/Main.master";
            this.InitializeCulture();
            this.AddContentTemplate("title", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            this.AddContentTemplate("content", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent3)));
            // The whitespace between the placeholder blocks is added to the page as literal
            // children.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// The resource pointer is set before the tree is built so the render slice can be read.
        /// The shared dependencies are then attached, and ValidateInput finally makes later reads
        /// of form, query string and cookie values go through request validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(ASP.tablespace_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.tablespace_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant; it is not computed from the class at run time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return 1762910489;
        }
        
        /// <summary>
        /// Passes the request to Page.ProcessRequest, which runs the page life cycle, including
        /// FrameworkInitialize.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
        
        /// <summary>
        /// Resolved once when the type is initialized; if it is null, the matching wrapper method
        /// skips its call.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = ASP.tablespace_aspx.__PageInspector_LoadHelper("SetTraceData");
        
        private static System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = ASP.tablespace_aspx.__PageInspector_LoadHelper("BeginRenderTracing");
        
        private static System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = ASP.tablespace_aspx.__PageInspector_LoadHelper("EndRenderTracing");
    }
}
