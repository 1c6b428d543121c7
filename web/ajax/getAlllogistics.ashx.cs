using System.Collections.Generic;
using System.Web;
using Sysanix.Model;
using Sysanix.Common;
using Sysanix.BLL.c;

using Newtonsoft.Json;
public class getAlllogistics : IHttpHandler
{
   
    public void ProcessRequest(HttpContext context)
    {
      Page<c_logistics> pm = new Page<c_logistics>();

            pm.root = bll.GetModelList("");
            // success is always true here; if GetModelList throws, nothing is written and the
            // exception escapes the handler.
            pm.success = true;
         
            context.Response.ContentType = "text/json";
            context.Response.Write(JavaScriptConvert.SerializeObject(pm)); 
            
    }
    LogisticsBLL bll = new LogisticsBLL();
   
    public bool IsReusable
    {
        get
        {
            // Returning false gives each request its own handler, so the bll field is never shared
            // across requests.
            return false;
        }
    }
}
