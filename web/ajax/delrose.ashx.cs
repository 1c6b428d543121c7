/*
 * Deletes the record whose numeric id arrives in the rose_rid request value, once the caller
 * passes the permission check with level 3, and answers with a serialized PageSuccess object whose
 * success flag and message report the outcome.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Sysanix.BLL;
using Sysanix.Common;
using Newtonsoft.Json;

public class DelRose : IHttpHandler, IRequiresSessionState
{
    SysRoseBLL bll = new SysRoseBLL();
    public void ProcessRequest(HttpContext context)
    {
        String id = context.Request["rose_rid"];
        PageSuccess ps = new PageSuccess();
        // Failing the permission check returns the same response as a missing or non-numeric id.
        if (id != null && PageValidate.IsNumber(id) && bll.isHavePurview(context,3))
        {
            Boolean result = bll.Delete(int.Parse(id));
            if (result)
            {
                ps.success = true;
                ps.msg = "修改成功！";
            }
            else
            {
                ps.success = false;
                ps.msg = "修改失败！";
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
            // Returning false makes ASP.NET create a new handler, with its own bll, for each
            // request.
            return false;
        }
    }
}
