/*
 * ASP.NET page class whose load handler is empty, so loading it runs no code here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


public partial class Admin_Sales_MySalesOrderList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
