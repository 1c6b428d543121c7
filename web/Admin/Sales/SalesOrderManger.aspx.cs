/*
 * Admin page that, on load, checks the current request against the DeleteSalesOrder action through
 * TestPurview, inherited from AdminBasePage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Sysanix.BLL;

public partial class Admin_Sales_SalesOrderManger : AdminBasePage
{
    /// <summary>
    /// Runs on every request, postbacks included, since the check is not guarded by IsPostBack.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The access right required for sales order management.
        TestPurview(HttpContext.Current, Sysanix.Model.BaseModel.Action.DeleteSalesOrder);      
    }
}
