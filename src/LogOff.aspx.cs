/*
 * Serves the log-off page and only redirects to SessionTimeout.aspx when the shared timeout check
 * reports an expired session.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace QuaraDor
{
    public partial class LogOff : WebpageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (CheckForSessionTimeout(false))
            {
                Response.Redirect("SessionTimeout.aspx");
            }
        }
    }
}
