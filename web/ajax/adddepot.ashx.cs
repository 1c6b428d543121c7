/*
 * Creates a depot from the posted depot.depot_name value when isHavePurview with code 4 allows it,
 * then writes a JSON object whose success flag reports the outcome.
 */
using Sysanix.BLL;
using Sysanix.BLL.c;
using Sysanix.Common;
using Sysanix.Model;
using Newtonsoft.Json;
using System;
using System.Web;

public class AddDepot : IHttpHandler, System.Web.SessionState.IRequiresSessionState
{
    private DepotBLL bll = new DepotBLL();
    public void ProcessRequest(HttpContext context)
    {
        string depot_name = context.Request["depot.depot_name"];
        PageSuccess page = new PageSuccess();
        // The name is checked first, so the purview check runs only for a non-empty name; a
        // whitespace-only name still passes.
        if (depot_name != null && !"".Equals(depot_name) && bll.isHavePurview(context, 4))
        {
            c_depot de = new c_depot();
            de.depot_name = depot_name;
            de.state = 0;
            bll.Add(de);
            // This is set once Add returns without throwing.
            page.success = true;
        }
        else
        {
            page.success = false;
        }
        context.Response.ContentType = "text/json";
        context.Response.Write(JavaScriptConvert.SerializeObject(page));
    }

    public bool IsReusable
    {
        get
        {
            // Returning false makes ASP.NET create a new handler per request, so the bll field is
            // not shared between requests.
            return false;
        }
    }
}
