/*
 * Admin page that lists brand categories in a RadGrid, adds and edits them through a pop-up
 * window, deletes them from the grid, and exports the list. Page_Load checks the session, styles
 * the grid and binds it on first load; later rebinds fetch data through rgMain_NeedDataSource.
 * SetupAddEdit_Command fills the pop-up and sets btnInsertUpdate.CommandName, and AddEdit_Command
 * branches on that name to insert or update. Page-level results go to ValidationMessage and pop-up
 * errors go to ValidationMessageWindow. The two export handlers adjust the HTML output for Excel
 * and Word.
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
    public partial class ManageBrandCategories : WebpageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // CheckForSessionTimeout comes from WebpageBase, and when it returns true the user is
            // sent to Default.aspx with refAction=Timeout. Response.Redirect(string) ends the
            // response by default, so the rest of the handler does not run.
            if (CheckForSessionTimeout(true))
            {
                Response.Redirect("Default.aspx?refAction=Timeout");
            }

            // Both message literals are cleared on every request, so a message from an earlier
            // postback only appears again if a handler later in this request sets it.
            ValidationMessage.Text = "";
            ValidationMessageWindow.Text = "";

            BusinessLayer bLayer = new BusinessLayer();

            // Grid styling and view-state setup run on every request, postbacks included, before
            // any grid event handler fires.
            QuaraDor.Business.CustomControlStyles.ChangeAddEditGridStyle(rgMain, "BrandCategoriesList");
            QuaraDor.Business.CustomControlStyles.SetupGridViewState(rgMain);
            rgMain.ExportSettings.Pdf.PageTitle = "Brand Categories";

            if (!Page.IsPostBack)
            {
                rwAddEdit.AutoSize = true;
                rwAddEdit.AutoSizeBehaviors = WindowAutoSizeBehaviors.HeightProportional;
                rgMain.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">Brand Categories</span>";

                // Each button disables itself on click and then posts back through its postback
                // reference, which blocks a second submit; AddEdit_Command sets Enabled back to
                // true on its return paths.
                btnAddNew.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnAddNew, ""));
                btnInsertUpdate.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnInsertUpdate, ""));

                //populate dataGrid
                List<DropDownListItem> listItems = bLayer.GetAllBrandCategories();
                // On first load the grid is bound directly, while later rebinds go through
                // rgMain_NeedDataSource.
                rgMain.DataSource = listItems;
                rgMain.DataBind();

                if (Request.QueryString["refAction"] == "SaveSuccess")
                {
                    ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Brand Category successfully saved</span><br /><br />";
                }
            }
            else
            {
                // On every postback the pop-up starts hidden, and handlers that need it open set
                // Visible and VisibleOnPageLoad back to true.
                rwAddEdit.VisibleOnPageLoad = false;
                rwAddEdit.Visible = false;
            }
        }

        /// <summary>
        /// The grid raises this whenever it needs data, for example after Rebind, paging, sorting
        /// or an export, so the list is fetched fresh from the business layer each time.
        /// </summary>
        protected void rgMain_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            BusinessLayer bLayer = new BusinessLayer();

            List<DropDownListItem> listItems = bLayer.GetAllBrandCategories();
            rgMain.DataSource = listItems;
        }

        protected void rgMain_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            // Returning to the first page keeps the index in range when a larger page size leaves
            // fewer pages: 25 rows shown 10 per page span pages 0 to 2, but at 50 per page there
            // is only page 0.
            rgMain.CurrentPageIndex = 0;
        }
        
        protected void rgMain_ItemCommand(object source, GridCommandEventArgs e)
        {
            BusinessLayer bLayer = new BusinessLayer();

            if (e.CommandName == "Delete")
            {
                int dataID = 0;

                GridDataItem item = (GridDataItem)e.Item;
                // The row's ID comes from DataKeyValues by its ItemIndex, so ID must be listed in
                // the MasterTableView's DataKeyNames. A value of 0 or less skips the delete and
                // leaves the message empty.
                dataID = Convert.ToInt32(item.OwnerTableView.DataKeyValues[item.ItemIndex]["ID"]);

                if (dataID > 0)
                {
                    // DeleteBrandCategory returns a bool, which picks the green success message or
                    // the maroon failure message.
                    if (bLayer.DeleteBrandCategory(dataID))
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Brand&nbsp;Category&nbsp;successfully&nbsp;deleted</span></div></div></div><br />";
                        rgMain.Rebind();
                    }
                    else
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Brand&nbsp;Category&nbsp;failed&nbsp;to&nbsp;delete</span></div></div></div><br />";
                    }
                    rgMain.Rebind();
                    rwAddEdit.VisibleOnPageLoad = false;
                    rwAddEdit.Visible = false;
                }
            }
            else if (e.CommandName == "ExportToExcel")
            {
                // Before any export, the columns at index 3 and 4 are hidden so they are left out
                // of the file; Excel, Word and PDF all hide the same pair.
                rgMain.MasterTableView.Columns[3].Visible = false;
                rgMain.MasterTableView.Columns[4].Visible = false;
            }
            else if (e.CommandName == "ExportToWord")
            {
                rgMain.MasterTableView.Columns[3].Visible = false;
                rgMain.MasterTableView.Columns[4].Visible = false;
            }
            else if (e.CommandName == "ExportToPdf")
            {
                rgMain.MasterTableView.Columns[3].Visible = false;
                rgMain.MasterTableView.Columns[4].Visible = false;
            }
        }

        /// <summary>
        /// Prepares the pop-up for adding or editing and sets btnInsertUpdate.CommandName, which
        /// AddEdit_Command later branches on, so this must run before the form is submitted.
        /// </summary>
        protected void SetupAddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bLayer = new BusinessLayer();

            if (e.CommandName == "SetupAddItem")
            {
                ValidationMessageWindow.Text = "";
                ValidationMessage.Text = "";

                // New items start with a blank name, unchecked, and sort order 1. hdnID is not
                // cleared here because the insert path never reads it.
                txtName.Text = "";
                cbEnabled.Checked = false;
                txtSortOrder.Value = 1;
                btnInsertUpdate.Text = "Insert";
                btnInsertUpdate.CommandName = "PerformInsert";
                rwAddEdit.Title = "Add Brand Category";
                this.rwAddEdit.VisibleOnPageLoad = true;
                rwAddEdit.Visible = true;
            }
            else if (e.CommandName == "SetupEditItem")
            {
                List<DropDownListItem> listItems = bLayer.GetAllBrandCategories();
                // The item is found in the full list by ID, so CommandArgument must hold the ID as
                // an integer string; for example "7" selects the item whose ID is 7. If nothing
                // matches, the window stays hidden and nothing changes.
                DropDownListItem item = listItems.Where(x => x.ID == Convert.ToInt32(e.CommandArgument.ToString())).FirstOrDefault();
                if (item != null)
                {
                    // hdnID carries the ID across the postback to the PerformUpdate branch of
                    // AddEdit_Command.
                    hdnID.Value = e.CommandArgument.ToString();
                    txtName.Text = item.Name;
                    cbEnabled.Checked = item.Enabled;
                    txtSortOrder.Value = item.SortOrder;

                    btnInsertUpdate.Text = "Update";
                    btnInsertUpdate.CommandName = "PerformUpdate";
                    rwAddEdit.Title = "Edit Brand Category";
                    this.rwAddEdit.VisibleOnPageLoad = true;
                    rwAddEdit.Visible = true;
                }
            }
        }

        /// <summary>
        /// Each branch validates before saving: an empty trimmed name or a missing sort order
        /// writes an error into the window's literal, keeps the window open and returns without
        /// calling the business layer.
        /// </summary>
        protected void AddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bLayer = new BusinessLayer();
            string name = "";
            bool enabled = false;
            string sortOrder = "";
            int itemID = 0;
            bool success = false;

            if (e.CommandName == "PerformInsert")
            {
                name = txtName.Text.Trim();
                enabled = cbEnabled.Checked;
                // sortOrder first takes the box's text and is then replaced by Value once Value is
                // known to be non-null.
                sortOrder = txtSortOrder.Text;

                if (String.IsNullOrEmpty(name))
                {
                    ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";

                    btnAddNew.Enabled = true;
                    btnInsertUpdate.Enabled = true;

                    this.rwAddEdit.VisibleOnPageLoad = true;
                    rwAddEdit.Visible = true;
                    return;
                }
                else
                {
                    // Value is null when the numeric box is empty; the 1 - 1000 range shown in the
                    // message is not checked in this method.
                    if (txtSortOrder.Value != null)
                    {
                        sortOrder = txtSortOrder.Value.ToString();
                    }
                    else
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;

                        this.rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }
                }

                // Only a result above 0 counts as a successful insert.
                int result = bLayer.InsertBrandCategory(name, enabled, Convert.ToInt32(sortOrder));
                if (result > 0)
                {
                    ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Brand&nbsp;Category&nbsp;successfully&nbsp;added</span></div></div></div><br />";
                    rgMain.Rebind();
                }
                else
                {
                    ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Brand&nbsp;Category&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                }
                // On either outcome the buttons are re-enabled and the window closes, because the
                // form was submitted.
                btnAddNew.Enabled = true;
                btnInsertUpdate.Enabled = true;
                rwAddEdit.Visible = false;
            }
            else if (e.CommandName == "PerformUpdate")
            {
                name = txtName.Text.Trim();
                enabled = cbEnabled.Checked;
                sortOrder = txtSortOrder.Text;
                // hdnID holds the ID that SetupEditItem wrote when the edit window was opened.
                itemID = Convert.ToInt32(hdnID.Value);

                if (String.IsNullOrEmpty(name))
                {
                    ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";
                    btnInsertUpdate.Enabled = true;

                    this.rwAddEdit.VisibleOnPageLoad = true;
                    rwAddEdit.Visible = true;
                    return;
                }
                else
                {
                    if (txtSortOrder.Value != null)
                    {
                        sortOrder = txtSortOrder.Value.ToString();
                    }
                    else
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;

                        this.rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }
                }

                // The returned bool picks the success or failure message; the last argument is
                // always passed as true.
                success = bLayer.UpdateBrandCategory(itemID, name, enabled, Convert.ToInt32(sortOrder), true);
                if (success)
                {
                    ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Brand&nbsp;Category&nbsp;successfully&nbsp;updated</span></div></div></div><br />";
                    rgMain.Rebind();
                }
                else
                {
                    ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Brand&nbsp;Category&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                }
                btnInsertUpdate.Enabled = true;
                rwAddEdit.Visible = false;
            }
        }

        /// <summary>
        /// For HTML-based exports, the response content type shows which format is being built.
        /// Excel gets landscape orientation and worksheet print options, and Word gets a 297mm by
        /// 210mm page for a section named WordSection1.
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
        /// The Word page size from rgMain_HTMLExporting applies only inside WordSection1, so the
        /// whole body is wrapped in a div with that class; without the wrapper the landscape size
        /// would not take effect.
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
