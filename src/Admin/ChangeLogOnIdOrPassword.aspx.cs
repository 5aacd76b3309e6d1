/*
 * Shows the administrator's current Log On Id and lets it be changed, optionally together with the
 * password. Page_Load first sends a timed-out session to the start page, then clears the message
 * literal, and on the first request only fills the Log On Id box from the business layer.
 * btnUpdate_Click runs its checks in a fixed order and stops at the first one that fails. Each
 * failure writes an HTML notice into ValidationMessage. When every check passes it saves the Log
 * On Id, then the password only if one was entered, and ends with a success notice.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;

using QuaraDor;
using QuaraDor.Business;

namespace QuaraDor.Admin
{
    public partial class ChangeLogOnIdOrPassword : WebpageBase
    {
        // ========= BEGIN PAGE ========================================================
        protected void Page_Load(object sender, EventArgs e)
        {
            if (CheckForSessionTimeout(true))
            {
                // Response.Redirect with only a URL also ends the response, so no later code in
                // this request runs after a timeout.
                Response.Redirect("Default.aspx?refAction=Timeout");
            }

            // Cleared on every request so that only a notice set during this request is rendered,
            // and an earlier notice does not carry over into a later postback.
            ValidationMessage.Text = "";

            BusinessLayer businessLayer = new BusinessLayer();

            // Filled only on the first request, so that on a postback the value the user typed is
            // still in the box when btnUpdate_Click reads it.
            if (!Page.IsPostBack)
            {
                // Show the current Log On Id.
                LogOnId.Text = businessLayer.GetAdminLogOnId();
            }
        }
        // ========= END PAGE ==========================================================

        // ========= BEGIN TOOLBAR EVENTS ==============================================
        protected void btnUpdate_Click(object sender, EventArgs e)
        {

            // Must have a Log On Id
            if (String.IsNullOrEmpty(LogOnId.Text))
            {
                // ValidationMessage is a Literal, so this markup renders as written: an error icon
                // beside bold maroon text, centred. Every check below uses the same block and
                // returns at once, so only the first broken rule is shown.
                ValidationMessage.Text = "<div style=\"text-align:center;\">" +
                                         "<div style=\"display:inline-block;\">" +
                                         "<div style=\"float:left; width:24px; padding: 2px;\">" +
                                         "<img src=\"../sysimages/error.png\" />" +
                                         "</div>" +
                                         "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                         "<span style=\"font-weight:bold; color:Maroon;\">Log On Id required</span>" +
                                         "</div>" +
                                         "</div>" +
                                         "</div>" +
                                         "<br />";
                return;
            }
            // Both limits are inclusive: "admin" (5 characters) is rejected, while "admin1" (6)
            // and a 15-character id pass.
            if (LogOnId.Text.Length < 6 || LogOnId.Text.Length > 15)
            {
                ValidationMessage.Text = "<div style=\"text-align:center;\">" +
                                         "<div style=\"display:inline-block;\">" +
                                         "<div style=\"float:left; width:24px; padding: 2px;\">" +
                                         "<img src=\"../sysimages/error.png\" />" +
                                         "</div>" +
                                         "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                         "<span style=\"font-weight:bold; color:Maroon;\">Log On Id must be between 6 and 15 characters</span>" +
                                         "</div>" +
                                         "</div>" +
                                         "</div>" +
                                         "<br />";
                return;
            }

            // Fails when exactly one of the two password boxes has text. When both are empty, the
            // password is left unchanged and only the Log On Id is saved.
            if ((String.IsNullOrEmpty(Password.Text) && !String.IsNullOrEmpty(Password2.Text)) ||
                (!String.IsNullOrEmpty(Password.Text) && String.IsNullOrEmpty(Password2.Text))) 
            {
                ValidationMessage.Text = "<div style=\"text-align:center;\">" +
                                         "<div style=\"display:inline-block;\">" +
                                         "<div style=\"float:left; width:24px; padding: 2px;\">" +
                                         "<img src=\"../sysimages/error.png\" />" +
                                         "</div>" +
                                         "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                         "<span style=\"font-weight:bold; color:Maroon;\">Both password fields required are required if you wish to change your password</span>" +
                                         "</div>" +
                                         "</div>" +
                                         "</div>" +
                                         "<br />";
                return;
            }

            // After the previous check, the boxes are either both empty or both filled. Two empty
            // boxes compare equal and pass. The comparison is ordinal, so "Secret1" and "secret1"
            // do not match.
            if (Password.Text != Password2.Text)
            {
                ValidationMessage.Text = "<div style=\"text-align:center;\">" +
                                         "<div style=\"display:inline-block;\">" +
                                         "<div style=\"float:left; width:24px; padding: 2px;\">" +
                                         "<img src=\"../sysimages/error.png\" />" +
                                         "</div>" +
                                         "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                         "<span style=\"font-weight:bold; color:Maroon;\">Passwords do not match</span>" +
                                         "</div>" +
                                         "</div>" +
                                         "</div>" +
                                         "<br />";
                return;
            }

            // The length rule applies only when a new password was entered, so an empty pair skips
            // it.
            if (!String.IsNullOrEmpty(Password.Text))
            {
                // Same inclusive 6 to 15 range as the Log On Id. For example, a 16-character
                // password is rejected.
                if (Password.Text.Length < 6 || Password.Text.Length > 15)
                {
                    ValidationMessage.Text = "<div style=\"text-align:center;\">" +
                                             "<div style=\"display:inline-block;\">" +
                                             "<div style=\"float:left; width:24px; padding: 2px;\">" +
                                             "<img src=\"../sysimages/error.png\" />" +
                                             "</div>" +
                                             "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                             "<span style=\"font-weight:bold; color:Maroon;\">Password must be between 6 and 15 characters</span>" +
                                             "</div>" +
                                             "</div>" +
                                             "</div>" +
                                             "<br />";
                    return;
                }
            }

            // Instantiate the BusinessLayer object.
            BusinessLayer businessLayer = new BusinessLayer();

            // Update the Log On Id.
            bool success = businessLayer.UpdateAdminLogOnId(LogOnId.Text);
            // The Log On Id is always saved first. If that save reports failure, the method
            // returns before any password update is attempted.
            if (success == false)
            {
                ValidationMessage.Text = "<div style=\"text-align:center;\">" +
                                         "<div style=\"display:inline-block;\">" +
                                         "<div style=\"float:left; width:24px; padding: 2px;\">" +
                                         "<img src=\"../sysimages/error.png\" />" +
                                         "</div>" +
                                         "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                         "<span style=\"font-weight:bold; color:Maroon;\">Log On Id failed to save</span>" +
                                         "</div>" +
                                         "</div>" +
                                         "</div>" +
                                         "<br />";
                return;
            }

            // Nothing is written for the password when the boxes were left empty.
            if (!String.IsNullOrEmpty(Password.Text))
            {
                success = businessLayer.UpdateAdminPassword(Password.Text);
                // If this update fails, this method does not revert the Log On Id already saved
                // above. The user sees only the password failure notice.
                if (success == false)
                {
                    ValidationMessage.Text = "<div style=\"text-align:center;\">" +
                                             "<div style=\"display:inline-block;\">" +
                                             "<div style=\"float:left; width:24px; padding: 2px;\">" +
                                             "<img src=\"../sysimages/error.png\" />" +
                                             "</div>" +
                                             "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                             "<span style=\"font-weight:bold; color:Maroon;\">Password failed to save</span>" +
                                             "</div>" +
                                             "</div>" +
                                             "</div>" +
                                             "<br />";
                    return;
                }
            }

            // Show success message
            ValidationMessage.Text = "<div style=\"text-align:center;\">" +
                                     "<div style=\"display:inline-block;\">" +
                                     "<div style=\"float:left; width:24px; padding: 2px;\">" +
                                     "<img src=\"../sysimages/check.png\" />" +
                                     "</div>" +
                                     "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                     "<span style=\"font-weight:bold; color:Green;\">Data updated successfully</span>" +
                                     "</div>" +
                                     "</div>" +
                                     "</div>" +
                                     "<br />";
        }
        // ========= END TOOLBAR EVENETS ===============================================
    }
}
