/*
 * Writes a c_depot list from DepotBLL.GetModelList, wrapped in a Page with success set true, to
 * the response as JSON.
 */
using System.Collections.Generic;
using System.Web;
using Sysanix.Model;
using Sysanix.BLL.c;
using Newtonsoft.Json;
using Sysanix.BLL;
using Sysanix.Common;
public class getAllDepot : IHttpHandler 
{
    DepotBLL bll = new DepotBLL();
    public void ProcessRequest(HttpContext context)
    {
        Page<c_depot> page = new Page<c_depot>();
        List<c_depot> list = bll.GetModelList("");
        page.root = list;
        page.success = true;    
        context.Response.ContentType = "text/json";
        context.Response.Write(JavaScriptConvert.SerializeObject(page));
    }
    public bool IsReusable
    {
        get
        {
            // False stops ASP.NET from reusing this handler instance, so the bll field is not
            // shared across requests.
            return false;
        }
    }
    
}
