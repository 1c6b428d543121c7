/*
 * Handles an AJAX request that renames a role record and sets its description from rose.rid,
 * rose.rose_name and rose.des. Validated input and the purview check gate a load, modify and save
 * through SysRoseBLL, and the outcome is returned as a serialized PageSuccess JSON object.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Sysanix.BLL;
using Newtonsoft.Json;
using Sysanix.Model;
using Sysanix.Common;

public class EditRose : IHttpHandler, System.Web.SessionState.IRequiresSessionState {
    
    private Sysanix.BLL.SysRoseBLL bll = new Sysanix.BLL.SysRoseBLL();
    
    public void ProcessRequest(System.Web.HttpContext context) {
        string roseId = context.Request["rose.rid"]; //角色id
        string rose_name = context.Request["rose.rose_name"]; //角色名称
        string des = context.Request["rose.des"]; //描述
        PageSuccess pageSuccess = new PageSuccess();
        // All checks must pass; isHavePurview runs only once the id is numeric and the name is
        // non-empty, while des may be null or empty.
        if(roseId != null && Sysanix.Common.PageValidate.IsNumber(roseId) && rose_name != null && !"".Equals(rose_name) && bll.isHavePurview(context,3))
        {
            sys_rose rose = bll.GetModel(int.Parse(roseId));
            // An id with no matching record yields failure without calling Update.
            if(rose != null)
            {
                rose.rose_name = rose_name;
                rose.des = des;
                bll.Update(rose);
                pageSuccess.success = true;    
                pageSuccess.msg = "修改成功！";
            }
            else
            {
                pageSuccess.success = false;
                pageSuccess.msg = "修改失败！";
            }
        }
        else
        {
           pageSuccess.success = false;
           pageSuccess.msg = "参数有误！";
        }
        // Every branch reaches here, so a JSON body is written even for bad input.
        context.Response.ContentType = "application/x-json";
        context.Response.Charset = "utf-8";
        context.Response.Write(JavaScriptConvert.SerializeObject(pageSuccess));
    }
    
    public bool IsReusable {
        get {
            return false;
        }
    }
}
