/*
 * Calls the inherited TestPurview with the current HTTP context and 4 whenever the page loads.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Sysanix.BLL;

public partial class Admin_c_DepotManger : Sysanix.BLL.AdminBasePage {
    protected void Page_Load(object sender, EventArgs e) {
        TestPurview(HttpContext.Current, 4);
    }
}
