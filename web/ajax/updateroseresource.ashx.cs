/*
 * An HTTP handler that reads a rose id ("rid") and a resource list ("rsids") from the request and
 * passes them to UpdateRoseResource once a purview check at level 3 passes. It then writes a Page
 * object as JSON whose success flag tells whether the update ran.
 */
#pragma warning disable 1591

namespace ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.Hosting;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    public class updateRoseResource : System.Web.IHttpHandler, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Each request gets its own handler instance, because IsReusable returns false, so this
        /// BLL object is never shared between requests.
        /// </summary>
        Sysanix.BLL.SysRoseBLL bll = new Sysanix.BLL.SysRoseBLL();
        
        public void ProcessRequest(System.Web.HttpContext context) {
            string rid = context.Request["rid"];
            
            string rsids = context.Request["rsids"];
            
            Sysanix.Common.Page<Sysanix.Model.sys_resource> page = new Sysanix.Common.Page<Sysanix.Model.sys_resource>();
            
            // The purview check runs only when both values are present, because && short-circuits.
            // A missing value or a failed check gives success false.
            if (rid != null && rsids != null && bll.isHavePurview(context, 3))
            {
                
                bll.UpdateRoseResource(int.Parse(rid), rsids);
                
                page.success = true;
            }
            else
            {
                
                page.success = false;
            }
            
            // The reply is JSON on both paths, and the caller reads only the success flag.
            context.Response.ContentType = "text/json";
            
            context.Response.Write(Newtonsoft.Json.JavaScriptConvert.SerializeObject(page));
        }
        
        public bool IsReusable {
            get {
                return false;
            }
        }
    }
}
