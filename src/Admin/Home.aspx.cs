/*
 * Admin landing page that sends users away on session timeout or when the session has no admin
 * flag, and sends each of its three report image buttons to its report page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace QuaraDor.Admin
{
    public partial class Home : WebpageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (CheckForSessionTimeout(true))
            {
                Response.Redirect("Default.aspx?refAction=Timeout");
            }
            // Checked after the timeout test; any session without an isAdmin entry goes back to
            // the admin start page.
            if (Session["isAdmin"] == null)
            {
                Response.Redirect("~/Admin/Default.aspx");
            }
        }

        protected void ibUsageReport_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("UsageReport.aspx");
        }

        protected void ibGuideReport_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("LearningActivityReport.aspx");
        }

        protected void ibLogOnReport_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("UserLogOnReport.aspx");
        }
    }
}
