/*
 * Returns one page of products as JSON, filtered by name and optionally by type and brand. Request
 * parameters are built into a where clause, which goes with the start index and row count to the
 * products BLL, and every returned product has its description blanked before the page is
 * serialized.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Sysanix .Common ;
using Sysanix.Model;
using Sysanix.BLL.products;

public class getAllProducts : IHttpHandler
{
    //产品BLL
    private ProductsBLL bll = new ProductsBLL();
    public void ProcessRequest(HttpContext context)
    {
        string pname = context.Request["pname"];
        string typeId = context.Request["typeId"];
        string brandId = context.Request["brandId"];
        string limit = context.Request["limit"];   //取出条数
        string start = context.Request["start"];   //起始索引
        int limit_len = 20; //默认20条数据
        int start_len = 0; //默认起始索引位置
        //条数都不为空 并为数字
        if (limit != null && PageValidate.IsNumber(limit))
        {
            // Non-numeric or missing values keep the defaults of 20 rows from index 0.
            limit_len = int.Parse(limit);
        }
        if (start != null && PageValidate.IsNumber(start))
        {
            start_len = int.Parse(start);
        }
        //默认为空
        if (pname == null)
        {
            pname = "";
        }
        // Doubling single quotes keeps the name inside the literal, e.g. a'b gives like '%a''b%';
        // an empty name gives '%%'.
        string where = " product_name like '%"+pname.Replace("'", "''")+"%'";
        // Type and brand filters are added only when numeric and otherwise ignored.
        if (typeId!=null&& PageValidate.IsNumber(typeId ))
        {
            where = where + " and type_id=" + typeId;
        }
        if (brandId != null && PageValidate.IsNumber(brandId))
        {
            where = where + " and brand_id=" + brandId;
        }
        Page<products> data = bll.GetListByPage(start_len, limit_len, where);

        List<products> list = data.root;
        // Descriptions are emptied so they are not written into the JSON response.
        for (int i = 0; i < list.Count; i++)
        {
            list[i].description = "";
        }
        context.Response.ContentType = "text/json";
        context.Response.Write(Newtonsoft.Json.JavaScriptConvert.SerializeObject(data));
    }
    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
