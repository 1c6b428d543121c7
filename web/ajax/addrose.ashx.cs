/*
 * Creates a sys_rose record from the request fields rose.rose_name and rose.des, then writes a
 * JSON reply holding a success flag and a message.
 */
using Sysanix.BLL;
using Sysanix.Common;
using Sysanix.Model;
using Newtonsoft.Json;
using System;
using System.Web;
using System.Web.SessionState;

public class AddRose : IHttpHandler, IRequiresSessionState
{

      SysRoseBLL bll = new SysRoseBLL();

    public void ProcessRequest(HttpContext context)
    {
        string rose_name = context.Request["rose.rose_name"];
        string des = context.Request["rose.des"];
        PageSuccess result = new PageSuccess();
        // Because of short-circuiting, isHavePurview runs only for a non-empty name; a missing
        // name, an empty name or a failed check all get the same failure reply, while a null des
        // is stored as given.
        if (rose_name != null && !"".Equals(rose_name) && bll.isHavePurview(context, 3))
        {
            sys_rose model = new sys_rose();
            model.rose_name = rose_name;
            model.des = des;
            bll.Add(model);
            // Success is set only after bll.Add returns, so an exception there skips the JSON
            // reply.
            result.success = true;
            result.msg = "添加成功！";
        }
        else
        {
            result.success = false;
            result.msg = "参数有误！";
        }
        context.Response.ContentType = "application/x-json";
        context.Response.Charset = "utf-8";
        context.Response.Write(JavaScriptConvert.SerializeObject(result));
    }

    public bool IsReusable
    {
        get
        {
            // A new handler instance is made per request, so the shared bll field is not reused
            // across requests.
            return false;
        }
    }
}
