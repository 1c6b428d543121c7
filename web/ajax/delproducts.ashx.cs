/*
 * Deletes the product named by the request's "id" parameter and writes a JSON object with a
 * success flag and a message, under the session.
 */
using System;
using System.Web;
using System.Web.SessionState;

using Sysanix.BLL.products;
using Sysanix.Common;

using Newtonsoft.Json;

public class DelProducts : IHttpHandler, IRequiresSessionState
{
    ProductsBLL bll = new ProductsBLL();

    public void ProcessRequest(HttpContext context)
    {
        String eid = context.Request["id"];
        PageSuccess pSuccess = new PageSuccess();
        int id;
        // Deletion runs only if id is non-empty, isHavePurview(context, 10) is true and id parses
        // as an int; any other case answers failure.
        if (eid != null&&!"".Equals(eid)&&bll.isHavePurview(context,10)&&int.TryParse(eid, out id))
        {
            pSuccess.success = bll.Delete(id);
            pSuccess.msg = pSuccess.success ? "删除成功！" : "删除失败！";
        }
        else
        {
            pSuccess.success = false;
            pSuccess.msg = "参数有误！";
        }
        context.Response.ContentType = "application/x-json";
        context.Response.Charset = "utf-8";
        context.Response.Write(JavaScriptConvert.SerializeObject(pSuccess));
    }

    public bool IsReusable
    {
        get
        {
            // With false, ASP.NET builds a new handler, with its own ProductsBLL, for each
            // request.
            return false;
        }
    }
}
