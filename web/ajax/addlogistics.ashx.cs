/*
 * Creates a logistics record from request fields when the name is non-empty and bll.isHavePurview
 * passes, then replies with a serialized PageSuccess flag.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.Common;

namespace Sysanix.Web
{
    /// <summary>
    /// addlogistics 的摘要说明
    /// </summary>
    public class Addlogistics : IHttpHandler,IRequiresSessionState
    {
        Sysanix.BLL.c.LogisticsBLL bll = new BLL.c.LogisticsBLL();

        public void ProcessRequest(HttpContext context)
        {
            string name = context.Request["l.logistics_name"];
            // Description is not checked, so it may be null and is stored as received.
            string description = context.Request["l.description"];
            PageSuccess success = new PageSuccess();
            // The && chain short-circuits, so isHavePurview is only called for a non-empty name; a
            // null or empty name gives success false.
            if (name != null && !"".Equals(name) && bll.isHavePurview(context, 5))
            {
                Sysanix.Model.c_logistics model = new Model.c_logistics();
                model.logistics_name = name;
                model.description = description;
                bll.Add(model);
                success.success = true;
            }
            else
            {
                success.success = false;
            }

            // Both branches reach here, so every request gets a JSON body.
            context.Response.ContentType = "text/json";
            context.Response.Write(Newtonsoft.Json.JavaScriptConvert.SerializeObject(success));
        }

        public bool IsReusable
        {
            get
            {
                // A new handler is created per request, which keeps the bll field unshared.
                return false;
            }
        }
    }
}
