/*
 * Builds the absolute base URL of the running application from the current request: scheme, host,
 * port only when not 80 or 443, and the application path without a trailing slash.
 */
using System;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using QuaraDor.Business;

namespace QuaraDor
{
    /// <summary>
    /// Sealed and given a private constructor so it cannot be instantiated, leaving GetSecureBase
    /// as a static helper.
    /// </summary>
    public sealed class SecureBase
    {
        private SecureBase()
        {
        }

        public static string GetSecureBase()
        {
            string AppPath = HttpContext.Current.Request.ApplicationPath;
            
            // Drops one trailing slash: a root application "/" becomes "", and "/site/" becomes
            // "/site".
            if (AppPath.Substring(AppPath.Length - 1, 1) == "/")
                AppPath = AppPath.Substring(0, AppPath.Length - 1);

            string hostAddress = String.Empty;
            string port = HttpContext.Current.Request.Url.Port.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // The port is left out for 80 or 443 whatever the scheme. For example, http on port
            // 8080 under "/site" yields "host:8080/site".
            if ((port == null) || (port == "80") || (port == "443"))
                hostAddress = HttpContext.Current.Request.Url.Host + AppPath;
            else
                hostAddress = HttpContext.Current.Request.Url.Host + ":" + HttpContext.Current.Request.Url.Port + AppPath;
            
            return HttpContext.Current.Request.Url.Scheme + "://" + hostAddress;
        }
    }
}
