/*
 * Handles a request that renames a logistics record and replaces its description, then answers
 * with a JSON object whose success flag tells whether the update ran. The record is loaded by its
 * id, changed and saved through one LogisticsBLL instance.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.BLL;
using Sysanix.Model;
using Sysanix.Common;
using Sysanix.BLL.c;
using Newtonsoft.Json;

public class Updatelogistics : IHttpHandler, IRequiresSessionState
{
    private LogisticsBLL bll = new LogisticsBLL();
    public void ProcessRequest(HttpContext context)
    {
        string lid = context.Request["l.id"];
        string logistics_name = context.Request["l.logistics_name"];
        string description = context.Request["l.description"];
        PageSuccess jsonPage = new PageSuccess();
        // Id and name must both be non-empty and the caller must pass isHavePurview with 5;
        // description may be empty or null.
        if (lid != null && !lid.Equals("") && logistics_name != null && !logistics_name.Equals("") && bll.isHavePurview(context, 5))
        {
            c_logistics model = bll.GetModel(int.Parse(lid));
            if (model != null)
            {
                model.logistics_name = logistics_name;
                model.description = description;
                bll.Update(model);
            }
            // No record with the id means nothing was changed, and the reply carries false.
            jsonPage.success = model != null;
        }
        else
        {
            jsonPage.success = false;
        }
        context.Response.ContentType = "text/json";
        context.Response.Write(JavaScriptConvert.SerializeObject(jsonPage));
    }

    public bool IsReusable
    {
        get
        {
            // Returning false makes ASP.NET create a new handler for each request, so the bll
            // field is not shared between requests.
            return false;
        }
    }
}
