/*
 * Creates a system user from an HTTP request. It reads the "user."-prefixed request fields,
 * requires five of them plus a permission check through SysUserBLL, and rejects a username that
 * already exists. Otherwise it builds and stores a sys_user, then writes a PageSuccess result
 * serialized as JSON.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.Common;
using Sysanix.Model;
using Sysanix.BLL;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

public class AddSysUser : IHttpHandler, IRequiresSessionState
{
    SysUserBLL bll = new SysUserBLL();
    public void ProcessRequest(HttpContext context)
    {
        String rid = context.Request["user.rid"];
        String username = context.Request["user.username"];
        String password = context.Request["user.password"];
        String realname = context.Request["user.realname"];
        String department = context.Request["user.department"];
        String qq = context.Request["user.qq"];
        String email = context.Request["user.email"];
        String tel = context.Request["user.tel"];
        String state = context.Request["user.state"];

        PageSuccess ps = new PageSuccess();
        // Department, qq, email and tel may be null. The permission check with code 1 runs only
        // when all five required fields are present.
        if (rid != null
            && username != null
            && password != null
            && realname != null
            && state != null
            && bll.isHavePurview(context, 1))
        {
            // Looking up by username is the duplicate check; a null result means the name is free.
            sys_user su = bll.GetModel(username);
            if (su == null)
            {
                su = new sys_user();
                su.department = department;
                su.email = email;
                su.password = password;
                su.qq = qq;
                su.realname = realname;
                // int.Parse throws on a non-numeric rid or state, so the JSON reply below is never
                // written for such input.
                su.rid = int.Parse(rid);
                su.state = int.Parse(state);
                su.tel = tel;
                su.username = username;
                bll.Add(su);
                ps.success = true;
                ps.msg = "添加成功！";

            }
            else
            {
                ps.success = false;
                ps.msg = "用户名已经存在！";
            }
        }
        else
        {
            ps.success = false;
            ps.msg = "参数有误！";
        }
        context.Response.ContentType = "application/x-json";
        context.Response.Charset = "utf-8";
        context.Response.Write(JavaScriptConvert.SerializeObject(ps));
    }

    public bool IsReusable
    {
        get
        {
            // Returning false tells ASP.NET not to reuse this handler instance for other requests.
            return false;
        }
    }
}
