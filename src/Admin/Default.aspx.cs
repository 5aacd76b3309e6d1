/*
 * Runs the admin sign-in page. Page_Load resets the message literal and, depending on the
 * refAction query value, shows a logged-out or timed-out notice. btnLogOn_Click reads the two
 * Telerik text boxes inside the Login control and checks them through
 * BusinessLayer.AuthenticateAdmin. On success it flags the session as admin and moves to
 * Home.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using QuaraDor.Business;

namespace QuaraDor.Admin
{
    public partial class Default : WebpageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Posting back to the bare page name drops the query string, so a refAction notice
            // appears only on the first load and not after a failed log on.
            Form.Action = "Default.aspx";
            ValidationMessage.Text = "";

            if (Request.QueryString["refAction"] == "LogOut")
            {
                ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">You have successfully been logged out</span><br /><br />";
            }

            if (Request.QueryString["refAction"] == "Timeout")
            {
                ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Your session has timed out</span><br /><br />";
            }
        }

        protected void btnLogOn_Click(object sender, EventArgs e)
        {
            BusinessLayer businessLayer = new BusinessLayer();

            Telerik.Web.UI.RadTextBox userName = (Telerik.Web.UI.RadTextBox)LoginForm.FindControl("Username");
            Telerik.Web.UI.RadTextBox password = (Telerik.Web.UI.RadTextBox)LoginForm.FindControl("Password");

            if (string.IsNullOrEmpty(userName.Text) || string.IsNullOrEmpty(password.Text))
            {
                ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Log On Id & Password required</span><br /><br />";
            }
            else
            {
                bool isValid = businessLayer.AuthenticateAdmin(userName.Text, password.Text);
               
                if (isValid)
                {
                    // The isAdmin flag is the only session state written on success, and Redirect
                    // ends the response here.
                    Session["isAdmin"] = true;
                    Response.Redirect("Home.aspx");
                }
                else
                {
                    // Both boxes are cleared so rejected values are not shown again.
                    userName.Text = "";
                    password.Text = "";

                    ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Invalid log on credentials</span><br /><br />";
                }
            }   
        }
    }
}
