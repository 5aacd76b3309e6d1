namespace QuaraDor.Admin
{
    public partial class LinkVerifierReport
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Image imgLine2;
        protected global::System.Web.UI.WebControls.Literal ReportSelectionText;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LoadingDiv;
        protected global::System.Web.UI.WebControls.Button CancelButton;
        protected global::Telerik.Web.UI.RadPanelBar rpbFilter;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ValidationMessage;
        protected global::System.Web.UI.WebControls.Label ValidationText;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl GridDiv;
        protected global::Telerik.Web.UI.RadGrid DetailsGrid;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.Timer Timer1;
        protected global::System.Web.UI.WebControls.HiddenField GridLoadingHidden;
    }
}
