/*
 * Runs an admin page that lists, adds, edits and deletes the bullet entries of one informal
 * course, whose id is read from Session["TableId2"] on every load and command. A first visit is
 * accepted only when Session["FromPage"] is "AddEditBullet"; Page_Load then fills the two title
 * literals, binds the grid and clears the flag. The grid's delete and export commands go through
 * rgMain_ItemCommand. SetupAddEdit_Command prepares the pop-up window and sets the save button's
 * command name, which AddEdit_Command later switches on to validate and save. Each outcome is
 * reported as HTML in one of two validation literals, which Page_Load blanks at the start of every
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using QuaraDor.Business;

namespace QuaraDor.Admin
{
    public partial class ManageBullets : WebpageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with only a URL ends the response, so nothing below runs for a
            // timed-out session.
            if (CheckForSessionTimeout(true))
            {
                Response.Redirect("Default.aspx?refAction=Timeout");
            }

            // Both message literals are blanked before any event handler runs, so a message shows
            // only on the request whose handler set it.
            ValidationMessage.Text = "";
            ValidationMessageWindow.Text = "";

            BusinessLayer bl = new BusinessLayer();

            // Grid styling and view-state setup run on every request, postbacks included, so they
            // are in place before the grid raises its own events.
            CustomControlStyles.ChangeAddEditGridStyle(rgMain, "BulletList");
            CustomControlStyles.SetupGridViewState(rgMain);

            rgMain.ExportSettings.Pdf.PageTitle = "Bullets";

            if (!IsPostBack)
            {
                // Editor styling, window sizing and the click scripts are set only on the first
                // visit.
                CustomControlStyles.ChangeEditorStyle(txtName);

                rwAddEdit.AutoSize = true;
                rwAddEdit.AutoSizeBehaviors = WindowAutoSizeBehaviors.HeightProportional;

                // The onclick script disables the button in the browser and then fires the same
                // postback the button would, so a second click cannot submit again while the first
                // request is pending.
                btnAddNew.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnAddNew, ""));
                btnInsertUpdate.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnInsertUpdate, ""));

                // Any first visit without this flag goes to Home.aspx instead of showing the page.
                if (Session["FromPage"].ToString() == "AddEditBullet")
                {
                    // TableId1 holds the course id for the course heading, while TableId2 holds
                    // the informal course id used for the association heading and for every bullet
                    // query on this page.
                    CourseItem c = bl.GetCourse(Convert.ToInt32(Session["TableId1"]));
                    // Each heading is set only when its lookup returns an item, so a missing
                    // course leaves that literal with its markup value.
                    if (c != null)
                    {
                        CourseTitle.Text = "<div style=\"text-align:left;\"><div style=\"display:inline-block;\">" +
                                                "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                                "<span style=\"font-weight:bold; color:Black;\">" + c.Description + "</span></div></div></div><br />";
                    }

                    CourseItem cInformal = bl.GetInformalCoursesByCourseIDWithDescriptionAsChoices(Convert.ToInt32(Session["TableId2"]));
                    if (cInformal != null)
                    {
                        AssociationTitle.Text = "<div style=\"text-align:left;\"><div style=\"display:inline-block;\">" +
                                                "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                                "<span style=\"font-weight:bold; color:Black;\">" + cInformal.Description + "</span></div></div></div><br />";
                    }

                    rgMain.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">Bullets</span>";

                    // The first visit binds directly; later binds go through
                    // rgMain_NeedDataSource.
                    List<DropDownListItem> bullets = bl.GetInformalBullets(Convert.ToInt32(Session["TableId2"]));
                    rgMain.DataSource = bullets;
                    rgMain.DataBind();

                    // Once cleared, a later non-postback request to this page fails the FromPage
                    // check above and is sent to Home.aspx.
                    Session["FromPage"] = "";
                }
                else
                {
                    Response.Redirect("Home.aspx");
                }

                // Because this check sits inside the first-visit branch, the saved message can
                // only appear on a GET request that carries refAction=SaveSuccess.
                if (Request.QueryString["refAction"] == "SaveSuccess")
                {
                    ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Bullet successfully saved</span><br /><br />";
                }
            }
            else
            {
                // Every postback starts with the window hidden; the command handlers run after
                // Page_Load and show it again only when they need it.
                rwAddEdit.VisibleOnPageLoad = false;
                rwAddEdit.Visible = false;
            }
        }

        /// <summary>
        /// The grid raises this whenever it needs data, for example after Rebind or a page change,
        /// and the list is fetched again each time rather than held between requests.
        /// </summary>
        protected void rgMain_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();
            List<DropDownListItem> bullets = bl.GetInformalBullets(Convert.ToInt32(Session["TableId2"]));

            rgMain.DataSource = bullets;
        }

        protected void rgMain_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            // Going back to the first page keeps the index valid after a size change: with 25
            // rows, page size 10 and page index 2, a new size of 50 leaves only index 0.
            rgMain.CurrentPageIndex = 0;
        }

        /// <summary>
        /// Handles the delete command and the three export commands; any other command name passes
        /// through unchanged.
        /// </summary>
        protected void rgMain_ItemCommand(object source, GridCommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            int bulletId = 0;
            bool success = false;

            switch (e.CommandName)
            {
                case "Delete":
                    // The row id comes from DataKeyValues at the item's index, so the grid must
                    // list ID among its data keys, and the cast needs that value to be an int.
                    bulletId = (Int32)e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ID"];
                    // A zero or negative id skips the delete, and no message is set.
                    if (bulletId > 0)
                    {
                        success = bl.DeleteInformalCourseBullet(bulletId);
                        if (success)
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\">" +
                                                     "<div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div>" +
                                                     "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                                     "<span style=\"font-weight:bold; color:Green;\">Bullet&nbsp;successfully&nbsp;deleted</span></div></div></div><br />";
                            rgMain.Rebind();
                        }
                        else
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\">" +
                                                     "<div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div>" +
                                                     "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                                     "<span style=\"font-weight:bold; color:Maroon;\">Bullet&nbsp;failed&nbsp;to&nbsp;delete</span></div></div></div><br />";
                        }

                        rgMain.Rebind();

                        // The pop-up window is hidden whether the delete succeeded or failed.
                        rwAddEdit.VisibleOnPageLoad = false;
                        rwAddEdit.Visible = false;

                        break;
                    }

                    break;
                case "ExportToExcel": // exporting to Excel
                    // The columns at index 2 and 3 are hidden before the grid writes the export,
                    // so they are left out of the file; the same step repeats for Word and PDF
                    // below.
                    rgMain.MasterTableView.Columns[2].Visible = false;
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    break;
                case "ExportToWord": // exporting to WORD
                    rgMain.MasterTableView.Columns[2].Visible = false;
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    break;
                case "ExportToPdf": // exporting to PDF
                    rgMain.MasterTableView.Columns[2].Visible = false;
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Prepares the shared pop-up window for either an add or an edit. Both paths blank the
        /// messages first so that old results do not show beside the form.
        /// </summary>
        protected void SetupAddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            switch (e.CommandName)
            {
                case "SetupAddItem":
                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";

                    txtName.Content = "";

                    btnInsertUpdate.Text = "Insert";
                    // PerformInsert is the command name that AddEdit_Command switches on to take
                    // the insert path.
                    btnInsertUpdate.CommandName = "PerformInsert";

                    rwAddEdit.Title = "Add Bullet";
                    // Both flags are set because Page_Load turned them off for this postback, and
                    // VisibleOnPageLoad makes the RadWindow open when the page renders.
                    rwAddEdit.VisibleOnPageLoad = true;
                    rwAddEdit.Visible = true;
                    break;
                case "SetupEditItem":
                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";

                    // The item to edit is found by reloading the course's whole bullet list and
                    // matching the command argument against each ID; an argument of "7" selects
                    // the bullet whose ID is 7.
                    List<DropDownListItem> bullets = bl.GetInformalBullets(Convert.ToInt32(Session["TableId2"]));
                    DropDownListItem d = bullets.Where(x => x.ID == Convert.ToInt32(e.CommandArgument.ToString())).FirstOrDefault();
                    // When no bullet matches, the window stays hidden and the form fields keep
                    // their values.
                    if (d != null)
                    {
                        // The hidden field carries the id to the next postback, where
                        // PerformUpdate reads it back.
                        hdnID.Value = e.CommandArgument.ToString();

                        txtName.Content = d.Name;
                        txtSortOrder.Text = d.SortOrder.ToString();

                        btnInsertUpdate.Text = "Update";
                        btnInsertUpdate.CommandName = "PerformUpdate";

                        rwAddEdit.Title = "Edit Bullet";
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                    }

                    break;
            }
        }

        /// <summary>
        /// Validates the window's name and sort order, then inserts or updates according to the
        /// command name that SetupAddEdit_Command placed on the button.
        /// </summary>
        protected void AddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            string name = "";
            string sortOrder = "";
            int bulletId = 0;
            bool success = false;

            switch (e.CommandName)
            {
                case "PerformInsert":
                    // The editor's content is trimmed, so whitespace-only input counts as empty in
                    // the check below.
                    name = txtName.Content.Trim();
                    // This text value is replaced by the numeric Value further down when that is
                    // set; a null Value stops the insert.
                    sortOrder = txtSortOrder.Text;

                    if (string.IsNullOrEmpty(name))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\">" +
                                                       "<div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div>" +
                                                       "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                                       "<span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";

                        // The buttons are enabled and the window reopened so that the user can
                        // correct the entry and submit again.
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;

                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;

                        break;
                    }

                    // RadNumericTextBox.Value is null when the box is empty, and that is the case
                    // this branch rejects.
                    if (txtSortOrder.Value != null)
                    {
                        sortOrder = txtSortOrder.Value.ToString();
                    }
                    else
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\">" +
                                                       "<div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div>" +
                                                       "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                                       "<span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";

                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;

                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;

                        break;
                    }

                    // The new bullet is tied to the informal course in TableId2; a positive return
                    // is taken as the new bullet's id, and zero or less as a failure.
                    bulletId = bl.InsertInformalCourseBullet(Convert.ToInt32(Session["TableId2"]), name, Convert.ToInt32(sortOrder));
                    if (bulletId > 0)
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\">" +
                                                 "<div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div>" +
                                                 "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                                 "<span style=\"font-weight:bold; color:Green;\">Bullet&nbsp;successfully&nbsp;added</span></div></div></div><br />";

                        // Rebind raises rgMain_NeedDataSource, so the grid reloads and shows the
                        // new bullet.
                        rgMain.Rebind();
                    }
                    else
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\">" +
                                                 "<div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div>" +
                                                 "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                                 "<span style=\"font-weight:bold; color:Maroon;\">Bullet&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                    }

                    btnAddNew.Enabled = true;
                    btnInsertUpdate.Enabled = true;

                    // Only Visible needs clearing here, because Page_Load already set
                    // VisibleOnPageLoad to false for this postback.
                    rwAddEdit.Visible = false;

                    break;
                case "PerformUpdate":
                    name = txtName.Content.Trim();
                    sortOrder = txtSortOrder.Text;
                    // hdnID holds the id that SetupEditItem stored when the edit window opened.
                    bulletId = Convert.ToInt32(hdnID.Value);

                    if (string.IsNullOrEmpty(name))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\">" +
                                                       "<div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div>" +
                                                       "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                                       "<span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";

                        btnInsertUpdate.Enabled = true;

                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;

                        break;
                    }

                    if (txtSortOrder.Value != null)
                    {
                        sortOrder = txtSortOrder.Value.ToString();
                    }
                    else
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\">" +
                                                       "<div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div>" +
                                                       "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                                       "<span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";

                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;

                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;

                        break;
                    }

                    // A true result refreshes the grid with a success message; false leaves the
                    // grid as it was and shows a failure message, and the window closes in both
                    // cases.
                    success = bl.UpdateInformalCourseBullet(bulletId, name, Convert.ToInt32(sortOrder), true);
                    if (success)
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\">" +
                                                 "<div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div>" +
                                                 "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                                 "<span style=\"font-weight:bold; color:Green;\">Bullet&nbsp;successfully&nbsp;updated</span></div></div></div><br />";

                        rgMain.Rebind();
                    }
                    else
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\">" +
                                                 "<div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div>" +
                                                 "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                                                 "<span style=\"font-weight:bold; color:Maroon;\">Bullet&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                    }

                    btnInsertUpdate.Enabled = true;

                    rwAddEdit.Visible = false;

                    break;
            }
        }

        /// <summary>
        /// FromPage is set before leaving, the same session flag this page checks in its own
        /// Page_Load.
        /// </summary>
        protected void btnReturn_Click(object sender, EventArgs e)
        {
            Session["FromPage"] = "AddEditAssociation";
            Response.Redirect("ManageCourses.aspx");
        }

        protected void btnReturnAssoc_Click(object sender, EventArgs e)
        {
            Session["FromPage"] = "AddEditAssociation";
            Response.Redirect("ManageAssociations.aspx");
        }

        /// <summary>
        /// Picks the export type from the response content type. Excel output gets landscape page
        /// orientation and worksheet print options, while Word output gets a page section sized
        /// 297mm by 210mm, which is A4 in landscape.
        /// </summary>
        protected void rgMain_HTMLExporting(object sender, GridHTMLExportingEventArgs e)
        {
            if (Response.ContentType.Contains("excel"))
            { // Excel (XLS) exporting
                e.Styles.Append("<!--table @page { mso-page-orientation:landscape;} -->");
                e.XmlOptions = "<xml><x:ExcelWorkbook><x:ExcelWorksheets><x:ExcelWorksheet>" +
                                 "<x:WorksheetOptions><x:Print><x:ValidPrinterInfo/></x:Print>" +
                                 "</x:WorksheetOptions></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>";
            }
            else if (Response.ContentType.Contains("word"))
            { // Word (DOC) exporting
                e.Styles.Append("<!-- @page WordSection1 { size: 297mm 210mm; }" +
                                "div.WordSection1 {page:WordSection1;} -->");
            }
        }

        /// <summary>
        /// Wraps the whole Word body in a div of class WordSection1, so the page section declared
        /// in rgMain_HTMLExporting applies to the entire document.
        /// </summary>
        protected void rgMain_GridExporting(object sender, GridExportingArgs e)
        {
            if (e.ExportType == ExportType.Word)
            {
                e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
                e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
            }
        }
    }
}
