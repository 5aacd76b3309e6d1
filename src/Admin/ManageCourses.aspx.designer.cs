namespace QuaraDor.Admin
{
    public partial class ManageCourses
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Image imgLine2;
        protected global::Telerik.Web.UI.RadAjaxManagerProxy AjaxManagerProxy1;
        protected global::Telerik.Web.UI.RadPanelBar rpbFilter;
        protected global::System.Web.UI.WebControls.Literal ValidationMessage;
        protected global::System.Web.UI.WebControls.Button btnAddNew;
        protected global::Telerik.Web.UI.RadGrid rgMain;
        protected global::Telerik.Web.UI.RadWindow rwAddEdit;
        protected global::System.Web.UI.WebControls.HiddenField hdnID;
        protected global::System.Web.UI.WebControls.Literal ValidationMessageWindow;
        protected global::Telerik.Web.UI.RadEditor txtName;
        protected global::System.Web.UI.WebControls.Button btnInsertUpdate;
        protected global::System.Web.UI.WebControls.HiddenField SelectedCourseType;
        protected global::System.Web.UI.WebControls.HiddenField SelectedPositionType;
        protected global::System.Web.UI.WebControls.HiddenField SelectedLeadershipLevel;
        protected global::System.Web.UI.WebControls.HiddenField SelectedBrandCategory;
        protected global::System.Web.UI.WebControls.HiddenField SelectedContinent;
        protected global::System.Web.UI.WebControls.HiddenField SelectedPerformanceContribution;
        protected global::System.Web.UI.WebControls.HiddenField SelectedCompetency;
        protected global::System.Web.UI.WebControls.HiddenField SelectedCourseId;
        protected global::System.Web.UI.WebControls.HiddenField SelectedTitle;
    }
}
