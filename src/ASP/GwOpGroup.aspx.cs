/*
 * Renders the channel groups as HTML table rows and exposes the GwOp list as JSON for the
 * GwOpGroup.aspx page. Page_Load loads every GwOp row through GwOpDao into OpList. During
 * rendering, RenderGroupList reads the groups through a GwOpGroupDao field and turns each group's
 * JSON GroupData into weighted labels, naming each entry by looking up its ID in OpList. That
 * lookup needs OpList filled before the rows are rendered, and the page lifecycle guarantees it
 * because Load runs before Render. The ASP class below places the page under Main.master and calls
 * both render methods from its content delegate.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Profile;
using System.Web.UI.WebControls;
using System.Web.UI;
using Model;
using System.Web.SessionState;

/// <summary>
/// IRequiresSessionState gives this page read-write access to session state.
/// </summary>
public class GwOpGroupPage : PageBase<SysUser>, IRequiresSessionState
{
    /// <summary>
    /// GwOp rows for the current request; null until Page_Load runs.
    /// </summary>
    private List<Model.GwOp> OpList;
    /// <summary>
    /// Runs before rendering and fills OpList, which GetOpName and RenderOpListJson read later.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The DAO is disposed as soon as the list is loaded, while the list stays in the field for
        // the render calls.
        using (Dao.GwOpDao dao = new Dao.GwOpDao())
        {
            this.OpList = dao.LoadInfoList();
        }
    }

    /// <summary>
    /// Returns "ID-Name" for the first GwOp whose OpID matches; for example, OpID 3 named A gives
    /// "3-A". It returns an empty string when nothing matches or OpList was never loaded, so a
    /// group that points at an unknown ID still renders, just with an empty label.
    /// </summary>
    private string GetOpName(int opID)
    {
        if (this.OpList == null)
        {
            return string.Empty;
        }

        var item = this.OpList.Find(op => op.OpID == opID);
        if (item != null)
        {
            return string.Format("{0}-{1}", item.OpID, item.OpName);
        }
        return string.Empty;
    }

    /// <summary>
    /// 渲染opid列表的json数据
    /// </summary>
    public string RenderOpListJson()
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this.OpList, new Newtonsoft.Json.JsonSerializerSettings { StringEscapeHandling = Newtonsoft.Json.StringEscapeHandling.EscapeHtml });
    }

    /// <summary>
    /// 渲染通道组列表
    /// </summary>
    public string RenderGroupList()
    {
        // Builds one row per group, each with the name, the formatted group data, and edit and
        // delete links.
        var sb = new StringBuilder();
        // Queried on every call rather than cached, so each call reads the groups again.
        var groupList = this._groupDao.GetGroupList();
        if (groupList.Count > 0)
        {
            foreach (var item in groupList)
            {
                sb.AppendLine("<tr>");
                // The group name is HTML-encoded. The next cell is HTML already built by
                // FormatGroupData, so it goes in without encoding.
                sb.AppendFormat("<td>{0}</td>", HttpUtility.HtmlEncode(item.GroupName));
                sb.AppendFormat("<td>{0}</td>", FormatGroupData(item.GroupData));
                // The single {0} puts GroupID into both data-id attributes, which client code
                // reads to pick the group to edit or delete.
                sb.AppendFormat("<td><a href=\"javascript:;\"  class=\"action-modal-edit btn btn-xs btn-danger\" data-id=\"{0}\">编辑</a>&nbsp;<a href=\"javascript:;\"  class=\"action-delete btn btn-xs btn-default\" data-id=\"{0}\">删除</a></td>", item.GroupID);
                sb.AppendLine("</tr>");
            }
        }
        else
        {
            // Placeholder row shown when there are no groups.
            sb.AppendFormat("<tr><td colspan=\"4\">暂时无数据</td></tr>");
        }
        return sb.ToString();
    }

    /// <summary>
    /// 格式化通道组数据
    /// </summary>
    private string FormatGroupData(string data)
    {
        //[{opid:3,weight:1}]
        var sb = new StringBuilder();
        // GroupData is expected to be a JSON array of objects holding opid and weight, as in the
        // example above.
        var jarr = Newtonsoft.Json.JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JArray>(data);
        foreach (var jobj in jarr)
        {
            // Weight fills {1} and the name fills {0}, so the weight label prints first. For
            // example, {opid:3,weight:1} with GwOp 3 named A gives weight 1 followed by "3-A". The
            // name is HTML-encoded; the integer weight needs no encoding.
            sb.AppendFormat("<p>  权重 = <span class=\"label label-success\">{1}</span> <span class=\"label label-primary\">{0}</span> </p>", HttpUtility.HtmlEncode(GetOpName(jobj.Value<int>("opid"))), jobj.Value<int>("weight"));
        }
        return sb.ToString();
    }


    /// <summary>
    /// Typed access to the current request's profile.
    /// </summary>
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// Created with each page instance and used by RenderGroupList.
    /// </summary>
    private Dao.GwOpGroupDao _groupDao = new Dao.GwOpGroupDao();

}


namespace ASP
{
    /// <summary>
    /// Handler class for ~/GwOpGroup.aspx. It does one-time static setup, then registers content
    /// templates for "title", "head" and "content", and renders "content" through a delegate.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class gwopgroup_aspx : global::GwOpGroupPage, global::System.Web.IHttpHandler
    {
        /// <summary>
        /// Guards the constructor's resource and dependency setup so it runs once per application
        /// domain.
        /// </summary>
        static bool @__initialized;
        
        static object @__stringResource;
        
        static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public gwopgroup_aspx()
        {
            this.AppRelativeVirtualPath = "~/GwOpGroup.aspx";
            if ((@__initialized == false))
            {
                @__stringResource = this.ReadStringResource();
                string[] dependenciesArray = new string[4];
                dependenciesArray[0] = "~/GwOpGroup.aspx";
                dependenciesArray[1] = "~/Main.master";
                dependenciesArray[2] = "~/Main.master.cs";
                dependenciesArray[3] = "~/GwOpGroup.aspx.cs";
                @__fileDependencies = this.GetWrappedFileDependencies(dependenciesArray);
                @__initialized = true;
            }
            // Seconds; assigned on every construction.
            this.Server.ScriptTimeout = 30000000;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control2()
        {
            System.Web.UI.LiteralControl @__ctrl;

#line 1 "~/GwOpGroup.aspx"
            
            // Caption meaning channel group management, placed into the "title" placeholder by
            // __BuildControlContent1.
            @__ctrl = new System.Web.UI.LiteralControl("\r\n通道组管理\r\n");

#line default
#line hidden
            
            @__ctrl.TemplateControl = this;

#line 1 "~/GwOpGroup.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                @__ctrl,
                "/web/GwOpGroup.aspx",
                212,
                9,
                true});

#line default
#line hidden
            return @__ctrl;
        }
        /// <summary>
        /// Returns null when the tracing assembly cannot be loaded, which turns the trace wrappers
        /// below into no-ops.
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
        private void @__PageInspector_SetTraceData(object[] parameters)
        {
            if ((@__PageInspector_SetTraceDataMethod != null))
            {
                @__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        private void @__PageInspector_BeginRenderTracing(object[] parameters)
        {
            if ((@__PageInspector_BeginRenderTracingMethod != null))
            {
                @__PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }
        private void @__PageInspector_EndRenderTracing(object[] parameters)
        {
            if ((@__PageInspector_EndRenderTracingMethod != null))
            {
                @__PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = @__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control3()
        {
            System.Web.UI.LiteralControl @__ctrl;

#line 1 "~/GwOpGroup.aspx"
            
            @__ctrl = new System.Web.UI.LiteralControl("\r\n");

#line default
#line hidden
            
            @__ctrl.TemplateControl = this;

#line 1 "~/GwOpGroup.aspx"
            this.__PageInspector_SetTraceData(new object[] {
                @__ctrl,
                "/web/GwOpGroup.aspx",
                307,
                2,
                true});

#line default
#line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = @__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent3(System.Web.UI.Control @__ctrl)
        {
#line 1 "~/GwOpGroup.aspx"
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent3));

#line default
#line hidden
        }
        
        /// <summary>
        /// Emits the content in this order: static slice, RenderGroupList rows, static slice,
        /// RenderOpListJson output, static slice. The slices run contiguously through the resource:
        /// 164296 + 414 = 164710, then 164710 + 2512 = 167222.
        /// </summary>
        private void @__RenderContent3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer)
        {

#line 1 "~/GwOpGroup.aspx"
            this.__PageInspector_BeginRenderTracing(new object[] {
            @__w,
            "/web/GwOpGroup.aspx",
            398,
            390,
            true});

#line default
#line hidden
            this.WriteUTF8ResourceString(@__w, 164296, 414, false);

#line 1 "~/GwOpGroup.aspx"
            this.__PageInspector_EndRenderTracing(new object[] {
            @__w});

#line default
#line hidden
            
#line 1 "~/GwOpGroup.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
            @__w,
            "/web/GwOpGroup.aspx",
            788,
            23,
            false});

#line default
#line hidden

#line 42 "~/GwOpGroup.aspx"
// Render runs after Page_Load, so OpList is available to GetOpName here.
@__w.Write(this.RenderGroupList());

#line default
#line hidden
            
#line 1 "~/GwOpGroup.aspx"
this.__PageInspector_EndRenderTracing(new object[] {
            @__w});

#line default
#line hidden

#line 42 "~/GwOpGroup.aspx"
            
#line 1 "~/GwOpGroup.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
            @__w,
            "/web/GwOpGroup.aspx",
            811,
            2406,
            true});

#line default
#line hidden
            this.WriteUTF8ResourceString(@__w, 164710, 2512, false);

#line 1 "~/GwOpGroup.aspx"
            this.__PageInspector_EndRenderTracing(new object[] {
            @__w});

#line default
#line hidden

#line 90 "~/GwOpGroup.aspx"
            
#line 1 "~/GwOpGroup.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
            @__w,
            "/web/GwOpGroup.aspx",
            3217,
            23,
            false});

#line default
#line hidden

#line 90 "~/GwOpGroup.aspx"
// The escaped JSON is written raw, with no further encoding.
@__w.Write(this.RenderOpListJson());

#line default
#line hidden
            
#line 1 "~/GwOpGroup.aspx"
this.__PageInspector_EndRenderTracing(new object[] {
            @__w});

#line default
#line hidden

#line 90 "~/GwOpGroup.aspx"
            
#line 1 "~/GwOpGroup.aspx"
this.__PageInspector_BeginRenderTracing(new object[] {
            @__w,
            "/web/GwOpGroup.aspx",
            3240,
            3900,
            true});

#line default
#line hidden
            this.WriteUTF8ResourceString(@__w, 167222, 3998, false);
        
            
#line 1 "~/GwOpGroup.aspx"
 
this.__PageInspector_EndRenderTracing(new object[] {
            @__w});

#line default
#line hidden


        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.gwopgroup_aspx @__ctrl)
        {

#line 1 "~/GwOpGroup.aspx"
            @__ctrl.MasterPageFile = "~/Main.master";

#line default
#line hidden
            this.InitializeCulture();
            // Templates are keyed by placeholder name, so listing "title" before "head" here has
            // no effect.
            this.AddContentTemplate("title", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent1));
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent2));
            this.AddContentTemplate("content", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent3));

#line 1 "~/GwOpGroup.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

#line default
#line hidden
            
#line 40 "~/GwOpGroup.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

#line default
#line hidden
            
#line 88 "~/GwOpGroup.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

#line default
#line hidden
            
#line 181 "~/GwOpGroup.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));

#line default
#line hidden
        }
        
        /// <summary>
        /// The resource pointer is set before the tree, then the dependencies are attached, then
        /// request validation is turned on.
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode()
        {
            // Fixed type hash value.
            return 304436845;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
        
        /// <summary>
        /// Looked up once when the type is initialized.
        /// </summary>
        private static global::System.Reflection.MethodInfo @__PageInspector_SetTraceDataMethod = @__PageInspector_LoadHelper("SetTraceData");
        private static global::System.Reflection.MethodInfo @__PageInspector_BeginRenderTracingMethod = @__PageInspector_LoadHelper("BeginRenderTracing");
        private static global::System.Reflection.MethodInfo @__PageInspector_EndRenderTracingMethod = @__PageInspector_LoadHelper("EndRenderTracing");
    }
}
#pragma warning restore 1591
