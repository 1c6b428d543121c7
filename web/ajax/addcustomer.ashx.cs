/*
 * Creates a customer from posted form fields prefixed "c." and answers with a serialized
 * PageSuccess object. Username, password and name must pass StringPlus.checkValue and the caller
 * must hold purview 11. A taken username or a taken non-empty email gives a failure message.
 * Otherwise a c_customer is filled and passed to CustomerBLL.Add. IRequiresSessionState makes
 * session state available in the context handed to the purview check.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;
using Sysanix.Common;
using Sysanix.BLL.c;
using Sysanix.Model;

public class addCustomer : IHttpHandler, System.Web.SessionState.IRequiresSessionState
{
    //客户
    private CustomerBLL bll = new CustomerBLL();
    public void ProcessRequest(HttpContext context)
    {
        string username = context.Request["c.username"];
        string password = context.Request["c.password"];
        // Every customer added here gets types 1.
        int type = 1;
        string c_name = context.Request["c.c_name"];
        string c_code = context.Request["c.c_code"];
        string tariffline = context.Request["c.tariffline"];
        string tel = context.Request["c.tel"];
        string mobile = context.Request["c.mobile"];
        string email = context.Request["c.email"];
        string link_men = context.Request["c.link_men"];
        string address = context.Request["c.address"];
        string account_info = context.Request["c.account_info"];
        string prestige_info = context.Request["c.prestige_info"];
        string remark = context.Request["c.remark"];
        string rank = context.Request["c.rank"];
        PageSuccess success = new PageSuccess();

        //用户名和密码不为空
        if (StringPlus.checkValue(username) && StringPlus.checkValue(password) && StringPlus.checkValue(c_name) && bll.isHavePurview(context, 11))
        {
            //判断是否存在该用户名
            if (bll.IsExistsByUserName(username))
            {
                // The username is checked before the email, so when both are taken only the
                // username message is returned.
                success.success = false;
                success.msg = "用户名已经存在";
            }
            else if (!"".Equals(email) && bll.IsExistsByEmail(email))
            {
                // Only an empty string skips the email lookup; a missing field is null, so
                // "".Equals gives false and IsExistsByEmail still runs.
                success.success = false;
                success.msg = "邮箱已经存在";
            }
            else
            {
                c_customer customer = new c_customer();
                customer.account_info = account_info;
                customer.address = address;
                customer.c_code = c_code;
                customer.c_name = c_name;
                customer.email = email;
                customer.link_men = link_men;
                customer.mobile = mobile;
                customer.password = password;
                customer.prestige_info = prestige_info;
                // "3" gives rank 3 and an empty or missing rank gives 0; a non-numeric value makes
                // int.Parse throw, so no JSON is written.
                customer.rank = StringPlus.checkValue(rank) ? int.Parse(rank) : 0;
                customer.remark = remark;
                customer.state = 0;
                customer.tariffline = tariffline;
                customer.tel = tel;
                customer.username = username;
                customer.types = type;
                // Add's outcome is not inspected; success is reported once the call returns.
                bll.Add(customer);
                success.success = true;
                success.msg = "添加成功";
            }
        }
        else
        {
            success.success = false;
            success.msg = "数据填写不完整";
        }
        context.Response.ContentType = "text/json";
        context.Response.Write(JavaScriptConvert.SerializeObject(success));
    }

    public bool IsReusable
    {
        get
        {
            // Returning false gives each request its own handler, so the bll field is not shared
            // between requests.
            return false;
        }
    }
}
