namespace QuaraDor
{
    public partial class SessionTimeout
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
