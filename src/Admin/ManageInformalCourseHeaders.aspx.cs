/*
 * Lists informal course headers in a Telerik RadGrid and lets an admin add, edit and delete them
 * through a popup RadWindow. Every grid bind takes the full list from
 * BusinessLayer.GetAllInformalCourseHeaders: Page_Load binds it on the first request, and
 * rgMain_NeedDataSource binds it on each later rebind. SetupAddEdit_Command fills the popup and
 * sets btnInsertUpdate's CommandName to PerformInsert or PerformUpdate, which AddEdit_Command then
 * dispatches on. For an edit, hdnID carries the edited header's ID from the first postback to the
 * second. The export handlers drop two columns and lay out Excel and Word output on landscape
 * pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using QuaraDor.Business;
using DropDownListItem = QuaraDor.Business.DropDownListItem;

namespace QuaraDor.Admin
{
    public partial class ManageInformalCourseHeaders : WebpageBase
    {
        #region "Events"

        /// <summary>
        /// Page_Load runs before the control event handlers, so clearing both message literals here
        /// leaves only the messages set by this postback's handler.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with one argument ends the current response, so nothing below runs
            // for a timed-out session.
            if (CheckForSessionTimeout(true))
            {
                Response.Redirect("Default.aspx?refAction=Timeout");
            }

            ValidationMessage.Text = "";
            ValidationMessageWindow.Text = "";
            BusinessLayer bl = new BusinessLayer();
            CustomControlStyles.ChangeAddEditGridStyle(rgMain, "InformalCourseHeaderList");
            CustomControlStyles.SetupGridViewState(rgMain);
            rgMain.ExportSettings.Pdf.PageTitle = "Informal Course Headers";

            if (!Page.IsPostBack)
            {
                rwAddEdit.AutoSize = true;
                rwAddEdit.AutoSizeBehaviors = WindowAutoSizeBehaviors.HeightProportional;
                // The script disables the button in the browser and then posts back explicitly,
                // because a disabled button would not submit by itself; this keeps a second click
                // from sending a duplicate request.
                btnAddNew.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnAddNew, ""));
                btnInsertUpdate.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnInsertUpdate, ""));
                rgMain.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">Informal Course Headers</span>";

                // Binds directly only on the first request; every later rebind, including Rebind()
                // calls from the handlers, goes through rgMain_NeedDataSource.
                List<DropDownListItem> informalCourseHeaders = bl.GetAllInformalCourseHeaders();

                rgMain.DataSource = informalCourseHeaders;
                rgMain.DataBind();

                // Checked only on the first request; any other refAction value adds no message.
                if (Request.QueryString["refAction"] == "SaveSuccess")
                {
                    ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Informal Course Header successfully saved</span><br /><br />";
                }
            }
            else
            {
                // On each postback the popup starts hidden, and a handler that needs it open sets
                // Visible and VisibleOnPageLoad back to true later in the same request, since
                // handlers run after Page_Load.
                rwAddEdit.VisibleOnPageLoad = false;
                rwAddEdit.Visible = false;
            }
        }

        /// <summary>
        /// Telerik raises this whenever the grid needs data, for example on paging, sorting or
        /// Rebind(); it reloads the whole list each time, and the grid pages through it in memory.
        /// </summary>
        protected void rgMain_NeedDataSource(object sender, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            List<DropDownListItem> informalCourseHeaders = bl.GetAllInformalCourseHeaders();

            rgMain.DataSource = informalCourseHeaders;
        }

        /// <summary>
        /// Going back to the first page keeps the index in range: with 25 rows, a page size of 10
        /// and page index 2 showing, switching to 50 leaves only page index 0.
        /// </summary>
        protected void rgMain_PageSizeChanged(object sender, Telerik.Web.UI.GridPageSizeChangedEventArgs e)
        {
            rgMain.CurrentPageIndex = 0;
        }

        protected void rgMain_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();
            int headerId = 0;

            switch (e.CommandName)
            {
                case Telerik.Web.UI.RadGrid.DeleteCommandName:

                    // The headerId comes from the grid's DataKeyValues, so "ID" must stay listed in
                    // DataKeyNames. A key of zero or less skips the delete with no message.
                    headerId = (int)e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ID"];

                    if (headerId > 0)
                    {
                        if (bl.DeleteInformalCourseHeader(headerId))
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Course&nbsp;Header&nbsp;successfully&nbsp;deleted</span></div></div></div><br />";
                            rgMain.Rebind();
                        }
                        else
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Course&nbsp;Header&nbsp;failed&nbsp;to&nbsp;delete</span></div></div></div><br />";
                        }

                        rgMain.Rebind();
                        rwAddEdit.VisibleOnPageLoad = false;
                        rwAddEdit.Visible = false;
                    }
                    break;
                case Telerik.Web.UI.RadGrid.ExportToExcelCommandName:
                    // Columns 3 and 4 are hidden before the grid renders the export, so they are
                    // left out of the file; the indexes are positional and must follow any
                    // reordering of the grid's columns.
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    rgMain.MasterTableView.Columns[4].Visible = false;
                    break;
                case Telerik.Web.UI.RadGrid.ExportToWordCommandName:
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    rgMain.MasterTableView.Columns[4].Visible = false;
                    break;
                case Telerik.Web.UI.RadGrid.ExportToPdfCommandName:
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    rgMain.MasterTableView.Columns[4].Visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Prepares the popup without saving anything; a later click on btnInsertUpdate goes to
        /// AddEdit_Command under the CommandName set here.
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
                    // A new header starts with sort order 1, and hdnID is not touched because the
                    // insert path never reads it.
                    txtSortOrder.Value = 1;
                    btnInsertUpdate.Text = "Insert";
                    btnInsertUpdate.CommandName = "PerformInsert";
                    rwAddEdit.Title = "Add Course Header";
                    rwAddEdit.VisibleOnPageLoad = true;
                    rwAddEdit.Visible = true;
                    break;
                case "SetupEditItem":
                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";

                    List<DropDownListItem> informalCourseHeaders = bl.GetAllInformalCourseHeaders();

                    // CommandArgument must be a numeric ID, or Convert.ToInt32 throws; when no
                    // header matches, the popup stays hidden from Page_Load and no message
                    // appears.
                    DropDownListItem informalCourseHeader = informalCourseHeaders.Where(x => x.ID == Convert.ToInt32(e.CommandArgument.ToString())).FirstOrDefault();

                    if (informalCourseHeader != null)
                    {
                        // Kept in the hidden field so the PerformUpdate postback knows which
                        // header to update.
                        hdnID.Value = e.CommandArgument.ToString();
                        txtName.Text = informalCourseHeader.Name;
                        txtSortOrder.Value = informalCourseHeader.SortOrder;
                        btnInsertUpdate.Text = "Update";
                        btnInsertUpdate.CommandName = "PerformUpdate";
                        rwAddEdit.Title = "Edit Course Header";
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Both branches trim the name, so a name of only spaces becomes empty and fails
        /// validation; on any validation failure the popup is reopened with its message and the
        /// entered values kept.
        /// </summary>
        protected void AddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();
            string informalCourseHeaderName = "";

            switch (e.CommandName)
            {
                case "PerformInsert":

                    informalCourseHeaderName = txtName.Text.Trim();

                    if (string.IsNullOrEmpty(informalCourseHeaderName))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                    }
                    else if (txtSortOrder.Value == null)
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                    }
                    else
                    {
                        // Passed validation
                        int NewInformalCourseHeaderID = bl.InsertInformalCourseHeader(informalCourseHeaderName, Convert.ToInt32(txtSortOrder.Text));

                        if (NewInformalCourseHeaderID > 0)
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Course&nbsp;Header&nbsp;successfully&nbsp;added</span></div></div></div><br />";
                            rgMain.Rebind();
                        }
                        else
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Course&nbsp;Header&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                        }

                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;
                        // Whether the save succeeded or failed, the popup closes, and the result
                        // is shown in the page-level ValidationMessage instead of inside the
                        // window.
                        rwAddEdit.Visible = false;
                    }
                    break;
                case "PerformUpdate":

                    informalCourseHeaderName = txtName.Text.Trim();
                    bool success = false;
                    // Parsed before validation runs, so hdnID must already hold the number stored
                    // by SetupEditItem; an empty value makes Convert.ToInt32 throw a
                    // FormatException.
                    int informalCourseHeaderID = Convert.ToInt32(hdnID.Value);

                    if (string.IsNullOrEmpty(informalCourseHeaderName))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";
                        btnInsertUpdate.Enabled = true;
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                    }
                    else if (txtSortOrder.Value == null)
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                    }
                    else
                    {
                        // Passed validation
                        success = bl.UpdateInformalCourseHeader(informalCourseHeaderID, informalCourseHeaderName, Convert.ToInt32(txtSortOrder.Text), true);

                        if (success)
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Course&nbsp;Header&nbsp;successfully&nbsp;updated</span></div></div></div><br />";
                            rgMain.Rebind();
                        }
                        else
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Course&nbsp;Header&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                        }

                        btnInsertUpdate.Enabled = true;
                        rwAddEdit.Visible = false;
                    }
                    break;
                default:
                    break;
            }
        }

        protected void rgMain_HTMLExporting(object sender, Telerik.Web.UI.GridHTMLExportingEventArgs e)
        {
            if (Response.ContentType.Contains("excel"))
            {
                e.Styles.Append("<!--table @page { mso-page-orientation:landscape;} -->");
                e.XmlOptions = "<xml><x:ExcelWorkbook><x:ExcelWorksheets><x:ExcelWorksheet><x:WorksheetOptions><x:Print><x:ValidPrinterInfo/></x:Print></x:WorksheetOptions></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>";
            }
            else
            if (Response.ContentType.Contains("word"))
            {
                e.Styles.Append("<!-- @page WordSection1 { size: 297mm 210mm; }div.WordSection1 {page:WordSection1;} -->");
            }
        }

        protected void rgMain_GridExporting(object sender, Telerik.Web.UI.GridExportingArgs e)
        {
            if (e.ExportType == Telerik.Web.UI.ExportType.Word)
            {
                e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
                e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
            }
        }

        #endregion
    }
}
