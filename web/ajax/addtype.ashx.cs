/*
 * Adds a product type over AJAX: a non-empty parent id and name plus a passing purview check lead
 * to a BLL insert, and either outcome is written back as a JSON success flag and message.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.Model;

public class AddType : IHttpHandler, IRequiresSessionState 
{

    Sysanix.BLL.products.ProductsTypeBLL bll = new Sysanix.BLL.products.ProductsTypeBLL();


    public void ProcessRequest(HttpContext context)
    {
        string parent_type_id = context.Request["parent_id"];//父节点ID
        string type_name = context.Request["type.type_name"];//类型名称
        string type_desc = context.Request["type.description"];//类型描述
        Sysanix.Common.PageSuccess m = new Sysanix.Common.PageSuccess();

        if (parent_type_id != null && !"".Equals(parent_type_id) &&
            type_name != null && !"".Equals(type_name) &&
            bll.isHavePurview(context, 9))//当父节点项不为空
        {
            // The literal "root" is stored as parent id 1.
            if ("root".Equals(parent_type_id))
            {
                parent_type_id = "1";
            }

            //添加类型信息
            products_type typemodel = new products_type();
            typemodel.description = type_desc;
            typemodel.type_name = type_name;
            // A non-numeric id such as "abc" makes int.Parse throw, so no JSON reply is written.
            typemodel.parent_id = int.Parse(parent_type_id);
            typemodel.state = 0;

            bll.Add(typemodel);

            m.success = true;
            m.msg = "添加成功！";
        }
        else
        {
            m.success = false;
            m.msg = "参数有误！";

        }
        context.Response.ContentType = "application/x-json";
        context.Response.Charset = "utf-8";
        context.Response.Write(Newtonsoft.Json.JavaScriptConvert.SerializeObject(m));
    }

    public bool IsReusable
    {
        get
        {
            // False makes ASP.NET create a handler per request, so the bll field is never shared
            // between requests.
            return false;
        }
    }
}
