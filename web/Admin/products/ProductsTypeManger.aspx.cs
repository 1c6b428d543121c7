/*
 * Admin page code-behind whose only logic is a TestPurview call on page load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Sysanix.BLL;
using System.Data.SqlClient;

public partial class Admin_products_ProductsTypeManger : AdminBasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, because nothing checks IsPostBack.
        TestPurview(HttpContext.Current, 9);
    }
}
