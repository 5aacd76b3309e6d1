using System;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;

namespace QuaraDor
{
    /// <summary>
    /// Base of every page: tells a visit whose session has ended from a brand-new visit.
    /// </summary>
    public class WebpageBase : Page
    {
        /// <summary>
        /// True when the session has timed out: ASP.NET started a new session (Global seeded it
        /// again) although the browser still sent the cookie of an earlier one. A first visit sends
        /// no such cookie. Admin pages also count a session that never logged on as timed out.
        /// </summary>
        /// <param name="isAdminPage">true on the admin pages</param>
        public bool CheckForSessionTimeout(bool isAdminPage)
        {
            if (Context.Session == null)
            {
                return false;
            }

            if (Session.IsNewSession)
            {
                SessionStateSection sessionState = (SessionStateSection)WebConfigurationManager.GetSection("system.web/sessionState");
                string cookieHeader = Request.Headers["Cookie"];

                if (cookieHeader != null && cookieHeader.IndexOf(sessionState.CookieName, StringComparison.Ordinal) >= 0)
                {
                    return true;
                }
            }

            return isAdminPage && !(Session["isAdmin"] is bool && (bool)Session["isAdmin"]);
        }
    }
}
