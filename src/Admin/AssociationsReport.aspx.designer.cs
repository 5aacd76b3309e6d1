namespace QuaraDor.Admin
{
    public partial class AssociationsReport
    {
        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Image imgLine2;

        protected global::Telerik.Web.UI.RadPanelBar rpbCounts;

        protected global::Telerik.Web.UI.RadPanelBar rpbFilter;

        protected global::System.Web.UI.WebControls.Literal ValidationMessage;

        protected global::Telerik.Web.UI.RadGrid rgDetails;

        protected global::System.Web.UI.WebControls.HiddenField SelectedStartDate;

        protected global::System.Web.UI.WebControls.HiddenField SelectedEndDate;

        protected global::System.Web.UI.WebControls.HiddenField SelectedPositionTypes;

        protected global::System.Web.UI.WebControls.HiddenField SelectedLeadershipLevels;

        protected global::System.Web.UI.WebControls.HiddenField SelectedBrandCategories;

        protected global::System.Web.UI.WebControls.HiddenField SelectedContinents;

        protected global::System.Web.UI.WebControls.HiddenField SelectedPerformanceContributions;

        protected global::System.Web.UI.WebControls.HiddenField SelectedCompetencies;

        protected global::System.Web.UI.WebControls.HiddenField SelectedCourseTypes;

        protected global::System.Web.UI.WebControls.HiddenField SelectedCategories;

        protected global::System.Web.UI.WebControls.HiddenField SelectedStartCourseId;

        protected global::System.Web.UI.WebControls.HiddenField SelectedEndCourseId;

        protected global::System.Web.UI.WebControls.HiddenField SelectedSearchType;
    }
}
