/*
 * Admin sales-order page whose load handler only calls TestPurview.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Sysanix.BLL;

public partial class Admin_Sales_SalesOrderAdd : AdminBasePage
{
	protected void Page_Load(object sender, EventArgs e)
	{
		// Not guarded by IsPostBack, so this runs on postbacks too.
		TestPurview(HttpContext.Current, 12);
	}
}
