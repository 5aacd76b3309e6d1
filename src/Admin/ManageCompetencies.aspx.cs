/*
 * Lists competencies in a Telerik RadGrid and lets an admin add, rename, delete and export them.
 * Page_Load styles the grid on every request and binds it on first load; later rebinds go through
 * rgMain_NeedDataSource, which reloads the full list from BusinessLayer. SetupAddEdit_Command
 * fills the rwAddEdit popup and sets btnInsertUpdate's CommandName, which AddEdit_Command then
 * switches on to insert or update. On postback Page_Load hides the popup first, so it shows only
 * when a later handler in the same request turns it back on.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using Telerik.Web.UI;

namespace QuaraDor.Admin
{
    public partial class ManageCompetencies : WebpageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect ends the request, so nothing below runs after a timeout.
            if (CheckForSessionTimeout(true))
            {
                Response.Redirect("Default.aspx?refAction=Timeout");
            }
            // Messages are cleared on each request so a status from one action does not linger
            // into the next postback.
            ValidationMessage.Text = "";
            ValidationMessageWindow.Text = "";
            Business.BusinessLayer bl = new Business.BusinessLayer();
            // Styling and view-state setup sit outside the IsPostBack check, so they run on every
            // request.
            Business.CustomControlStyles.ChangeAddEditGridStyle(rgMain, "CompetencyList");
            Business.CustomControlStyles.SetupGridViewState(rgMain);
            rgMain.ExportSettings.Pdf.PageTitle = "Competencies";

            if (!Page.IsPostBack)
            {
                rwAddEdit.AutoSize = true;
                rwAddEdit.AutoSizeBehaviors = WindowAutoSizeBehaviors.HeightProportional;
                // Disables each button in the browser on click and then fires its postback through
                // the generated script, so a second click cannot submit the same add or save
                // twice.
                btnAddNew.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnAddNew, ""));
                btnInsertUpdate.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnInsertUpdate, ""));
                rgMain.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">Competencies</span>";
                // The first load binds directly with DataBind; postbacks rely on NeedDataSource
                // instead.
                List<Business.DropDownListItem> myList = bl.GetAllCompetencies();
                rgMain.DataSource = myList;
                rgMain.DataBind();

                // Shows a saved message when the query string carries refAction=SaveSuccess; this
                // is checked only on first load.
                if (Request.QueryString["refAction"] == "SaveSuccess")
                {
                    ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Competency successfully saved</span><br /><br />";
                }
            }
            else
            {
                // Closes the popup by default on every postback; the add, edit and
                // failed-validation paths reopen it later in the request.
                this.rwAddEdit.VisibleOnPageLoad = false;
                this.rwAddEdit.Visible = false;
            }
        }
        /// <summary>
        /// Telerik raises this whenever the grid needs data, such as after Rebind, paging or
        /// sorting. It only assigns DataSource, because the grid calls DataBind itself.
        /// </summary>
        protected void rgMain_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            Business.BusinessLayer bl = new Business.BusinessLayer();
            List<Business.DropDownListItem> myList = bl.GetAllCompetencies();
            rgMain.DataSource = myList;
        }
        protected void rgMain_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            // Returns to the first page so the index cannot point past the last page at the new
            // size. For example, with 30 rows at page index 5 and size 5, a size of 10 leaves only
            // pages 0 to 2.
            rgMain.CurrentPageIndex = 0;
        }
        protected void rgMain_ItemCommand(object source, GridCommandEventArgs e)
        {
            Business.BusinessLayer bl = new Business.BusinessLayer();
            int nID = 0;
            bool deleted = false;
            switch (e.CommandName)
            {
                case "Delete":
                    // Reads the row's ID from the grid's DataKeyValues, so "ID" must be among the
                    // grid's data keys or this lookup fails.
                    nID = (int)e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ID"];
                    // IDs of zero or below are skipped with no message.
                    if (nID > 0)
                    {
                        deleted = bl.DeleteCompetency(nID);
                        if (deleted)
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Competency&nbsp;successfully&nbsp;deleted</span></div></div></div><br />";
                            rgMain.Rebind();
                        }
                        else
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Competency&nbsp;failed&nbsp;to&nbsp;delete</span></div></div></div><br />";
                        }
                        // Rebinds after either outcome so the grid matches the database, and keeps
                        // the popup closed.
                        rgMain.Rebind();
                        this.rwAddEdit.VisibleOnPageLoad = false;
                        this.rwAddEdit.Visible = false;
                    }
                    break;
                case "ExportToExcel":
                    // Hides the columns at positions 1 and 2 before the export is built, so they
                    // are left out of the file; all three export cases do the same.
                    rgMain.MasterTableView.Columns[1].Visible = false;
                    rgMain.MasterTableView.Columns[2].Visible = false;
                    break;
                case "ExportToWord":
                    rgMain.MasterTableView.Columns[1].Visible = false;
                    rgMain.MasterTableView.Columns[2].Visible = false;
                    break;
                case "ExportToPdf":
                    rgMain.MasterTableView.Columns[1].Visible = false;
                    rgMain.MasterTableView.Columns[2].Visible = false;
                    break;
            }
        }
        protected void SetupAddEdit_Command(object sender, CommandEventArgs e)
        {
            Business.BusinessLayer bl = new Business.BusinessLayer();

            switch (e.CommandName)
            {
                // Resets the form for a new item; the button's CommandName is what later routes
                // the submit to the insert branch of AddEdit_Command.
                case "SetupAddItem":
                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";
                    txtName.Text = "";
                    btnInsertUpdate.Text = "Insert";
                    btnInsertUpdate.CommandName = "PerformInsert";
                    rwAddEdit.Title = "Add Competency";
                    rwAddEdit.VisibleOnPageLoad = true;
                    rwAddEdit.Visible = true;
                    break;

                case "SetupEditItem":
                    // Finds the item by searching the full competency list. CommandArgument must
                    // be a numeric ID or Convert.ToInt32 throws. If no item matches, the popup
                    // stays closed from Page_Load and nothing is shown.
                    List<Business.DropDownListItem> myList = bl.GetAllCompetencies();
                    Business.DropDownListItem oItem = (from x in myList where x.ID == Convert.ToInt32(e.CommandArgument.ToString()) select x).FirstOrDefault();
                    if (oItem != null)
                    {
                        // Stores the ID in the hidden field so that PerformUpdate on the next
                        // postback knows which row to change.
                        hdnID.Value = e.CommandArgument.ToString();
                        txtName.Text = oItem.Name;
                        btnInsertUpdate.Text = "Update";
                        btnInsertUpdate.CommandName = "PerformUpdate";
                        rwAddEdit.Title = "Edit Competency";
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                    }
                    break;
            }
        }
        protected void AddEdit_Command(object sender, CommandEventArgs e)
        {
            Business.BusinessLayer bl = new Business.BusinessLayer();
            string strName = "";
            int nID = 0;
            bool result = false;

            switch (e.CommandName)
            {
                case "PerformInsert":
                    // The name is trimmed, so a name made only of spaces counts as empty.
                    strName = this.txtName.Text.Trim();
                    if (string.IsNullOrEmpty(strName))
                    {
                        // On an empty name the popup stays open with its message and nothing is
                        // saved.
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;
                        this.rwAddEdit.VisibleOnPageLoad = true;
                        this.rwAddEdit.Visible = true;
                    }
                    else
                    {
                        // InsertCompetency returns the new ID, and a value above zero is treated
                        // as success.
                        int newCompetencyId = bl.InsertCompetency(strName);
                        if (newCompetencyId > 0)
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Competency&nbsp;successfully&nbsp;added</span></div></div></div><br />";
                            rgMain.Rebind();
                        }
                        else
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Competency&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                        }
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;
                        // Only Visible is cleared here, because Page_Load has already set
                        // VisibleOnPageLoad to false for this postback.
                        this.rwAddEdit.Visible = false;
                    }
                    break;

                case "PerformUpdate":
                    strName = this.txtName.Text.Trim();
                    // Reads the ID saved by SetupEditItem; an empty or non-numeric hidden value
                    // makes Convert.ToInt32 throw before the name check runs.
                    nID = Convert.ToInt32(hdnID.Value);
                    if (string.IsNullOrEmpty(strName))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";
                        btnInsertUpdate.Enabled = true;
                        this.rwAddEdit.VisibleOnPageLoad = true;
                        this.rwAddEdit.Visible = true;
                    }
                    else
                    {
                        result = bl.UpdateCompetency(nID, strName);
                        if (result)
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Competency&nbsp;successfully&nbsp;updated</span></div></div></div><br />";
                            rgMain.Rebind();
                        }
                        else
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Competency&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                        }
                        btnInsertUpdate.Enabled = true;
                        this.rwAddEdit.Visible = false;
                    }
                    break;
            }
        }
        /// <summary>
        /// Runs while the HTML-based Excel and Word exports are built, and the response content
        /// type shows which format is being produced.
        /// </summary>
        protected void rgMain_HTMLExporting(object sender, GridHTMLExportingEventArgs e)
        {
            if (Response.ContentType.Contains("excel"))
            {
                // Adds a landscape page setting and workbook print options for Excel.
                e.Styles.Append("<!--table @page { mso-page-orientation:landscape;} -->");
                e.XmlOptions = "<xml><x:ExcelWorkbook>" +
                      "<x:ExcelWorksheets><x:ExcelWorksheet><x:WorksheetOptions>" +
                      "<x:Print><x:ValidPrinterInfo/></x:Print></x:WorksheetOptions>" +
                      "</x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>";
            }
            else if (Response.ContentType.Contains("word"))
            {
                // Defines a Word page section of 297 by 210 millimetres, which is A4 turned to
                // landscape. It applies only to content inside a div of class WordSection1, which
                // rgMain_GridExporting adds.
                e.Styles.Append("<!-- @page WordSection1 { size: 297mm 210mm; }" +
                              "div.WordSection1 {page:WordSection1;} -->");
            }
        }
        protected void rgMain_GridExporting(object sender, GridExportingArgs e)
        {
            if (e.ExportType == ExportType.Word)
            {
                // Wraps the whole body in the WordSection1 div so the landscape page rule from
                // rgMain_HTMLExporting takes effect.
                e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
                e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
            }
        }
    }
}
