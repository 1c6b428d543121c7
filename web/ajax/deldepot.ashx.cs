/*
 * Deletes the depot named by the depotId request value, but only when purview check 4 passes, and
 * writes back a JSON object whose success flag reports the outcome.
 */
using Sysanix.BLL.c;
using Sysanix.Common;
using System;
using System.Web;
using System.Web.SessionState;

public class DelDepot : IHttpHandler,IRequiresSessionState
{
    private DepotBLL bll = new DepotBLL();
    public void ProcessRequest(HttpContext context)
    {
        string value = context.Request["depotId"];
        PageSuccess ps = new PageSuccess();
        // A missing or empty depotId answers success false without calling the business layer.
        if (value != null && !"".Equals(value))
        {
            //验证权限
            if (bll.isHavePurview(context, 4))
            {
                ps.success = bll.Delete(int.Parse(value));
            }
            else
            {
                ps.success = false;
            }
        }
        else
        {
            ps.success = false;
        }
        context.Response.ContentType = "text/json";
        context.Response.Write(Newtonsoft.Json.JavaScriptConvert.SerializeObject(ps));
    }
    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
