namespace QuaraDor
{
    public partial class LogOff
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
