/*
 * Code-behind for a Web Forms page; IRequiresSessionState gives it read-write session access, and
 * loading runs no code.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;

public partial class Admin_sys_MySet : System.Web.UI.Page,IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
