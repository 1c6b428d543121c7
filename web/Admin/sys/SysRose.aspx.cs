/*
 * Code-behind for an ASP.NET Web Forms page whose load handler does nothing.
 */
using System;

public partial class Admin_sys_SysRose : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
