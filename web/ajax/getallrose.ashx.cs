/*
 * Answers a request with the sys_rose list from SysRoseBLL, wrapped in a Page object whose root
 * holds the records and whose success flag is set, serialized as JSON.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using Sysanix.BLL;
using Sysanix.Model;
using Sysanix.Common;
using Newtonsoft.Json;

public class GetAllRose : IHttpHandler
{
    SysRoseBLL bll = new SysRoseBLL();
    public void ProcessRequest(HttpContext context)
    {
        Page<sys_rose> page = new Page<sys_rose>();
        List<sys_rose> listdata = bll.GetModelList("");
        page.root = listdata;
        page.success = true;
        context.Response.ContentType = "text/json";
        context.Response.Write(JavaScriptConvert.SerializeObject(page));
    }
    public bool IsReusable
    {
        // Returning false keeps ASP.NET from reusing this instance, so the bll field is not shared
        // between requests.
        get { return false; }
    }
}
