namespace QuaraDor.Admin
{
    public partial class ManageContinents
    {
        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Image imgLine2;

        protected global::System.Web.UI.WebControls.Literal ValidationMessage;

        protected global::Telerik.Web.UI.RadAjaxManagerProxy AjaxManagerProxy1;

        protected global::System.Web.UI.WebControls.Button btnAddNew;

        protected global::Telerik.Web.UI.RadGrid rgMain;

        protected global::Telerik.Web.UI.RadWindowManager RadWindowManager1;

        protected global::Telerik.Web.UI.RadWindow rwAddEdit;

        protected global::System.Web.UI.WebControls.HiddenField hdnID;

        protected global::System.Web.UI.WebControls.Literal ValidationMessageWindow;

        protected global::Telerik.Web.UI.RadTextBox txtName;

        protected global::System.Web.UI.WebControls.CheckBox cbEnabled;

        protected global::Telerik.Web.UI.RadNumericTextBox txtSortOrder;

        protected global::System.Web.UI.WebControls.Button btnInsertUpdate;
    }
}
