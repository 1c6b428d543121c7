/*
 * Handles an AJAX request that adds a named area under a parent area, but only when both inputs
 * are non-empty and the purview check passes. It replies with a JSON object whose success flag
 * reports whether the add ran.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.Model;
using Sysanix.Common;

public class addArea : IHttpHandler, IRequiresSessionState
{
    Sysanix.BLL.c.areaBLL bll = new Sysanix.BLL.c.areaBLL();
    public void ProcessRequest(HttpContext context)
    {
        PageSuccess ps = new PageSuccess();
        String area_name = context.Request["area.text"];
        String parent_id = context.Request["parentId"];
        // A missing or empty field, or a failed purview check, skips the insert and sends success
        // false.
        if (area_name != null && !"".Equals(area_name) && parent_id != null && !"".Equals(parent_id) && bll.isHavePurview(context, (int)Sysanix.Common.CommonEnum.user_purview.行政区域管理))
        {
            c_area model = new c_area();
            model.area_name = area_name;
            // The literal "root" stands for parent id 1, so a new top-level area is stored under
            // id 1.
            if ("root".Equals(parent_id))
            {
                parent_id = "1";
            }
            model.parent_id = int.Parse(parent_id);
            bll.Add(model);
            ps.success = true;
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
