/*
 * Answers a request carrying "rid" with JSON: that role's resource rs_id values joined by commas
 * in msg, with success false when rid is absent.
 */
using System;
using System.Web;

public class GetSysRescourceByRoseId : System.Web.IHttpHandler
{
    Sysanix.BLL.SysRoseBLL bll = new Sysanix.BLL.SysRoseBLL();

    public void ProcessRequest(System.Web.HttpContext context)
    {
        String id = context.Request["rid"];
        string rids = "";
        Sysanix.Common.Page<Sysanix.Model.sys_resource> list = new Sysanix.Common.Page<Sysanix.Model.sys_resource>();
        if (id != null)
        {
            // A non-numeric rid makes int.Parse throw before any response is written.
            var all = bll.GetAllSysResourceByRoseID(int.Parse(id));
            for (int i = 0; i < all.Count; i++)
            {
                var item = all[i];
                // The first id gets no leading comma, so ids 3, 7, 9 give msg "3,7,9"; an empty
                // result leaves msg empty with success still true.
                if (i == 0)
                {
                    rids = item.rs_id + "";
                }
                else
                {
                    rids += "," + item.rs_id;
                }
            }
            list.msg = rids;
            list.success = true;
        }
        else
        {
            list.success = false;
        }
        context.Response.ContentType = "text/json";
        context.Response.Write(Newtonsoft.Json.JavaScriptConvert.SerializeObject(list));
    }

    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
