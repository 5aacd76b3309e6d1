namespace QuaraDor.Admin
{
    public partial class Default
    {
        protected global::System.Web.UI.WebControls.Literal ValidationMessage;

        protected global::System.Web.UI.WebControls.Login LoginForm;
    }
}
