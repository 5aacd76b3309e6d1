/*
 * Serves an admin page that lists leadership levels in a Telerik grid and lets the user add, edit,
 * delete and export them. Page_Load binds the grid on the first request. On later requests the
 * grid rebinds through rgMain_NeedDataSource, and the add/edit window is hidden unless a handler
 * shows it again. SetupAddEdit_Command fills the window's fields and sets the save button's
 * CommandName, which AddEdit_Command then reads to choose between insert and update. The data
 * handlers each create their own BusinessLayer and report results as HTML written into
 * ValidationMessage on the page or ValidationMessageWindow inside the window.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using QuaraDor.Business;
using System.Data.SqlClient;

using System.Collections.Generic;

namespace QuaraDor.Admin {
    public partial class ManageLeadershipLevels : WebpageBase {
		protected void Page_Load(object sender, EventArgs e) {
			#region Timeout
			// A timed-out session is sent to Default.aspx with refAction=Timeout, and the
			// one-argument Response.Redirect ends the request here.
			if (CheckForSessionTimeout(true)) {
				Response.Redirect("Default.aspx?refAction=Timeout");
			}
			#endregion

			// Both message literals are cleared on every request, so a message shows only on the
			// request that set it.
			ValidationMessage.Text = "";
            ValidationMessageWindow.Text = "";

            BusinessLayer bl = new BusinessLayer();

			CustomControlStyles.ChangeAddEditGridStyle(rgMain, "LeadershipLevelList");
			CustomControlStyles.SetupGridViewState(rgMain);
			rgMain.ExportSettings.Pdf.PageTitle = "Leadership Levels";

			if (!Page.IsPostBack)
            {
				rwAddEdit.AutoSize = true;
				rwAddEdit.AutoSizeBehaviors = WindowAutoSizeBehaviors.HeightProportional;

				// Each button disables itself on click to block double submits, then posts back
				// through the generated postback reference, because a disabled button would not
				// submit the form by itself.
				btnAddNew.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnAddNew, ""));
				btnInsertUpdate.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnInsertUpdate, ""));

				rgMain.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">Leadership Levels</span>";

                // The grid is bound explicitly only on the first load; later rebinds, paging and
                // Rebind calls get their data from rgMain_NeedDataSource.
                List<DropDownListItem> dataList = bl.GetAllLeadershipLevels();

                rgMain.DataSource = dataList;
                rgMain.DataBind();




				#region Message Saved

				// A redirect carrying refAction=SaveSuccess shows a saved message on the fresh
				// page.
				if (Request.QueryString["refAction"] == "SaveSuccess") {
				ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Leadership Level successfully saved</span><br /><br />";
				}
				#endregion
			}
			else {
				// On every postback the window starts hidden; handlers run after Page_Load, so a
				// failed validation can show it again with its fields kept.
				rwAddEdit.VisibleOnPageLoad = false;
				rwAddEdit.Visible = false;
            }
		}

		/// <summary>
		/// Telerik calls this whenever the grid needs data, such as paging or Rebind, so it only
		/// assigns DataSource and leaves binding to the grid.
		/// </summary>
		protected void rgMain_NeedDataSource(object sender, GridNeedDataSourceEventArgs e) {
            BusinessLayer bl = new BusinessLayer();
            List<DropDownListItem> dataList = bl.GetAllLeadershipLevels();
			rgMain.DataSource = dataList;
		}

		protected void rgMain_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e) {
			// Resetting to the first page keeps the index in range, e.g. with 25 rows on page 3 at
			// size 10, switching to size 50 leaves only one page.
			rgMain.CurrentPageIndex = 0;
		}

		protected void rgMain_ItemCommand(object source, GridCommandEventArgs e) {
            BusinessLayer bl = new BusinessLayer();
            int IDDeleted = 0;

			switch (e.CommandName) {
				case "Delete":
					// The row's ID comes from the grid's data keys for this item, and the cast
					// expects an int; IDs of 0 or below do nothing.
					IDDeleted = (int)e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ID"];
					if (IDDeleted > 0) {
						if (bl.DeleteLeadershipLevel(IDDeleted)) {
							ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Leadership&nbsp;Level&nbsp;successfully&nbsp;deleted</span></div></div></div><br />";
							rgMain.Rebind();
						}
						else {
							ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Leadership&nbsp;Level&nbsp;failed&nbsp;to&nbsp;delete</span></div></div></div><br />";
						}
						rgMain.Rebind();

						// The add/edit window stays closed after a delete, whatever the result.
						rwAddEdit.VisibleOnPageLoad = false;
						rwAddEdit.Visible = false;
					}
					break;

				case "ExportToExcel":
					// Column indexes 3 and 4 are hidden for each export type, so those columns are
					// left out of the exported file; indexes follow the MasterTableView column
					// order.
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
			}
		}

		protected void SetupAddEdit_Command(object sender, CommandEventArgs e) {
			BusinessLayer bl = new BusinessLayer();

			switch (e.CommandName) {
				case "SetupAddItem":
					// Adding starts from blank fields with sort order 1; hdnID is left as it is
					// because the insert path never reads it.
					txtName.Text = "";
					cbEnabled.Checked = false;
					txtSortOrder.Value = 1;

					btnInsertUpdate.Text = "Insert";
					// This command name is what AddEdit_Command switches on.
					btnInsertUpdate.CommandName = "PerformInsert";
					rwAddEdit.Title = "Add Leadership Level";
					rwAddEdit.VisibleOnPageLoad = true;
					rwAddEdit.Visible = true;
					break;

				case "SetupEditItem":
					List<DropDownListItem> leadershipLevels = bl.GetAllLeadershipLevels();
                    // The level is found by scanning the full list for the matching ID; when none
                    // matches, the window stays hidden.
                    DropDownListItem ll = leadershipLevels.Where(x => x.ID == Convert.ToInt32(e.CommandArgument.ToString())).FirstOrDefault();

					if (ll != null) {
						// The hidden field carries the ID across the postback to PerformUpdate.
						hdnID.Value = e.CommandArgument.ToString();
						txtName.Text = ll.Name;
						cbEnabled.Checked = ll.Enabled;
						txtSortOrder.Value = ll.SortOrder;

						btnInsertUpdate.Text = "Update";
						btnInsertUpdate.CommandName = "PerformUpdate";
						rwAddEdit.Title = "Edit Leadership Level";
						rwAddEdit.VisibleOnPageLoad = true;
						rwAddEdit.Visible = true;
					}
					break;
			}
		}

		protected void AddEdit_Command(object sender, CommandEventArgs e) {
			BusinessLayer bl = new BusinessLayer();

			string name = "";
			bool enabled = false;
			string sortOrder = "";
			int LLID = 0;
			bool updateResult = false;
			int insertResult = 0;

			switch (e.CommandName) {
				case "PerformInsert":
					// Trimming makes a name made only of spaces count as empty.
					name = txtName.Text.Trim();
					enabled = cbEnabled.Checked;
					#region Name is Null
					if (string.IsNullOrEmpty(name)) {
						ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";
						// The buttons were disabled by their client script and the window was
						// hidden by Page_Load, so both are restored before returning.
						btnAddNew.Enabled = true;
						btnInsertUpdate.Enabled = true;
						rwAddEdit.VisibleOnPageLoad = true;
						rwAddEdit.Visible = true;
						return;
					}
					#endregion
					#region Sort Order
					// The numeric box's Value is null when left empty; otherwise it passes through
					// a string to Convert.ToInt32 for the call below.
					if (txtSortOrder.Value != null) {
						sortOrder = txtSortOrder.Value.ToString();
					}
					else {
						ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";
						btnAddNew.Enabled = true;
						btnInsertUpdate.Enabled = true;
						rwAddEdit.VisibleOnPageLoad = true;
						rwAddEdit.Visible = true;
						return;
					}
					#endregion

					// An insert result greater than 0 counts as success.
					insertResult = bl.InsertLeadershipLevel(name, enabled, Convert.ToInt32(sortOrder));
					if (insertResult > 0) {
						ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Leadership&nbsp;Level&nbsp;successfully&nbsp;added</span></div></div></div><br />";
						rgMain.Rebind();
					}
					else {
						ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Leadership&nbsp;Level&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
					}

					btnAddNew.Enabled = true;
					btnInsertUpdate.Enabled = true;
					// The window closes after an insert attempt whatever the result, and the
					// message shows on the page.
					rwAddEdit.Visible = false;
					break;

				case "PerformUpdate":
					name = txtName.Text.Trim();
					enabled = cbEnabled.Checked;
					// The ID written by SetupEditItem is read back here, before validation runs.
					LLID = Convert.ToInt32(hdnID.Value);
					#region Name is Null
					if (string.IsNullOrEmpty(name)) {
						ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a name</span></div></div></div><br />";
						btnInsertUpdate.Enabled = true;
						rwAddEdit.VisibleOnPageLoad = true;
						rwAddEdit.Visible = true;
						return;
					}
					#endregion
					#region Sort Order
					if (txtSortOrder.Value != null) {
						sortOrder = txtSortOrder.Value.ToString();
					}
					else {
						ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";
						btnAddNew.Enabled = true;
						btnInsertUpdate.Enabled = true;
						rwAddEdit.VisibleOnPageLoad = true;
						rwAddEdit.Visible = true;
						return;
					}
					#endregion

					updateResult = bl.UpdateLeadershipLevel(LLID, name, enabled, Convert.ToInt32(sortOrder), true);
					if (updateResult) {
						ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Leadership&nbsp;Level&nbsp;successfully&nbsp;updated</span></div></div></div><br />";
						rgMain.Rebind();
					}
					else {
						ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Leadership&nbsp;Level&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
					}

					btnInsertUpdate.Enabled = true;
					rwAddEdit.Visible = false;
					break;
			}
		}

		protected void rgMain_HTMLExporting(object sender, GridHTMLExportingEventArgs e) {
			// The response content type tells Excel from Word HTML exports; Excel gets a landscape
			// page style and worksheet print options.
			if (Response.ContentType.Contains("excel")) {
				e.Styles.Append("<!--table @page { mso-page-orientation:landscape;} -->");
				e.XmlOptions = "<xml><x:ExcelWorkbook><x:ExcelWorksheets><x:ExcelWorksheet><x:WorksheetOptions><x:Print><x:ValidPrinterInfo/></x:Print></x:WorksheetOptions></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>";
			}
			else if (Response.ContentType.Contains("word")) {
				// 297mm by 210mm is an A4 page in landscape, set on a named page that
				// rgMain_GridExporting applies by wrapping the body in a WordSection1 div.
				e.Styles.Append("<!-- @page WordSection1 { size: 297mm 210mm; }div.WordSection1 {page:WordSection1;} -->");
			}
		}

		protected void rgMain_GridExporting(object sender, GridExportingArgs e) {
			if (e.ExportType == ExportType.Word) {
				// Wrapping the body in the WordSection1 div applies the landscape page rule added
				// in rgMain_HTMLExporting.
				e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
				e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
			}
		}
	}
}
