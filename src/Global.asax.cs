/*
 * Seeds every new session with default values under fixed keys, so each key already holds a value
 * of a known type when a request first reads it. The other application and session events are
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;

using QuaraDor.Business;

namespace QuaraDor
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            // An empty list, so course items can be added without creating one first.
            Session["CourseList"] = new List<UserCourseItem>();
            Session["Mobile"] = false;

            Session["CompetencyType"] = string.Empty;
            Session["CompetencyLevel"] = string.Empty;
            Session["CompetencyCategory"] = string.Empty;
            Session["Continent"] = string.Empty;

            // These ids start as int 0, LoggedIn as int 0 and UserId as an empty string, so any
            // cast when reading them must use these same types.
            Session["CompetencyId"] = 0;
            Session["PerformanceContributionId"] = 0;

            Session["LoggedIn"] = 0;
            Session["UserId"] = "";
            Session["FromPage"] = "";

            Session["Filter1"] = "";
            Session["Filter2"] = "";
            Session["Filter3"] = "";
            Session["Filter4"] = "";
            Session["Filter5"] = "";
            Session["Filter6"] = "";
            Session["Filter7"] = "";
            Session["Filter8"] = "";
            Session["Filter9"] = "";
            Session["Filter10"] = "";
            Session["TableId1"] = "";
            Session["TableId2"] = "";
            Session["TableId3"] = "";
            Session["TableId4"] = "";


            // A new Guid for each session, and the start time in server local time from
            // DateTime.Now.
            Session["SessionTest"] = System.Guid.NewGuid();
            Session["SessionStart"] = DateTime.Now;
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }

        protected void Application_Error(object sender, EventArgs e)
        {
        }

        protected void Session_End(object sender, EventArgs e)
        {
        }

        protected void Application_End(object sender, EventArgs e)
        {
        }
    }
}
