using System;
using System.Web;
using Sysanix.Model;
using Sysanix.BLL.c;
using Sysanix.Common;
using System.Web.SessionState;
using Newtonsoft.Json;
public class delArea :IHttpHandler,IRequiresSessionState
{
    areaBLL dal = new areaBLL();

    public void ProcessRequest(HttpContext context)
    {
        PageSuccess success = new PageSuccess();
        string areaId = context.Request["areaId"];
        string parentId = context.Request["parentId"];   
        // Both values must be present and non-empty and the caller must hold the delete
        // permission; otherwise nothing is stored and the reply carries false.
        if (areaId != null && !"".Equals(areaId) && parentId != null && !"".Equals(parentId) && dal.isHavePurview(context,AllEnums.PingtaiRoleDelete))
        {
            c_area area = new c_area();
            // The areaId request value becomes the area name.
            area.area_name = areaId;
            // The client sends "root" for a top-level parent, which is stored as parent 1.
            if ("root".Equals(parentId))
            {
                parentId = "1";
            }
            // A non-numeric parent id makes int.Parse throw before anything is added.
            area.parent_id = int.Parse(parentId);
            dal.Add(area);
            success.success = true;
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
