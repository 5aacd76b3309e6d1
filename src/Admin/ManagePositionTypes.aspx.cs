/*
 * Admin page that lists position types in a Telerik RadGrid and lets the user add, edit or delete
 * them through a pop-up RadWindow, each record holding a name, an enabled flag and a sort order.
 * Page_Load styles the grid, binds it on first load and hides the window on every postback.
 * SetupAddEdit_Command fills the form and sets the save button's CommandName, which
 * AddEdit_Command reads to choose insert or update. hdnID carries the edited ID between those
 * postbacks. Grid refreshes go through NeedDataSource, and the export handlers adjust Excel, Word
 * and PDF output.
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
    public partial class ManagePositionTypes : WebpageBase
    {
        #region events
        protected void Page_Load(object sender, EventArgs e)
        {
            // When the session has timed out, the redirect below ends the request, because
            // Response.Redirect with only a URL stops further page processing.
            if (CheckForSessionTimeout(true))
            {
                Response.Redirect("Default.aspx?refAction=Timeout");
            }

            // The messages are reset on each request, so text set by an earlier postback does not
            // carry over. Later handlers in the same request may fill them again.
            ValidationMessage.Text = "";
            ValidationMessageWindow.Text = "";

            BusinessLayer bl = new BusinessLayer();

            #region grid setup
            // The style and view-state setup runs on postbacks too, so the grid keeps the same
            // configuration on every request.
            CustomControlStyles.ChangeAddEditGridStyle(rgMain, "PositionTypeList");

            CustomControlStyles.SetupGridViewState(rgMain);
            rgMain.ExportSettings.Pdf.PageTitle = "Position Types";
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
                rgMain.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">" + "Position Types" + "</span>";

                //bind grid
                List<DropDownListItem> list = bl.GetAllPositionTypes();
                rgMain.DataSource = list;
                rgMain.DataBind();

                // A redirect back to this page with refAction=SaveSuccess shows the save message
                // once on arrival.
                if (Request.QueryString["refAction"] == "SaveSuccess")
                {
                    ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Position Type successfully saved</span><br /><br />";
                }
            }
            else
            {
                // Every postback starts with the window closed. Handlers that run after Page_Load
                // reopen it only for a new form or a failed validation.
                rwAddEdit.VisibleOnPageLoad = false;
                rwAddEdit.Visible = false;
            }
            #endregion
        }

        /// <summary>
        /// The grid raises this when it needs data, such as for paging, sorting or Rebind. It binds
        /// by itself after DataSource is assigned.
        /// </summary>
        protected void rgMain_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            BusinessLayer bl = new QuaraDor.Business.BusinessLayer();

            //bind grid
            List<DropDownListItem> list = bl.GetAllPositionTypes();
            rgMain.DataSource = list;
        }

        protected void rgMain_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            // The index is reset because a larger page size can shrink the page count. For
            // example, 45 rows at 10 per page give 5 pages, but at 50 per page only one, so a
            // saved index of 4 would be out of range.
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

                    // Rows whose key is zero or less are ignored, and nothing is deleted or shown.
                    if (id > 0)
                    {
                        //call delete method
                        result = bl.DeletePositionType(id);

                        if (result == true)
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Position&nbsp;Type&nbsp;successfully&nbsp;deleted</span></div></div></div><br />";
                            rgMain.Rebind();
                        }
                        else
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Position&nbsp;Type&nbsp;failed&nbsp;to&nbsp;delete</span></div></div></div><br />";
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
                // Hiding runs before the grid writes the export, and indexes 3 and 4 are the
                // fourth and fifth columns. Word and PDF hide the same pair.
                case "ExportToExcel":
                    //remove action column (4) since it has no title
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    rgMain.MasterTableView.Columns[4].Visible = false;
                    break;

                case "ExportToWord":
                    //remove action column (4) since it has no title
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    rgMain.MasterTableView.Columns[4].Visible = false;
                    break;

                case "ExportToPdf":
                    //remove action column (4) since it has no title
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    rgMain.MasterTableView.Columns[4].Visible = false;
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Sets up the pop-up for either a new record or an existing one. "SetupAddItem" resets the
        /// fields with sort order 1, and "SetupEditItem" loads the record whose ID is in
        /// CommandArgument. Both set the save button's CommandName to the matching save action.
        /// </summary>
        protected void SetupAddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();
            List<DropDownListItem> positionTypes;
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
                    // New records start with sort order 1, so the numeric box already holds a
                    // value when the form is first saved.
                    txtSortOrder.Value = 1;

                    //Make sure the proper class is used for the add update button
                    btnInsertUpdate.Text = "Insert";
                    // AddEdit_Command switches on this CommandName when the save button posts
                    // back.
                    btnInsertUpdate.CommandName = "PerformInsert";

                    rwAddEdit.Title = "Add Position Type";
                    rwAddEdit.VisibleOnPageLoad = true;
                    rwAddEdit.Visible = true;
                    break;

                case "SetupEditItem":
                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";

                    positionTypes = bl.GetAllPositionTypes();
                    // The list is scanned for the ID parsed from CommandArgument. A non-numeric
                    // argument throws FormatException, and a missing ID leaves item null.
                    item = positionTypes.Where(x => x.ID == Convert.ToInt32(e.CommandArgument.ToString())).FirstOrDefault();
                    // With no match, nothing is filled and the window stays hidden from Page_Load.
                    if (item != null)
                    {
                        // The ID is stored in hdnID so the PerformUpdate postback can read it
                        // back.
                        hdnID.Value = e.CommandArgument.ToString();
                        txtName.Text = item.Name;
                        cbEnabled.Checked = item.Enabled;
                        // RadNumericTextBox.Value is a nullable double, so the record's sort order
                        // is shown as a number in the box.
                        txtSortOrder.Value = item.SortOrder;

                        //Make sure the proper class and command is used for the add update button
                        btnInsertUpdate.Text = "Update";
                        btnInsertUpdate.CommandName = "PerformUpdate";

                        rwAddEdit.Title = "Edit Position Type";

                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                    }
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Saves the window's form. The name is checked first and the sort order second, and each
        /// failed check returns early with the window reopened and a message in
        /// ValidationMessageWindow. Otherwise the business layer is called, the outcome goes to
        /// ValidationMessage, and the window closes.
        /// </summary>
        protected void AddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();
            string name = "";
            bool enabled = false;
            // The sort order is held as text between the null check and the save call, so its
            // value travels double to string to int.
            string sortOrder = "";
            int positionTypeID = 0;
            int newPositionTypeID = 0;
            bool result = false;

            switch (e.CommandName)
            {
                #region insert
                case "PerformInsert":
                    // Trimming turns a name of only spaces into an empty string, which the check
                    // below rejects.
                    name = txtName.Text.Trim();
                    enabled = cbEnabled.Checked;

                    if (String.IsNullOrEmpty(name))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";

                        //re-enable buttons
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;

                        // Page_Load hid the window on this postback, so both flags are set to keep
                        // the form and its error visible.
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }

                    // A cleared numeric box gives a null Value. Only null is checked here, and the
                    // 1 - 1000 range named in the message is not tested in this method.
                    if (txtSortOrder.Value != null)
                    {
                        // The value passes through its string form. A whole number such as 12
                        // becomes "12" and then 12 in the insert call, while a fractional value
                        // such as 2.5 gives "2.5", which Convert.ToInt32 rejects with
                        // FormatException.
                        sortOrder = txtSortOrder.Value.ToString();
                    }
                    else
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";

                        //re-enable buttons
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;

                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }

                    //call insert method
                    newPositionTypeID = bl.InsertPositionType(name, enabled, Convert.ToInt32(sortOrder));

                    // The insert returns the new ID, and anything above zero counts as success.
                    // Otherwise the failure message shows and the grid is not rebound.
                    if (newPositionTypeID > 0)
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Position&nbsp;Type&nbsp;successfully&nbsp;added</span></div></div></div><br />";
                        // Rebind raises NeedDataSource, so the new row appears in the list.
                        rgMain.Rebind();
                    }
                    else
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Position&nbsp;Type&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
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
                    // hdnID must hold the ID stored by SetupEditItem. An empty or non-numeric
                    // value throws FormatException here, before any field is checked.
                    positionTypeID = Convert.ToInt32(hdnID.Value);

                    if (String.IsNullOrEmpty(name))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";

                        //re-enable update
                        btnInsertUpdate.Enabled = true;

                        // The window is shown again because this postback began with it hidden.
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }

                    // The name is checked before the sort order, so a form missing both shows only
                    // the name message first.
                    if (txtSortOrder.Value != null)
                    {
                        sortOrder = txtSortOrder.Value.ToString();
                    }
                    else
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";

                        //re-enable buttons
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;

                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }

                    //call update method
                    result = bl.UpdatePositionType(positionTypeID, name, enabled, Convert.ToInt32(sortOrder), true);

                    // The update takes the stored ID, the three form values and a constant true. A
                    // false result shows the failure message, and the window still closes below.
                    if (result == true)
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Position&nbsp;Type&nbsp;successfully&nbsp;updated</span></div></div></div><br />";
                        rgMain.Rebind();
                    }
                    else
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Position&nbsp;Type&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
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
        /// Called before HTML-based exports are written. The response content type separates Excel
        /// from Word, and any other type is left as is.
        /// </summary>
        protected void rgMain_HTMLExporting(object sender, GridHTMLExportingEventArgs e)
        {
            if (Response.ContentType.Contains("excel"))
            {
                // mso-page-orientation is an Office style property that sets landscape for the
                // printed Excel sheet.
                e.Styles.Append("<!--table @page { mso-page-orientation:landscape;} -->");

                // This workbook XML is embedded in the exported HTML to give the worksheet its
                // print settings.
                e.XmlOptions = "<xml><x:ExcelWorkbook><x:ExcelWorksheets><x:ExcelWorksheet><x:WorksheetOptions><x:Print><x:ValidPrinterInfo/></x:Print></x:WorksheetOptions></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>";
            }
            else
            {
                //Word export
                if (Response.ContentType.Contains("word"))
                {
                    // WordSection1 defines a 297mm by 210mm page, A4 in landscape. It applies only
                    // to content inside a div of that class, which rgMain_GridExporting inserts.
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
            // Only Word output is rewritten, and every other export type passes through unchanged.
            if (e.ExportType == ExportType.Word)
            {
                // <div class=WordSection1> is required to insert the document orientation
                e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
                // Together the two replacements wrap the whole body in the WordSection1 div, so
                // the page size defined in rgMain_HTMLExporting takes effect.
                e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
            }
        }
        #endregion
    }
}
