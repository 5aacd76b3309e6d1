namespace QuaraDor.Admin
{
    public partial class Admin
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl body;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Telerik.Web.UI.RadScriptManager RadScriptManager1;

        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

        protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divGradient;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl topBar;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl topLogin;

        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl topHome;

        protected global::System.Web.UI.WebControls.Image imgLogo;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divLinks;

        protected global::System.Web.UI.WebControls.LinkButton lbLogOut;

        protected global::System.Web.UI.WebControls.LinkButton lbChangeLogOnId;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMenu;

        protected global::Telerik.Web.UI.RadMenu rmMain;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divContainer;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divBottomGradient;

        protected global::System.Web.UI.WebControls.Image Image2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divBottomBar;

        protected global::System.Web.UI.WebControls.Image imageBottomBar;
    }
}
