/*
 * Lets a signed-in user edit two rich-text blocks, the instructions and the disclaimer, in two
 * RadEditor controls. Page_Load sends users whose session has ended back to the login page and
 * fills both editors from BusinessLayer on the first request only. btnSave_Click requires both
 * editors to be non-blank, saves them one after the other, and shows an HTML status message in
 * ValidationMessage.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using QuaraDor.Business;


namespace QuaraDor.Admin
{
    public class EditInstructions : WebpageBase
    {
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Image imgLine2;
        protected Telerik.Web.UI.RadEditor raInstructions;
        protected Telerik.Web.UI.RadEditor raDisclaimer;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Literal ValidationMessage;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (this.CheckForSessionTimeout(true))
            {
                // Response.Redirect with a single argument ends the response, so the rest of
                // Page_Load does not run for a timed-out session.
                Response.Redirect("Default.aspx?refAction=Timeout");
            }

            // Cleared on every request so a message from an earlier save does not stay on screen
            // after the next postback.
            this.ValidationMessage.Text = "";

            BusinessLayer layer = new BusinessLayer();

            // Loading only on the first request keeps the user's edits: on a postback the editors
            // keep their posted content, which btnSave_Click then reads.
            if (this.Page.IsPostBack == false)
            {

                CustomControlStyles.ChangeEditorStyle(this.raInstructions);
                CustomControlStyles.ChangeEditorStyle(this.raDisclaimer);

                this.raInstructions.Content = layer.GetInstructions();
                this.raDisclaimer.Content = layer.GetDisclaimer();
            }
        }

        protected void btnSave_Click(object sender, System.EventArgs e)
        {

            // Content is trimmed first, so an editor holding only whitespace counts as empty.
            if (String.IsNullOrEmpty(this.raInstructions.Content.Trim()) || String.IsNullOrEmpty(this.raDisclaimer.Content.Trim()))
            {
                this.ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Instructions & Disclaimer required</span></div></div></div><br />";
                return;
            }
            else
            {
                BusinessLayer layer = new BusinessLayer();
                // Record 1 takes the instructions text and record 2 the disclaimer.
                bool Result = layer.UpdateInstruction(1, this.raInstructions.Content.Trim());
                if (Result == false)
                {
                    this.ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Error saving Instructions</span></div></div></div><br />";
                    return;
                }

                // This runs only if the instructions saved. If it fails, the instructions change
                // is already stored and is not rolled back.
                Result = layer.UpdateInstruction(2, this.raDisclaimer.Content.Trim());
                if (Result == false)
                {
                    this.ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Error saving Disclaimer</span></div></div></div><br />";
                    return;
                }

                this.ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Instructions & Disclaimer updated successfully</span></div></div></div><br />";

            }


        }

    }
    
}
