/*
 * Admin products page whose load only passes the current request to the inherited TestPurview with
 * 10.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Sysanix.BLL;
public partial class Admin_products_ProductsManger : AdminBasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // With no IsPostBack guard, this runs on postbacks too.
        TestPurview(System.Web.HttpContext.Current, 10);
    }
}
