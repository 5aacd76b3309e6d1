/*
 * Runs the user entry page. Page_Load first checks for a timeout, then on a first load records the
 * base URL. It then uses the LoggedIn session value to decide between single sign-on through the
 * SSO web service proxy and a redirect to LogOff.aspx, and sets the Mobile flag from the query
 * string. The click handlers reset the shared session keys before moving to Home, Default or
 * LogOff.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using QuaraDor.Business;
using QuaraDor.wsRenmevikAuthenticator;

namespace QuaraDor
{
    public partial class Default : WebpageBase
    {
        #region Private Methods

        /// <summary>
        /// Validate log on detail
        /// </summary>
        /// <param name="sessionToken">Single sign-on session token</param>
        private void CheckLogOn(string sessionToken)
        {
            BusinessLayer businessLayer = new BusinessLayer();

            wsRenmevikAuthenticator.RenmevikSSO sso = new wsRenmevikAuthenticator.RenmevikSSO();
            // The service account name and password come from the SsoServiceUser and
            // SsoServicePassword app settings.
            sso.Credentials = new System.Net.NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["SsoServiceUser"], System.Configuration.ConfigurationManager.AppSettings["SsoServicePassword"]);
            sso.Url = Properties.Settings.Default.Renmevik_wsRenmevikAuthenticator_RenmevikSSO;

            try
            {
                wsRenmevikAuthenticator.UserType userType = sso.GetUserDetails(sessionToken, 1030);

                // A null result leaves LoggedIn unchanged, so the next first load of this page
                // tries again.
                if (userType != null)
                {
                    // Value 2 marks a signed-in user; Page_Load treats 0 or a missing value as not
                    // yet checked and 1 as a redirect to LogOff.aspx.
                    Session["LoggedIn"] = 2;
                    Session["UserId"] = userType.EID;

                    businessLayer.InsertUserLogOn(userType.EID);
                }
            }
            catch (Exception)
            {
                // Any failure of the SSO call, including the user-detail lookup or the log-on
                // insert, sends the browser to the external single sign-on address.
                Response.Redirect("https://extranet-host.example/msso/c2");
            }
        }
        #endregion


        protected void Page_Load(object sender, EventArgs e)
        {
            BusinessLayer businessLayer = new BusinessLayer();
            
            // The disclaimer is loaded on every request, including postbacks.
            divDisclaimer.InnerHtml = businessLayer.GetDisclaimer();

            if (CheckForSessionTimeout(false))
            {
                Response.Redirect("SessionTimeout.aspx");
            }
           
            if (!this.Page.IsPostBack)
            {
                if (Session["BaseUrl"] == null)
                {
                    Session.Add("BaseUrl", Request.Url.GetLeftPart(UriPartial.Path).Substring(0, Request.Url.GetLeftPart(UriPartial.Path).LastIndexOf("/")) + "/");
                }
                 // Convert.ToInt64 turns a missing session value into 0, so a fresh session goes
                 // through CheckLogOn.
                 if (Convert.ToInt64(Session["LoggedIn"]) == 0)
                {
                    if (string.IsNullOrEmpty(Request["sessionToken"]))
                    {
                        CheckLogOn("");
                    }
                    else
                    {
                        CheckLogOn(Request["sessionToken"]);
                    }
                }
                else if (Convert.ToInt64(Session["LoggedIn"])== 1)
                {
                    Response.Redirect("LogOff.aspx");
                }
               

                // Once Mobile is true it sticks for the session; a Mobile value other than "true"
                // leaves the flag as it is.
                if (!Convert.ToBoolean(Session["Mobile"]))
                {
                    if (string.IsNullOrEmpty(Request.QueryString["Mobile"]))
                    {
                        Session["Mobile"] = false;
                    }
                    else if (Request.QueryString["Mobile"] == "true")
                    {
                        Session["Mobile"] = true;
                    }
                }
            }
        }

        #region Events

         protected void ContinueButton_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(Request.QueryString["Mobile"]))
            {
                Session["Mobile"] = false;
            }
            else if (Request.QueryString["Mobile"] == "true")
            {
                Session["Mobile"] = true;
            }

            Response.Redirect("Home.aspx");
        }

        protected void HomeLink_Click(object sender, System.EventArgs e)
        {            
            // The filter and selection keys are reset while LoggedIn and Mobile are kept.
            Session["CourseList"] = new List<UserCourseItem>();
            Session["CompetencyType"] = string.Empty;
            Session["CompetencyLevel"] = string.Empty;
            Session["CompetencyCategory"] = string.Empty;
            Session["Continent"] = string.Empty;
            Session["CompetencyId"] = 0;
            Session["PerformanceContributionId"] = 0;

            Response.Redirect("Default.aspx");
        }

        protected void LogOffLink_Click(object sender, System.EventArgs e)
        {
            Session["CourseList"] = new List<UserCourseItem>();
            Session["Mobile"] = false;
            Session["CompetencyType"] = string.Empty;
            Session["CompetencyLevel"] = string.Empty;
            Session["CompetencyCategory"] = string.Empty;
            Session["Continent"] = string.Empty;
            Session["CompetencyId"] = 0;
            Session["PerformanceContributionId"] = 0;
            // Resetting LoggedIn to 0 makes the next first load of Default.aspx run single sign-on
            // again.
            Session["LoggedIn"] = 0;

            Response.Redirect("LogOff.aspx");
        }

        #endregion
    }
}
