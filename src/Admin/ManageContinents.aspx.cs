/*
 * Runs an admin page that lists continents in a Telerik grid and lets the user add, edit and
 * delete them through a pop-up window. Page_Load clears messages and binds the grid on first load;
 * after that, the grid reloads its rows through rgMain_NeedDataSource whenever it is rebound.
 * SetupAddEdit_Command fills the pop-up and sets the save button's CommandName, and
 * AddEdit_Command then branches on that name to insert or update. The hidden field hdnID carries
 * the edited continent's ID between those two postbacks. The export handlers hide two grid columns
 * and adjust page layout for Excel, Word and PDF output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using QuaraDor.Business;

namespace QuaraDor.Admin
{
    public partial class ManageContinents : WebpageBase
    {
        /// <summary>
        /// Runs before the control event handlers, so it sets the defaults that those handlers may
        /// override later in the same request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with a single argument ends the response, so nothing below runs
            // for a timed-out session.
            if (CheckForSessionTimeout(true))
            {
                Response.Redirect("Default.aspx?refAction=Timeout");
            }

            // Messages are cleared on every request, so a message shows only for the request that
            // set it.
            ValidationMessage.Text = "";
            ValidationMessageWindow.Text = "";

            BusinessLayer bl = new BusinessLayer();

            CustomControlStyles.ChangeAddEditGridStyle(rgMain, "ContinentList");
            CustomControlStyles.SetupGridViewState(rgMain);

            rgMain.ExportSettings.Pdf.PageTitle = "Continents";

            if (!Page.IsPostBack)
            {
                rwAddEdit.AutoSize = true;
                rwAddEdit.AutoSizeBehaviors = WindowAutoSizeBehaviors.HeightProportional;

                // Disabling the button in the browser stops a second click while the postback is
                // in progress. A disabled button would not submit the form on its own, so the
                // postback call is appended after it.
                btnAddNew.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnAddNew, ""));
                btnInsertUpdate.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnInsertUpdate, ""));

                rgMain.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">Continents</span>";

                List<DropDownListItem> continents = bl.GetAllContinents();
                rgMain.DataSource = continents;
                rgMain.DataBind();

                // Shows a save message when the page is reached with refAction=SaveSuccess. No
                // code in this page redirects with that value.
                if (Request.QueryString["refAction"] == "SaveSuccess")
                {
                    ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Continent successfully saved</span><br /><br />";
                }
            }
            else
            {
                // On every postback the pop-up starts hidden. The add, edit and save handlers run
                // after Page_Load and set it visible again when it must stay open.
                rwAddEdit.VisibleOnPageLoad = false;
                rwAddEdit.Visible = false;
            }
        }

        /// <summary>
        /// The grid raises this whenever it needs rows, such as on paging, sorting or Rebind(). It
        /// reloads the full continent list each time instead of holding it between requests.
        /// </summary>
        protected void rgMain_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            List<DropDownListItem> continents = bl.GetAllContinents();
            rgMain.DataSource = continents;
        }

        protected void rgMain_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            //When a new page size is selected, force the grid back to page 1
            rgMain.CurrentPageIndex = 0;
        }

        /// <summary>
        /// Handles grid row and toolbar commands. Only Delete and the three export commands do
        /// anything; any other command name is ignored.
        /// </summary>
        protected void rgMain_ItemCommand(object source, GridCommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            int iContinentKey = 0;
            bool DeleteSuccess = false;
            
            switch (e.CommandName)
            {
                case "Delete":
                    // Reads the row's "ID" data key. The cast requires that key to hold an int,
                    // and a key of 0 or less skips the delete entirely.
                    iContinentKey = (int)e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ID"];

                    if (iContinentKey > 0)
                    {
                        DeleteSuccess = bl.DeleteContinent(iContinentKey);

                        if (DeleteSuccess == true)
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Continent&nbsp;successfully&nbsp;deleted</span></div></div></div><br />";
                            rgMain.Rebind();
                        }
                        else
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Continent&nbsp;failed&nbsp;to&nbsp;delete</span></div></div></div><br />";
                        }

                        // Hides the pop-up after a delete attempt whether or not it succeeded.
                        rgMain.Rebind();

                        rwAddEdit.VisibleOnPageLoad = false;
                        rwAddEdit.Visible = false;
                    }
                    break;

                case "ExportToExcel":
                    // Hides columns 3 and 4 by position so they are left out of the exported file.
                    // Reordering the grid's columns changes which ones are dropped.
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    rgMain.MasterTableView.Columns[4].Visible = false;
                    break;

                case "ExportToWord":
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    rgMain.MasterTableView.Columns[4].Visible = false;
                    break;

                case "ExportToPdf":
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    rgMain.MasterTableView.Columns[4].Visible = false;
                    break;

                default:
                    break;
            }           
        }

        /// <summary>
        /// Prepares the pop-up before it opens. For "SetupAddItem" it clears the fields, and for
        /// "SetupEditItem" it loads the existing values. It also sets the CommandName that
        /// AddEdit_Command uses to choose between insert and update.
        /// </summary>
        protected void SetupAddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            switch (e.CommandName)
            {
                case "SetupAddItem":
                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";

                    txtName.Text = "";
                    cbEnabled.Checked = false;
                    // A new continent starts with sort order 1 and disabled.
                    txtSortOrder.Value = 1;
                    
                    btnInsertUpdate.Text = "Insert";
                    btnInsertUpdate.CommandName = "PerformInsert";
                    rwAddEdit.Title = "Add Continent";
                    rwAddEdit.VisibleOnPageLoad = true;
                    rwAddEdit.Visible = true;

                    break;

                case "SetupEditItem":
                    List<DropDownListItem> continents = bl.GetAllContinents();

                    // The command argument holds the continent ID as text. If no continent has
                    // that ID, the window stays hidden because Page_Load hid it on this postback.
                    DropDownListItem result = continents.Where(x => x.ID == Convert.ToInt32(e.CommandArgument.ToString())).FirstOrDefault();
                    
                    if (result != null)
                    {
                        // Stored so that the later PerformUpdate postback knows which continent to
                        // save.
                        hdnID.Value = e.CommandArgument.ToString();

                        txtName.Text = result.Name;
                        cbEnabled.Checked = result.Enabled;
                        txtSortOrder.Value = result.SortOrder;

                        btnInsertUpdate.Text = "Update";
                        btnInsertUpdate.CommandName = "PerformUpdate";
                        rwAddEdit.Title = "Edit Continent";
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                    }

                    break;
            }
        }

        /// <summary>
        /// Validates the pop-up fields and saves them. On a validation failure it returns early
        /// with the window still open and the buttons re-enabled. Otherwise it saves and shows the
        /// result in the page-level message.
        /// </summary>
        protected void AddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            String Name = "";
            Boolean Enabled = false;
            String SortOrder = "";

            int ContinentID = 0;

            bool updated = false;

            switch (e.CommandName)
            {
                case "PerformInsert":
                    Name = txtName.Text.Trim();
                    Enabled = cbEnabled.Checked;
                    // This text value is replaced by the numeric control's Value whenever Value is
                    // non-null. For example, a Value of 5 becomes "5", which Convert.ToInt32 turns
                    // into 5.
                    SortOrder = txtSortOrder.Text;

                    if (String.IsNullOrEmpty(Name))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }
                    else if (txtSortOrder.Value != null)
                    {
                        SortOrder = txtSortOrder.Value.ToString();
                    }
                    else
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }

                    // The insert returns the new continent's ID. Any value above 0 counts as
                    // success and triggers a grid reload.
                    ContinentID = bl.InsertContinent(Name, Enabled, Convert.ToInt32(SortOrder));

                    if (ContinentID > 0)
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Continent&nbsp;successfully&nbsp;added</span></div></div></div><br />";
                        rgMain.Rebind();
                    }
                    else
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Continent&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                    }

                    btnAddNew.Enabled = true;
                    btnInsertUpdate.Enabled = true;
                    // Only Visible is cleared here; VisibleOnPageLoad was already set to false in
                    // Page_Load on this postback.
                    rwAddEdit.Visible = false;
                    break;

                case "PerformUpdate":
                    Name = txtName.Text.Trim();
                    Enabled = cbEnabled.Checked;
                    SortOrder = txtSortOrder.Text;
                    // Takes the ID that SetupEditItem stored in the hidden field.
                    ContinentID = Convert.ToInt32(hdnID.Value);

                    if (String.IsNullOrEmpty(Name))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";
                        btnInsertUpdate.Enabled = true;
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }
                    else if(txtSortOrder.Value != null)
                    {
                        SortOrder = txtSortOrder.Value.ToString();
                    }
                    else
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }

                    // Saves through the business layer with a final true argument. A true result
                    // counts as success and reloads the grid.
                    updated = bl.UpdateContinent(ContinentID, Name, Enabled, Convert.ToInt32(SortOrder), true);

                    if (updated == true)
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Continent&nbsp;successfully&nbsp;updated</span></div></div></div><br />";
                        rgMain.Rebind();
                    }
                    else
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Continent&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                    }

                    btnInsertUpdate.Enabled = true;
                    rwAddEdit.Visible = false;
                    break;
            }
        }

        #region Export Methods

        /// <summary>
        /// Runs during HTML-based exports and chooses the styles by the response content type. For
        /// Excel it adds a landscape print orientation and print options. For Word it defines a
        /// WordSection1 page of 297mm by 210mm, which is A4 in landscape.
        /// </summary>
        protected void rgMain_HTMLExporting(object sender, GridHTMLExportingEventArgs e)
        {
            if (Response.ContentType.Contains("excel"))
            {
                e.Styles.Append("<!--table @page { mso-page-orientation:landscape;} -->");
                e.XmlOptions = "<xml><x:ExcelWorkbook><x:ExcelWorksheets><x:ExcelWorksheet><x:WorksheetOptions><x:Print><x:ValidPrinterInfo/></x:Print></x:WorksheetOptions></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>";
            }
            else if (Response.ContentType.Contains("word"))
            {
                e.Styles.Append("<!-- @page WordSection1 { size: 297mm 210mm; }div.WordSection1 {page:WordSection1;} -->");
            }
        }

        /// <summary>
        /// Wraps the whole Word body in a div with class WordSection1, so the page rule added in
        /// rgMain_HTMLExporting applies to the exported content.
        /// </summary>
        protected void rgMain_GridExporting(object sender, GridExportingArgs e)
        {
            if (e.ExportType == ExportType.Word)
            {
                e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
                e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
            }
        }

        #endregion
    }
}
