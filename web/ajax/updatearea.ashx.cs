/// <summary>
/// Renames an area record, taking the new name from the request's "area.text" value and the record
/// key from "area.id", through the area business layer, then writes a JSON PageSuccess reply;
/// IRequiresSessionState gives the purview check session access.
/// </summary>
public class updateArea : System.Web.IHttpHandler, System.Web.SessionState.IRequiresSessionState {
    private Sysanix.BLL.c.areaBLL bll = new Sysanix.BLL.c.areaBLL();

    public void ProcessRequest(System.Web.HttpContext context) {
        Sysanix.Common.PageSuccess ps = new Sysanix.Common.PageSuccess();
        string name = context.Request["area.text"];
        string id = context.Request["area.id"];
        // The record is loaded and renamed only when both fields are non-empty and
        // the area-management right passes; otherwise success is set false.
        if (name != null && !"".Equals(name) && id != null && !"".Equals(id) && bll.isHavePurview(context, (int)Sysanix.Common.CommonEnum.user_purview.行政区域管理)) {
            // A non-numeric id makes int.Parse throw before any reply is written.
            Sysanix.Model.c_area m = bll.GetModel(int.Parse(id));
            if (m != null) {
                m.area_name = name;
                bll.Update(m);
                ps.success = true;
            }
        } else {
            ps.success = false;
        }
        context.Response.ContentType = "text/json";
        context.Response.Write(Newtonsoft.Json.JavaScriptConvert.SerializeObject(ps));
    }

    public bool IsReusable {
        get {
            // False makes ASP.NET create a handler, and so a new bll, per request.
            return false;
        }
    }
}
