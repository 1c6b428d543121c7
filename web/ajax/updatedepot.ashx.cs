/*
 * Renames a depot and sets its numeric state from three request values, then replies with a JSON
 * success flag. The depot is loaded by id, changed and saved through one DepotBLL only when all
 * three values are non-empty and the purview check passes.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using Sysanix.BLL;
using Sysanix.Common;
using Sysanix.Model;
using Sysanix.BLL.c;

public class UpdateDepot : IHttpHandler, System.Web.SessionState.IRequiresSessionState
{
    private DepotBLL bll = new DepotBLL();

    public bool IsReusable
    {
        get
        {
            // False makes ASP.NET create a new handler, and so a new DepotBLL, for each request.
            return false;
        }
    }

    public void ProcessRequest(HttpContext context)
    {
        // Get request parameters
        string depotId = context.Request["depot.depot_id"];
        string depotName = context.Request["depot.depot_name"];
        string state = context.Request["depot.state"];
        // Prepare response object
        Sysanix.Common.PageSuccess pageSuccess = new Sysanix.Common.PageSuccess();
        // Check input and authorization
        if ((depotId != null && !"".Equals(depotId)) && (depotName != null && !"".Equals(depotName)) && (state != null && !"".Equals(state))
            && bll.isHavePurview(context, 4))
        {
            // A non-numeric id makes int.Parse throw here, so no JSON reply is written.
            Sysanix.Model.c_depot depot = bll.GetModel(int.Parse(depotId));
            if (depot != null)
            {
                depot.depot_name = depotName;
                // A non-numeric state throws before Update, leaving the stored depot unchanged.
                depot.state = int.Parse(state);
                bll.Update(depot);
            }
            // No depot with the id means nothing was updated, and the reply carries false.
            pageSuccess.success = depot != null;
        }
        else
        {
            pageSuccess.success = false;
        }
        context.Response.ContentType = "text/json";
        context.Response.Write(JavaScriptConvert.SerializeObject(pageSuccess));
    }
}
