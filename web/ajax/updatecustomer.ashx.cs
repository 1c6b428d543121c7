/*
 * Handles a request to edit a customer. It reads the fields from the request and checks that the
 * id, username, password and name pass StringPlus.checkValue and that bll.isHavePurview(context,
 * 11) allows the edit. It then loads the record by id and refuses an email that belongs to another
 * record. Otherwise it overwrites the record, saves it and answers with a PageSuccess serialized
 * as JSON.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.BLL.c;
using Sysanix.Model;
using Sysanix.Common;
using Newtonsoft.Json;

public class UpdateCustomer : IHttpHandler, IRequiresSessionState
{
    /// <summary>
    /// The handler creates its own CustomerBLL, and IsReusable returns false, so no instance serves
    /// more than one request.
    /// </summary>
    private CustomerBLL bll = new CustomerBLL();
    public void ProcessRequest(HttpContext context)
    {
        string c_id = context.Request["c.id"];
        string c_username = context.Request["c.username"];
        string c_password = context.Request["c.password"];
        // The type is fixed at 1 for every edit, whatever the request holds.
        int c_types = 1;
        string c_name = context.Request["c.c_name"];
        string c_code = context.Request["c.c_code"];
        string c_tariffline = context.Request["c.tariffline"];
        string c_tel = context.Request["c.tel"];
        string c_mobile = context.Request["c.mobile"];
        string c_email = context.Request["c.email"];
        string c_link_men = context.Request["c.link_men"];
        string c_address = context.Request["c.address"];
        string c_account_info = context.Request["c.account_info"];
        string c_prestige_info = context.Request["c.prestige_info"];
        string c_remark = context.Request["c.remark"];
        string c_rank = context.Request["c.rank"];
        PageSuccess pageSuc = new PageSuccess();
        if (StringPlus.checkValue(c_id) && StringPlus.checkValue(c_username) && StringPlus.checkValue(c_password) && StringPlus.checkValue(c_name) && bll.isHavePurview(context,11))
        {
            // int.Parse throws on a non-numeric id, and nothing in this method catches it.
            c_customer model = bll.GetModel(int.Parse(c_id));
            if (model == null)
            {
                pageSuc.success=false;
                pageSuc.msg = "用户不存在";
            }
            else if (!"".Equals(c_email) && !model.email.Equals(c_email) && bll.IsExistsByEmail(c_email))
            {
                // Reached when the email is non-empty, differs from the stored one and
                // IsExistsByEmail finds it. An empty or unchanged email skips the lookup.
                pageSuc.success = false;
                pageSuc.msg = "邮箱已经存在";
            }
            else
            {
                // Each field below is replaced by its request value. A field absent from the
                // request becomes null.
                model.account_info = c_account_info;
                model.address = c_address;
                model.c_code = c_code;
                model.c_name = c_name;
                model.email = c_email;
                model.link_men = c_link_men;
                model.mobile = c_mobile;
                model.password = c_password;
                model.prestige_info = c_prestige_info;
                // When c_rank fails checkValue, the stored rank is kept.
                model.rank = StringPlus.checkValue(c_rank) ? int.Parse(c_rank) : model.rank;
                model.remark = c_remark;
                // Every successful edit resets state to 0.
                model.state = 0;
                model.tariffline = c_tariffline;
                model.tel = c_tel;
                model.types = c_types;
                bll.Update(model);
                pageSuc.success=true;
                pageSuc.msg = "修改成功";
            }
        }
        else
        {
            pageSuc.success = false;
            pageSuc.msg = "数据填写不完整";
        }
        // All three branches end here, so every response is a JSON PageSuccess.
        context.Response.ContentType = "text/json";
        context.Response.Write(JavaScriptConvert.SerializeObject(pageSuc));
    }
 
    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
