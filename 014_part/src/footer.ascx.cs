using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Control_footer : System.Web.UI.UserControl
{
    /// <summary>
    /// Does nothing; the footer is static markup, so there is no per-request state to set.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
