namespace QuaraDor
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor HomeLink;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor LogOffLink;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl continueBtn;

        protected global::System.Web.UI.WebControls.LinkButton ContinueButton;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDisclaimer;
    }
}
