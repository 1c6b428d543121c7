/*
 * Deletes one product brand named by the "id" request value when purview 8 is granted, then writes
 * a JSON reply with a success flag and message.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.BLL;
using Sysanix.BLL.products;
using Sysanix.Common;
using Newtonsoft.Json;

public class Delbrand : IHttpHandler, IRequiresSessionState
{
	ProductsBrandBLL bll = new ProductsBrandBLL();
	public void ProcessRequest(HttpContext context)
	{
		string id = context.Request["id"];
		PageSuccess success = new PageSuccess();
		// A missing or empty id and a denied purview check get the same error reply.
		if (id != null && !"".Equals(id) && bll.isHavePurview(context, 8))
		{
			success.success = bll.Delete(int.Parse(id));
			success.msg = success.success ? "删除成功！" : "删除失败！";
		}
		else
		{
			success.success = false;
			success.msg = "参数有误！";
		}
		context.Response.ContentType = "application/x-json";
		context.Response.Charset = "utf-8";
		context.Response.Write(JavaScriptConvert.SerializeObject(success));
	}

	public bool IsReusable
	{
		get
		{
			// With false, ASP.NET builds a new handler for each request, so the bll field is never
			// shared.
			return false;
		}
	}
}
