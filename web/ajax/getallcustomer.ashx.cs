/*
 * Answers a request with JSON of the c_customer records whose c_name contains the coutomer_name
 * parameter, optionally narrowed to an integer state, wrapped in a Page marked successful.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.BLL.c;
using Sysanix.Common;
using Sysanix.Model;
using System.Collections.Generic;
using Newtonsoft.Json;

public class getAllCustomer : IHttpHandler
{
    /// <summary>
    /// 业务逻辑
    /// </summary>
    CustomerBLL bll = new CustomerBLL();

    public void ProcessRequest(HttpContext context)
    {
        // 封装集合部件
        Page<c_customer> page = new Page<c_customer>();
        String state = context.Request["state"];
        String name = context.Request["coutomer_name"];
        string sql = "";
        if (name == null)
        {
            name = "";
        }
        // Doubling single quotes keeps the name inside the SQL string literal; a missing name
        // yields '%%', which matches every non-null c_name.
        sql = "c_name like '%" + name.Replace("'", "''") + "%'";
        int stateValue;
        // A non-numeric state such as "abc" is ignored rather than rejected, leaving only the name
        // filter.
        if (state != null && !"".Equals(state) && int.TryParse(state, out stateValue))
        {
            sql = sql + " and state=" + stateValue;
        }
        List<c_customer> list = bll.GetModelList(sql);
        page.root = list;
        page.success = true;
        context.Response.ContentType = "text/json";
        context.Response.Write(JavaScriptConvert.SerializeObject(page));
    }

    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
