/*
 * Serves one level of a product type tree as JSON. The request's id names the parent type: it is
 * parsed to an integer, falling back to 1, and the rows with that parent_id are loaded through the
 * BLL. getAllTypeString turns each row into a node object, recursing into any children already
 * held on the model, and the output is wrapped in brackets so the client receives an array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using Sysanix.BLL.products;
using System.Text;
using Sysanix.Model;

public class GetAllType : IHttpHandler
{

    private ProductsTypeBLL bll = new ProductsTypeBLL();

    public void ProcessRequest(HttpContext context)
    { 
        //获取父级的ID，实现无限级分类
        string id = context.Request["id"];
        // An absent or empty id, or "root", selects parent 1.
        if (id == null || "".Equals(id) || "root".Equals(id))
        {
            id = "1";
        }

        int parentId;
        // A non-integer id such as "abc" also falls back to parent 1.
        if (!int.TryParse(id, out parentId))
        {
            parentId = 1;
        }

        //查询子类
        List<products_type> list = bll.GetModelList(" parent_id=" + parentId + "");

        //把数据拼装成string结果集
        String result = "[" + getAllTypeString(list) + "]";


        //输出到 客户端
        context.Response.ContentType = "text/json";
        context.Response.Write(result);

    }

    public bool IsReusable
    {
        get
        {
            return false;
        }
    }


    /**
     * 把列表结果集拼装成指定的json格式产品类型树
        * @param list
     * @return
     */
    public static String getAllTypeString(List<products_type> list)
    {
        StringBuilder result = new StringBuilder();
        string temp = "";
        if (list == null || list.Count < 1)
        {
            result.Append("");
        }
        else
        {
            for (int i = 0, len = list.Count; i < len; i++)
            {
                products_type all_type = list[i];
                bool flag = true;
                string leaf = "false";
                // A null or empty children list marks the node as a leaf with "children":[];
                // otherwise the children are serialized by recursion.
                if (all_type.children == null || all_type.children.Count < 1)
                {
                    leaf = "true";
                    flag = false;
                }
                if (!flag)
                {
                    // Type names are written as JSON strings, so quotes and backslashes are escaped.
                    result.Append("{\"children\":[],\"id\":" + all_type.type_id + ",\"leaf\":" + leaf + ",\"text\":"
                            + Newtonsoft.Json.JavaScriptConvert.SerializeObject(all_type.type_name) + "},");
                }
                else
                {
                    result.Append("{\"children\":[" + getAllTypeString(all_type.children) + "],\"id\":"
                            + all_type.type_id + ",\"leaf\":" + leaf + ",\"text\":" + Newtonsoft.Json.JavaScriptConvert.SerializeObject(all_type.type_name)
                            + "},");
                }

            }
            temp = result.ToString();
            // Each node ends with a comma, so the last one is trimmed: "{a},{b}," becomes
            // "{a},{b}". An empty list returns "", which the caller turns into "[]".
            if (temp.EndsWith(","))
            {
                temp = temp.Substring(0, temp.Length - 1);
            }
        }
        return temp;

    }
}
