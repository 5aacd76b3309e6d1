namespace QuaraDor.Admin
{
    public partial class ManageAssociations
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Image imgLine2;
        protected global::System.Web.UI.WebControls.Literal CourseTitle;
        protected global::System.Web.UI.WebControls.Literal ValidationMessage;
        protected global::System.Web.UI.WebControls.HiddenField hdnAddOrEdit;
        protected global::System.Web.UI.WebControls.HiddenField hdnFormalOrInformalCourseId;
        protected global::System.Web.UI.WebControls.HiddenField hdnFormalOrInformal;
        protected global::System.Web.UI.WebControls.HiddenField hdnPositionTypes;
        protected global::System.Web.UI.WebControls.HiddenField hdnLeadershipLevels;
        protected global::System.Web.UI.WebControls.HiddenField hdnBrandCategories;
        protected global::System.Web.UI.WebControls.HiddenField hdnContinents;
        protected global::System.Web.UI.WebControls.HiddenField hdnPerformanceContributions;
        protected global::System.Web.UI.WebControls.HiddenField hdnCompetencies;
        protected global::System.Web.UI.WebControls.HiddenField hdnCategories;
        protected global::System.Web.UI.WebControls.HiddenField hdnFormAction;
        protected global::Telerik.Web.UI.RadAjaxManagerProxy AjaxManagerProxy1;
        protected global::System.Web.UI.WebControls.Button btnReturn;
        protected global::System.Web.UI.WebControls.Button btnAddNew;
        protected global::Telerik.Web.UI.RadGrid rgMain;
        protected global::Telerik.Web.UI.RadWindow rwAddEdit;
        protected global::System.Web.UI.WebControls.Literal ValidationMessageWindow;
        protected global::System.Web.UI.WebControls.DropDownList ddlCourseTypes;
        protected global::System.Web.UI.WebControls.DropDownList ddlAssociationTypes;
        protected global::Telerik.Web.UI.RadComboBox rcbPositionTypes;
        protected global::Telerik.Web.UI.RadComboBox rcbLeadershipLevels;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trBrandCategory;
        protected global::Telerik.Web.UI.RadComboBox rcbBrandCategories;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trContinent;
        protected global::Telerik.Web.UI.RadComboBox rcbContinents;
        protected global::Telerik.Web.UI.RadComboBox rcbPerformanceContributions;
        protected global::Telerik.Web.UI.RadComboBox rcbCompetencies;
        protected global::Telerik.Web.UI.RadComboBox rcbCategories;
        protected global::System.Web.UI.WebControls.Button btnInsert;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
    }
}
