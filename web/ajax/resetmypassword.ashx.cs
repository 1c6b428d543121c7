/*
 * Changes the signed-in user's password. It reads the user name through BaseLogin, checks the
 * posted old password against the stored one, and saves the new one through SysUserBLL. Every
 * branch fills one PageSuccess, which is written back as JSON.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.BLL;
using Sysanix.Model;
using Sysanix.Common;
using Newtonsoft.Json;

public class resetMyPassWord : IHttpHandler, IRequiresSessionState
{
    private SysUserBLL bll = new SysUserBLL();
    public void ProcessRequest(HttpContext context)
    {
        string user_name = BaseLogin.getUserName(context);
        string oldpw = context.Request["oldpw"];
        string newpw = context.Request["newpw"];
        PageSuccess result = new PageSuccess();
        // All three values must be non-null and non-empty; whitespace-only values still pass this
        // check.
        if(user_name != null && !"".Equals(user_name) && oldpw != null && !"".Equals(oldpw) && newpw != null && !"".Equals(newpw))
        {
            sys_user user = bll.GetModel(user_name);
            if(user != null)
            {
                // Only the old password is trimmed before comparing; the new one is stored exactly
                // as sent.
                if (user.password.Equals(oldpw.Trim()))
                {
                    user.password = newpw;
                    bll.Update(user);
                    result.success = true;
                    result.msg = "修改成功！";
                }
                else
                {
                    result.success = false;
                    result.msg = "原密码不正确！";
                }
            }
            else
            {
                result.success = false;
                result.msg = "用户不存在！";
            }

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

    /// <summary>
    /// False makes ASP.NET create a new handler, with its own SysUserBLL, for each request.
    /// </summary>
    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
