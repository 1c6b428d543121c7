/*
 * Serves an admin page whose head holds a title, two stylesheet links and a block of markup taken
 * from a string resource, and whose body holds only an empty div with id treeList. The code-behind
 * class checks the caller's right when the page loads. Its ASP subclass builds the fixed control
 * tree and handles the request. The first constructed instance loads the shared string resource
 * and file dependencies into static fields. FrameworkInitialize then points the page at that
 * resource before building the tree, so construction must come first.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

/// <summary>
/// Implementing IRequiresSessionState makes ASP.NET load read-write session state before the page
/// runs.
/// </summary>
public class Admin_c_AreaManger : Sysanix.BLL.AdminBasePage, global::System.Web.SessionState.IRequiresSessionState {
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    /// <summary>
    /// This is an explicit cast of the context profile, so a profile of another type throws
    /// InvalidCastException on access.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return ((global::System.Web.HttpApplication)(this.Context.ApplicationInstance));
        }
    }

    protected void Page_Load(object sender, EventArgs e) {
        // Runs before any control reads data; the call is handed the current context and the
        // area-management right, and the page has no other check of its own, so moving or removing it leaves the area
        // tree page open to any session.
        base.TestPurview(HttpContext.Current, (int)Sysanix.Common.CommonEnum.user_purview.行政区域管理);
    }
}

#pragma warning disable 1591

namespace ASP {
    /// <summary>
    /// admin_c_areamanger_aspx
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class admin_c_areamanger_aspx : global::Admin_c_AreaManger, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance; false until the first constructor fills the two static fields
        /// below.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Read once and handed to SetStringResourcePointer on each request, so the resource-based
        /// literal in the head can be read.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// The wrapped dependencies for the .aspx and .cs files, built once and registered on each
        /// instance.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public admin_c_areamanger_aspx() {
            this.AppRelativeVirtualPath = "~/Admin/c/AreaManger.aspx";
            // Only the first construction reads the resource and builds the dependency array;
            // later instances reuse the static values.
            if ((global::ASP.admin_c_areamanger_aspx.@__initialized == false)) {
                global::ASP.admin_c_areamanger_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                dependencies = new string [2];
                dependencies[0] = "~/Admin/c/AreaManger.aspx";
                dependencies[1] = "~/Admin/c/AreaManger.aspx.cs";
                // AddWrappedFileDependencies registers these in FrameworkInitialize, so a change
                // to either file invalidates the built page.
                global::ASP.admin_c_areamanger_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.admin_c_areamanger_aspx.@__initialized = true;
            }
            // Unlike the block above, this runs on every construction; Server.ScriptTimeout is
            // measured in seconds.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// @__BuildControl__control2
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("地区管理"));

            return @__ctrl;
        }
        
        /// <summary>
        /// @__BuildControl__control3
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("media", "all");
            // The href is relative to the page folder ~/Admin/c/, so it resolves to
            // ~/Admin/js/ext/resources/css/ext-all.css and breaks if the page moves to another
            // depth.
            @__ctrl.Href = "../js/ext/resources/css/ext-all.css";
            return @__ctrl;
        }
        
        /// <summary>
        /// @__BuildControl__control4
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("media", "all");
            // Resolves the same way, to ~/Admin/css/ext-common.css.
            @__ctrl.Href = "../css/ext-common.css";
            return @__ctrl;
        }
        
        /// <summary>
        /// @__BuildControlHead1
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControlHead1() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::Admin_c_AreaManger ctrl = ((global::Admin_c_AreaManger)(this));
            // Storing the head in the Head1 field lets the code-behind class reach it.
            this.@Head1 = @__ctrl;
            @__ctrl.ID = "Head1";
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control2();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Takes 377 characters from offset 0 of the string resource, flagged as ASCII-only. It
            // sits between the two stylesheet links because children render in the order they are
            // added.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 377, true));
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl3);
            return @__ctrl;
        }
        
        /// <summary>
        /// @__BuildControlTree
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.admin_c_areamanger_aspx @__ctrl) {
            // Culture is set before any child control is created.
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                    "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.or" +
                    "g/1999/xhtml\">\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControlHead1();
            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body>\r\n    <div id=\"treeList\" style=\"margin-top:8px; width:300px\">\r\n    \r\n" +
                    "    </div>\r\n</body>\r\n</html>\r\n"));

        }
        
        /// <summary>
        /// FrameworkInitialize
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The resource pointer must be set before the tree is built, because building the head
            // reads the resource.
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.admin_c_areamanger_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.admin_c_areamanger_aspx.@__fileDependencies);
            // Turns on request validation, which checks form, query string and cookie values when
            // they are read, after the tree exists.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// GetTypeHashCode
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed value that the framework uses to identify this page type, for
            // example when checking view state.
            return 1060532640;
        }
        
        /// <summary>
        /// ProcessRequest
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Hands the request to the base page, which runs the lifecycle that includes
            // Page_Load.
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
