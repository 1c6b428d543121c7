public class Dellogistics : System.Web.IHttpHandler, System.Web.SessionState.IRequiresSessionState {
    public void ProcessRequest(System.Web.HttpContext context) {
        string id = context.Request["id"];
        Sysanix.Common.PageSuccess result = new Sysanix.Common.PageSuccess();
        int logisticsId;
        // Short-circuit order matters: the permission check runs only after id parses, and a
        // missing, empty or non-integer id fails without touching the store; e.g. "abc" or ""
        // gives success false.
        if (id != null && !"".Equals(id) && int.TryParse(id, out logisticsId) && bll.isHavePurview(context, 5)) {
            result.success = bll.Delete(logisticsId);
        } else {
            result.success = false;
        }
        context.Response.ContentType = "text/json";
        context.Response.Write(Newtonsoft.Json.JavaScriptConvert.SerializeObject(result));
    }
    /// <summary>
    /// False makes ASP.NET create a new handler per request, so the bll field is never shared
    /// across requests.
    /// </summary>
    public bool IsReusable {
        get {
            return false;
        }
    }
    private Sysanix.BLL.c.LogisticsBLL bll = new Sysanix.BLL.c.LogisticsBLL();
}
