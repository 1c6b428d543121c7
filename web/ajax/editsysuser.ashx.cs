/*
 * Edits a stored user: when the required request fields are present and bll.isHavePurview(context,
 * 1) passes, it loads the user by username, overwrites its fields and saves it with bll.Update.
 * Each branch ends by writing a PageSuccess object as JSON.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.Model;
using Sysanix.BLL;
using Sysanix.Common;

public class EditSysUser : IHttpHandler, IRequiresSessionState
{
    /// <summary>
    /// Each handler instance gets its own BLL object, and IsReusable returns false, so instances
    /// are not shared across requests.
    /// </summary>
    private SysUserBLL bll = new SysUserBLL();
    public void ProcessRequest(HttpContext context)
    {
        string rid = context.Request["user.rid"];
        string username = context.Request["user.username"];
        string password = context.Request["user.password"];
        string realname = context.Request["user.realname"];
        string department = context.Request["user.department"];
        string qq = context.Request["user.qq"];
        string email = context.Request["user.email"];
        string tel = context.Request["user.tel"];
        string state = context.Request["user.state"];
        PageSuccess page = new PageSuccess();
        // Department, qq, email and tel are optional and may be stored as null; && short-circuits,
        // so the purview check runs only once every required field is present.
        if (rid != null && username != null && password != null && realname != null && state != null && bll.isHavePurview(context, 1))
        {

            sys_user user = bll.GetModel(username);
            if (user != null)
            {
                user.department = department;
                user.email = email;
                user.password = password;
                user.qq = qq;
                user.realname = realname;
                // Int32.Parse throws on a non-numeric rid or state, so Update is never reached and
                // no JSON is written.
                user.rid = Int32.Parse(rid);
                user.state = Int32.Parse(state);
                user.tel = tel;
                user.username = username;
                bll.Update(user);
                page.success = true;
                page.msg = "修改成功！";
            }
            else
            {
                page.success = false;
                page.msg = "用户不存在！";
            }

        }
        else
        {
            page.success = false;
            page.msg = "参数有误！";
        }
        context.Response.ContentType = "application/x-json";
        context.Response.Charset = "utf-8";
        context.Response.Write(Newtonsoft.Json.JavaScriptConvert.SerializeObject(page));
    }

    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
