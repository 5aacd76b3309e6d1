namespace QuaraDor.Admin
{
    public partial class ChangeLogOnIdOrPassword
    {
        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Image imgLine2;

        protected global::System.Web.UI.WebControls.Literal ValidationMessage;

        protected global::Telerik.Web.UI.RadTextBox LogOnId;

        protected global::Telerik.Web.UI.RadTextBox Password;

        protected global::Telerik.Web.UI.RadTextBox Password2;

        protected global::System.Web.UI.WebControls.Button btnUpdate;
    }
}
