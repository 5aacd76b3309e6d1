/*
 * Admin page that lists performance contributions in a Telerik RadGrid and lets the user add, edit
 * or delete them through a pop-up RadWindow. Page_Load styles the grid, binds it on first load and
 * hides the window on every postback. The setup handler fills the window and sets the save
 * button's CommandName, and AddEdit_Command reads that name to choose insert or update. The hidden
 * field hdnID carries the edited record's ID from the setup postback to the save postback. After
 * each change the grid is rebound through NeedDataSource, and the export handlers reshape Excel,
 * Word and PDF output.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using QuaraDor.Business;
using Telerik.Web.UI;
using System.Data.SqlClient;
using System.Linq;

namespace QuaraDor.Admin
{
    public partial class ManagePerformanceContributions : WebpageBase
    {
        #region events
        protected void Page_Load(object sender, EventArgs e)
        {
            // A timed-out session ends the request here, because Response.Redirect with only a URL
            // stops the rest of the page from running.
            if (CheckForSessionTimeout(true))
            {
                Response.Redirect("Default.aspx?refAction=Timeout");
            }

            // Both message literals are cleared on every request so a message shows only on the
            // request that set it. Handlers that run after Page_Load write new ones.
            ValidationMessage.Text = "";
            ValidationMessageWindow.Text = "";

            BusinessLayer bl = new BusinessLayer();

            #region grid setup
            // Styling and view-state setup run on every request, postbacks included, so the grid
            // is configured the same way however the request arrived.
            CustomControlStyles.ChangeAddEditGridStyle(rgMain, "PerformanceContributionList");

            CustomControlStyles.SetupGridViewState(rgMain);
            rgMain.ExportSettings.Pdf.PageTitle = "Performance Contributions";
            #endregion

            #region filters
            if (!Page.IsPostBack)
            {
                //add/edit window settings
                rwAddEdit.AutoSize = true;
                rwAddEdit.AutoSizeBehaviors = WindowAutoSizeBehaviors.HeightProportional;

                //disable add and save buttons after click		
                btnAddNew.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnAddNew, ""));
                btnInsertUpdate.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnInsertUpdate, ""));

                //set page caption
                rgMain.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">" + "Performance Contributions" + "</span>";

                //bind grid
                List<DropDownListItem> list = bl.GetAllPerformanceContributions();
                rgMain.DataSource = list;
                rgMain.DataBind();

                // A request can arrive with refAction=SaveSuccess in the query string, which shows
                // a save message as soon as the page loads.
                if (Request.QueryString["refAction"] == "SaveSuccess")
                {
                    ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Performance Contribution successfully saved</span><br /><br />";
                }
            }
            else
            {
                // Each postback starts with the window hidden. The setup and save handlers run
                // after Page_Load and show it again only when it must stay open, such as after a
                // validation error.
                rwAddEdit.VisibleOnPageLoad = false;
                rwAddEdit.Visible = false;
            }
            #endregion
        }

        /// <summary>
        /// RadGrid raises this whenever it needs rows, such as on paging, sorting or Rebind. Only
        /// DataSource is set here, without calling DataBind, so the grid binds at the right point
        /// itself.
        /// </summary>
        protected void rgMain_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            BusinessLayer bl = new QuaraDor.Business.BusinessLayer();

            //bind grid
            List<DropDownListItem> list = bl.GetAllPerformanceContributions();
            rgMain.DataSource = list;
        }

        protected void rgMain_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            // Going back to the first page keeps the page index in range. For example, with 45
            // rows, being on page 5 of 10-row pages and switching to 50 rows leaves a single page,
            // so index 4 would point past the end.
            rgMain.CurrentPageIndex = 0;
        }

        protected void rgMain_ItemCommand(object source, GridCommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();
            var id = 0;
            bool result;

            switch (e.CommandName)
            {
                #region delete
                case "Delete":
                    //get ID
                    id = (int)e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ID"];

                    // An ID of zero or less skips the delete and leaves the page unchanged.
                    if (id > 0)
                    {
                        //call delete method
                        result = bl.DeletePerformanceContribution(id);

                        if (result == true)
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Performance&nbsp;Contribution&nbsp;successfully&nbsp;deleted</span></div></div></div><br />";
                            rgMain.Rebind();
                        }
                        else
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Performance&nbsp;Contribution&nbsp;failed&nbsp;to&nbsp;delete</span></div></div></div><br />";
                        }

                        //rebind
                        rgMain.Rebind();

                        //hide add/edit
                        rwAddEdit.VisibleOnPageLoad = false;
                        rwAddEdit.Visible = false;
                    }
                    break;
                #endregion

                #region export
                // Column indexes are zero-based, so 2 and 3 are the third and fourth columns. They
                // are hidden here, before the grid writes the file, and the same pair is hidden
                // for Word and PDF.
                case "ExportToExcel":
                    //remove action columns since they have no title
                    rgMain.MasterTableView.Columns[2].Visible = false;
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    break;

                case "ExportToWord":
                    //remove action columns since they have no title
                    rgMain.MasterTableView.Columns[2].Visible = false;
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    break;

                case "ExportToPdf":
                    //remove action columns since they have no title
                    rgMain.MasterTableView.Columns[2].Visible = false;
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Prepares the pop-up window. "SetupAddItem" clears the form for a new record, and
        /// "SetupEditItem" loads an existing one by the ID in CommandArgument. Each case sets
        /// btnInsertUpdate's text and CommandName so AddEdit_Command knows which action to run.
        /// </summary>
        protected void SetupAddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();
            List<DropDownListItem> performanceContributions;
            DropDownListItem item;

            switch (e.CommandName)
            {
                #region setup init
                case "SetupAddItem":
                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";

                    //clear out existing form values
                    txtName.Text = "";
                    cbEnabled.Checked = false;

                    //Make sure the proper class is used for the add update button
                    btnInsertUpdate.Text = "Insert";
                    // This CommandName is the value AddEdit_Command switches on when the save
                    // button posts back.
                    btnInsertUpdate.CommandName = "PerformInsert";

                    rwAddEdit.Title = "Add Performance Contribution";
                    rwAddEdit.VisibleOnPageLoad = true;
                    rwAddEdit.Visible = true;
                    break;

                case "SetupEditItem":
                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";

                    performanceContributions = bl.GetAllPerformanceContributions();
                    // The record is found by scanning the full list for the ID parsed from
                    // CommandArgument. A non-numeric argument makes Convert.ToInt32 throw
                    // FormatException, and no match leaves item null.
                    item = performanceContributions.Where(x => x.ID == Convert.ToInt32(e.CommandArgument.ToString())).FirstOrDefault();
                    // When no record matches, the window stays hidden, because Page_Load already
                    // hid it for this postback.
                    if (item != null)
                    {
                        // hdnID keeps the ID across the round trip, so the later PerformUpdate
                        // postback knows which record to save.
                        hdnID.Value = e.CommandArgument.ToString();
                        txtName.Text = item.Name;
                        cbEnabled.Checked = item.Enabled;

                        //Make sure the proper class and command is used for the add update button
                        btnInsertUpdate.Text = "Update";
                        btnInsertUpdate.CommandName = "PerformUpdate";

                        rwAddEdit.Title = "Edit Performance Contribution";

                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                    }
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Saves the form, with the button's CommandName choosing insert or update. Each path
        /// validates first and returns early with the window still open on an error. Otherwise it
        /// writes the outcome to ValidationMessage and closes the window.
        /// </summary>
        protected void AddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();
            string name = "";
            bool enabled = false;
            int performanceContributionID = 0;
            int newPerformanceContributionID = 0;
            bool result = false;

            switch (e.CommandName)
            {
                #region insert
                case "PerformInsert":
                    // Trimming first means a name made only of spaces becomes empty and is
                    // rejected below.
                    name = txtName.Text.Trim();
                    enabled = cbEnabled.Checked;

                    if (String.IsNullOrEmpty(name))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";

                        //re-enable buttons
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;

                        // Both flags are set again because Page_Load hid the window on this
                        // postback. Without them the typed values and the error message would be
                        // out of view.
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }

                    //call insert method
                    newPerformanceContributionID = bl.InsertPerformanceContribution(name, enabled);

                    // The insert returns the new record's ID, and any value above zero counts as
                    // success. Zero or less shows the failure message, and the grid is not
                    // rebound.
                    if (newPerformanceContributionID > 0)
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Performance&nbsp;Contribution&nbsp;successfully&nbsp;added</span></div></div></div><br />";
                        // Rebind raises NeedDataSource, so the grid reloads the list and shows the
                        // new row.
                        rgMain.Rebind();
                    }
                    else
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Performance&nbsp;Contribution&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                    }

                    //re-enable buttons
                    btnAddNew.Enabled = true;
                    btnInsertUpdate.Enabled = true;

                    //hide add/edit
                    rwAddEdit.Visible = false;
                    break;
                #endregion

                #region update
                case "PerformUpdate":
                    name = txtName.Text.Trim();
                    enabled = cbEnabled.Checked;
                    // hdnID must hold the ID written by SetupEditItem. An empty or non-numeric
                    // value makes Convert.ToInt32 throw FormatException before the name is
                    // checked.
                    performanceContributionID = Convert.ToInt32(hdnID.Value);

                    if (String.IsNullOrEmpty(name))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";

                        //re-enable update
                        btnInsertUpdate.Enabled = true;

                        // The window is reopened for the same reason as in the insert path: this
                        // postback began with it hidden.
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }

                    //call update method
                    result = bl.UpdatePerformanceContribution(performanceContributionID, name, enabled);

                    // The update reports success as a bool. On false, only the failure message is
                    // shown, and the window still closes below.
                    if (result == true)
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Performance&nbsp;Contribution&nbsp;successfully&nbsp;updated</span></div></div></div><br />";
                        rgMain.Rebind();
                    }
                    else
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Performance&nbsp;Contribution&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                    }

                    //re-enable update
                    btnInsertUpdate.Enabled = true;

                    //hide add/edit
                    rwAddEdit.Visible = false;
                    break;
                    #endregion
            }
        }
        #endregion

        #region export
        /// <summary>
        /// Runs before the grid writes its HTML-based exports. The response content type tells
        /// Excel and Word apart, and any other type is left unchanged.
        /// </summary>
        protected void rgMain_HTMLExporting(object sender, GridHTMLExportingEventArgs e)
        {
            if (Response.ContentType.Contains("excel"))
            {
                // mso-page-orientation is a Microsoft Office style property that asks Excel to lay
                // out the printed sheet in landscape.
                e.Styles.Append("<!--table @page { mso-page-orientation:landscape;} -->");

                // XmlOptions places Excel workbook XML in the exported HTML, here giving the
                // worksheet its print options.
                e.XmlOptions = "<xml><x:ExcelWorkbook><x:ExcelWorksheets><x:ExcelWorksheet><x:WorksheetOptions><x:Print><x:ValidPrinterInfo/></x:Print></x:WorksheetOptions></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>";
            }
            else
            {
                //Word export
                if (Response.ContentType.Contains("word"))
                {
                    // The named page WordSection1 is 297mm wide and 210mm tall, an A4 sheet turned
                    // to landscape. It applies only to content inside a div of that class, which
                    // rgMain_GridExporting adds.
                    e.Styles.Append("<!-- @page WordSection1 { size: 297mm 210mm; }div.WordSection1 {page:WordSection1;} -->");
                }
            }
        }

        /// <summary>
        /// This event fires for PDF export as well to wrap the output in the proper elemeents to insert the proper page orientation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rgMain_GridExporting(object sender, GridExportingArgs e)
        {
            // Only Word output is rewritten, and other export types pass through as produced.
            if (e.ExportType == ExportType.Word)
            {
                // <div class=WordSection1> is required to insert the document orientation
                e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
                // The first replacement opens the div right after <body> and this one closes it
                // right before </body>, so the whole document body sits inside the WordSection1
                // page.
                e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
            }
        }
        #endregion
    }
}
