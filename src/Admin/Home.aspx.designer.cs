namespace QuaraDor.Admin
{
    public partial class Home
    {
        protected global::System.Web.UI.WebControls.Image imgGradient;
        protected global::System.Web.UI.WebControls.ImageButton ibUsageReport;
        protected global::System.Web.UI.WebControls.ImageButton ibGuideReport;
        protected global::System.Web.UI.WebControls.ImageButton ibLogOnReport;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Image imgManagePositionTypes;
        protected global::System.Web.UI.WebControls.Image Image3;
        protected global::System.Web.UI.WebControls.Image Image5;
        protected global::System.Web.UI.WebControls.Image Image7;
        protected global::System.Web.UI.WebControls.Image imgLine1;
        protected global::System.Web.UI.WebControls.Image Image9;
        protected global::System.Web.UI.WebControls.Image Image11;
        protected global::System.Web.UI.WebControls.Image Image13;
        protected global::System.Web.UI.WebControls.Image Image15;
        protected global::System.Web.UI.WebControls.Image imgLine2;
    }
}
