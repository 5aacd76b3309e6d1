namespace QuaraDor.Admin
{
    public partial class UserLogOnReport
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Image imgLine2;
        protected global::Telerik.Web.UI.RadDatePicker StartDate;
        protected global::Telerik.Web.UI.RadDatePicker EndDate;
        protected global::System.Web.UI.WebControls.Button btnGenerate;
        protected global::System.Web.UI.WebControls.Image Image4;
        protected global::System.Web.UI.WebControls.Literal ValidationMessage;
        protected global::Telerik.Web.UI.RadChart rcDetails;
        protected global::Telerik.Web.UI.RadGrid rgDetails;
        protected global::System.Web.UI.WebControls.HiddenField SelectedStartDate;
        protected global::System.Web.UI.WebControls.HiddenField SelectedEndDate;
    }
}
