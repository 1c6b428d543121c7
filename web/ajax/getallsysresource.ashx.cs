/*
 * Answers an HTTP request by putting the resource list from SysRoseBLL into a Page, marking it
 * successful, and writing it as JSON.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using Sysanix.Model;
using Newtonsoft.Json;
using Sysanix.BLL;
using Sysanix.Common;

public class GetAllSysResource : IHttpHandler
{

    private SysRoseBLL bll = new SysRoseBLL();


    public void ProcessRequest(HttpContext context)
    {
        
        Page<sys_resource> page = new Page<sys_resource>();
        List<sys_resource> list = bll.GetAllSysResource();
       
        page.success = true;
        page.root = list;
        context.Response.ContentType = "text/json";
        context.Response.Write(JavaScriptConvert.SerializeObject(page));
    }

    public bool IsReusable
    {
        get
        {
            // False gives each request its own handler instance, so the bll field is not shared
            // between requests.
            return false;
        }
    }
}
