/*
 * Page code-behind whose only logic calls the inherited TestPurview check with the current context
 * and 8 on load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Sysanix.BLL;

public partial class Admin_products_ProductsBrandManger : AdminBasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, because no IsPostBack guard surrounds it.
        base.TestPurview(HttpContext.Current, 8);
    }
}
