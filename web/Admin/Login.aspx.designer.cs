public partial class Admin_Login {
    protected global::System.Web.UI.WebControls.Literal ltlMsg;
}
