/*
 * Serves as the master page for admin pages. On every load it names the client script functions
 * the AJAX manager calls around each request, hides the login banner, and switches to the login
 * styling when the content page is Default. It hides the link bar and menu unless the session flag
 * "isAdmin" is true. Logging out clears that flag and redirects to Default.aspx with a log-out
 * action.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace QuaraDor.Admin
{
    public partial class Admin : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // These strings must match the names of JavaScript functions present on the client,
            // because the AJAX manager calls them by name.
            RadAjaxManager1.ClientEvents.OnRequestStart = "OnAjaxRequestStart";
            RadAjaxManager1.ClientEvents.OnResponseEnd = "OnAjaxResponseEnd";

            // The banner is hidden first so that SetupForLogin, which runs only for the Default
            // page, is the one place that shows it again.
            topLogin.Visible = false;
            
            if (ContentPlaceHolder1.Page is Default)
            {
                SetupForLogin();
            }

            // A missing flag and a false flag both hide the admin links and menu, so only a stored
            // true leaves them visible; the cast expects a bool in the session.
            if (Session["isAdmin"] != null)
            {
                if (((bool)Session["isAdmin"]) == false)
                {
                    divLinks.Visible = false;
                    divMenu.Visible = false;
                }
            }
            else
            {
                divLinks.Visible = false;
                divMenu.Visible = false;
            }
        }

        protected void lbLogOut_Click(object sender, System.EventArgs e)
        {
            // Once the flag is removed, the next load of a page using this master hides the admin
            // links and menu.
            Session.Remove("isAdmin");
            Response.Redirect("Default.aspx?refAction=LogOut");
        }

        protected void lbChangeLogOnId_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("ChangeLogOnIdOrPassword.aspx");
        }

        /// <summary>
        /// Restyles the layout for the login screen: it swaps the home banner for the login banner,
        /// tiles a background image, sets grey backgrounds, clears the top gradient image, widens
        /// the top bar, hides the bottom bar and leaves 59px below the container.
        /// </summary>
        public void SetupForLogin()
        {

            this.topHome.Visible = false;
            this.topLogin.Visible = true;
            this.body.Style.Add("background-image", "url('../sysimages/tile_arrows.jpg')");
            this.body.Style.Add("background-repeat", "repeat");
            this.divBottomGradient.Style["display"] = "";
            this.divMain.Style["background-color"] = "#e5e3e4";
            this.divContainer.Style["background-color"] = "#e5e3e4";
            this.body.Style["background-color"] = "#f9f9f9";
            this.divGradient.Style["background-image"] = "";
            this.topBar.Style["width"] = "100%";
            this.divBottomBar.Visible = false;
            this.divContainer.Style["margin-bottom"] = "59px";
        }
    }
}
