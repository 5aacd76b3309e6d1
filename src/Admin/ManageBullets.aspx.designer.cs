namespace QuaraDor.Admin
{
    public partial class ManageBullets
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Image imgLine2;
        protected global::System.Web.UI.WebControls.Literal CourseTitle;
        protected global::System.Web.UI.WebControls.Literal AssociationTitle;
        protected global::System.Web.UI.WebControls.Literal ValidationMessage;
        protected global::Telerik.Web.UI.RadAjaxManagerProxy AjaxManagerProxy1;
        protected global::System.Web.UI.WebControls.Button btnReturn;
        protected global::System.Web.UI.WebControls.Button btnReturnAssoc;
        protected global::System.Web.UI.WebControls.Button btnAddNew;
        protected global::Telerik.Web.UI.RadGrid rgMain;
        protected global::Telerik.Web.UI.RadWindow rwAddEdit;
        protected global::System.Web.UI.WebControls.HiddenField hdnID;
        protected global::System.Web.UI.WebControls.Literal ValidationMessageWindow;
        protected global::Telerik.Web.UI.RadEditor txtName;
        protected global::Telerik.Web.UI.RadNumericTextBox txtSortOrder;
        protected global::System.Web.UI.WebControls.Button btnInsertUpdate;
    }
}
