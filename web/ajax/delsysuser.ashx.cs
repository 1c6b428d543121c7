/*
 * Deletes the system user named by the "username" request value when the permission check passes,
 * then writes a JSON success flag and message.
 */
using System.Web;
 
using Sysanix.BLL;



///:  请使用  引用 Newtonsoft.Json.dll
using  Newtonsoft.Json;




using Sysanix.Common;



public class DelSysUser : IHttpHandler,System.Web.SessionState.IRequiresSessionState
{
    SysUserBLL bll = new SysUserBLL();
    public void ProcessRequest(HttpContext context)
    {
        
        string username = context.Request["username"];
        Sysanix.Common.PageSuccess pageSuccess = new Sysanix.Common.PageSuccess();

        // A missing username and a failed permission check give the same failure message.
        if (username != null && bll.isHavePurview(context, 1))
        {
             bll.Delete(username);
             pageSuccess.success = true;
        }
        else
        {
             pageSuccess.success = false;
             pageSuccess.msg = "权限有误！"; 
        }
        context.Response.ContentType = "application/x-json";
        context.Response.Charset = "utf-8";
        context.Response.Write(JavaScriptConvert.SerializeObject(pageSuccess));

    }

    public bool IsReusable
    {
        get
        {
            // False means the handler instance is not reused across requests.
            return false;
        }
    }
}
