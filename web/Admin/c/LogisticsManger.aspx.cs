/*
 * Admin page whose only load-time work is calling the inherited TestPurview with the current
 * request context and the value 5.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Sysanix.BLL;
using System.Security.Cryptography;

public partial class Admin_c_LogisticsManger : Sysanix.BLL.AdminBasePage
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs on every request, postbacks included, because no IsPostBack check guards it.
        TestPurview(HttpContext.Current, 5);
    }
}
