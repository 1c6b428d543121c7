using System;
using System.Web;
using Sysanix.Model;
using Sysanix.BLL.c;
using Sysanix.Common;
using System.Web.SessionState;
using Newtonsoft.Json;
public class delArea :IHttpHandler,IRequiresSessionState
{
    areaBLL bll = new areaBLL();

    public void ProcessRequest(HttpContext context)
    {
        PageSuccess success = new PageSuccess();
        string areaId = context.Request["areaId"];
        string parentId = context.Request["parentId"];   
        // Both values must be present and non-empty and the caller must hold the delete
        // permission; otherwise nothing is deleted and the reply carries false.
        if (areaId != null && !"".Equals(areaId) && parentId != null && !"".Equals(parentId) && bll.isHavePurview(context,AllEnums.PingtaiRoleDelete))
        {
            // An area that still has sub-areas is not deleted and the reply carries false.
            success.success = bll.Delete(int.Parse(areaId));
        }
        else
        {
            success.success = false;
        }

        context.Response.ContentType = "text/json";
        context.Response.Write(JavaScriptConvert.SerializeObject(success));
    }

    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
