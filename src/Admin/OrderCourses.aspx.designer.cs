namespace QuaraDor.Admin
{
    public partial class OrderCourses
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
        protected global::Telerik.Web.UI.RadNumericTextBox txtSortOrder;
        protected global::System.Web.UI.WebControls.Button btnInsertUpdate;
        protected global::Telerik.Web.UI.RadWindow rwAddCourse;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
        protected global::System.Web.UI.WebControls.Literal Literal1;
        protected global::Telerik.Web.UI.RadTextBox txtCourseName;
        protected global::System.Web.UI.WebControls.Button btnSearchCourses;
        protected global::System.Web.UI.WebControls.DropDownList ddlCourses;
        protected global::Telerik.Web.UI.RadNumericTextBox txtSortOrder2;
        protected global::System.Web.UI.WebControls.Button btnSaveCourse;
        protected global::System.Web.UI.WebControls.HiddenField SelectedCourseType;
        protected global::System.Web.UI.WebControls.HiddenField SelectedPositionType;
        protected global::System.Web.UI.WebControls.HiddenField SelectedLeadershipLevel;
        protected global::System.Web.UI.WebControls.HiddenField SelectedBrandCategory;
        protected global::System.Web.UI.WebControls.HiddenField SelectedContinent;
        protected global::System.Web.UI.WebControls.HiddenField SelectedPerformanceContribution;
        protected global::System.Web.UI.WebControls.HiddenField SelectedCompetency;
        protected global::System.Web.UI.WebControls.HiddenField SelectedCourseId;
        protected global::System.Web.UI.WebControls.HiddenField SelectedTitle;
        protected global::System.Web.UI.WebControls.HiddenField SelectedType;
        protected global::System.Web.UI.WebControls.HiddenField SelectedInformalCourseHeader;
    }
}
