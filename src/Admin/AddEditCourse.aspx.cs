/*
 * Page code-behind whose only work happens on load: when the base class's timeout check returns
 * true, the user is sent to Default.aspx with a Timeout action.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using QuaraDor.Business;

namespace QuaraDor.Admin
{
    public partial class AddEditCourse : WebpageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //check for session time out
            if (CheckForSessionTimeout(true))
            {
                // A one-argument Redirect ends the response, so no later page processing runs for
                // a timed-out session.
                Response.Redirect("Default.aspx?refAction=Timeout");
            }
        }
    }
}
