/*
 * Returns one page of system users as JSON, filtered by a partial match on realname, to callers
 * who pass the permission check with 1; other callers get an empty response. Paging values come
 * from the request and default to 20 rows from row 0.
 */
using System;
using System.Web;
using Sysanix.Model;

using System.Web.SessionState;
using Sysanix.BLL;
using Newtonsoft.Json;
using Sysanix.Common;
/// <summary>
/// 处理逻辑：分页代码
/// </summary>
public class GetSysUserByPage : IHttpHandler, IRequiresSessionState
{
    SysUserBLL bll = new SysUserBLL();
    public void ProcessRequest(HttpContext context)
    {

        string strLimit = context.Request["limit"];//每页显示多少行数据
        string strStart = context.Request["start"];//当前行数
        string realname = context.Request["realname"];//查询语句
        //不同的用户需要不同的操作权限
        if (bll.isHavePurview(context, 1))
        {
            // These defaults stay when a value is missing or not numeric, e.g. limit=abc keeps 20.
            int iLimit = 20;
            int iStart = 0;
            if ((strLimit != null) && (PageValidate.IsNumber(strLimit)))
            {
                iLimit = int.Parse(strLimit);
            }
            if ((strStart != null) && (PageValidate.IsNumber(strStart)))
            {
                iStart = int.Parse(strStart);
            }
            // An empty name gives like '%%', which matches every non-null realname.
            if (realname == null)
            {
                realname = "";
            }
            // Doubling single quotes keeps the name inside the SQL string literal, so O'Neil
            // becomes O''Neil.
            string strWhere = " realname like '%" + realname.Replace("'", "''") + "%'";
            //选取根据查询条件对数据进行分页后的数据
            Page<sys_user> p = bll.GetListByPage(iStart, iLimit, strWhere);

            context.Response.ContentType = "application/x-json";
            context.Response.Charset = "utf-8";
            //存取Json格式的字符串
            context.Response.Write(JavaScriptConvert.SerializeObject(p));

        }
    }

    public bool IsReusable
    {
        // Returning false means no handler instance, and so no SysUserBLL field, is reused for
        // another request.
        get { return false; }
    }
}
