/*
 * Builds a usage report for a chosen category and date range, as a pie chart and a paged grid with
 * one row per name and how many usage rows it has. btnGenerate_Click validates the two dates,
 * swaps them if they are reversed, and stores the range and category in hidden fields. On later
 * postbacks Page_Load reads those fields back into _StartDate, _EndDate and _Category, so grid
 * paging, sorting and export reuse the last generated report rather than whatever the pickers now
 * show. The grid's columns are rebuilt in Page_Init on every request, and the total shown in the
 * Count header comes from _TotalCount, which BuildDetailsGrid sums before the grid binds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using Telerik.Charting;
using QuaraDor.Business;

namespace QuaraDor.Admin
{
    public class UsageReport : WebpageBase
    {
        public long gridItemCount;
        /// <summary>
        /// Sum of the per-name counts, which equals the number of usage rows fetched.
        /// rgDetails_ItemCreated writes it into the Count column header.
        /// </summary>
        private long _TotalCount = 0;

        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Image imgLine2;

        protected Telerik.Web.UI.RadDatePicker StartDate;
        protected Telerik.Web.UI.RadDatePicker EndDate;
        protected System.Web.UI.WebControls.DropDownList Categories;
        protected System.Web.UI.WebControls.Button btnGenerate;
        protected System.Web.UI.WebControls.Image Image2;
        protected System.Web.UI.WebControls.Literal ValidationMessage;

        protected Telerik.Web.UI.RadChart rcDetails;
        protected Telerik.Web.UI.RadGrid rgDetails;

        protected System.Web.UI.WebControls.HiddenField SelectedStartDate;
        protected System.Web.UI.WebControls.HiddenField SelectedEndDate;
        protected System.Web.UI.WebControls.HiddenField SelectedCategory;

        /// <summary>
        /// Parameters of the current report. They are set from the pickers in btnGenerate_Click, or
        /// restored from the hidden fields on other postbacks.
        /// </summary>
        private DateTime? _StartDate = null;
        private DateTime? _EndDate = null;
        private string _Category = String.Empty;

        protected void Page_Init(object sender, EventArgs e)
        {
            // Runs on every request, not just the first, so the grid has the same two columns
            // before its state is restored on a postback.
            this.SetupGridColumns();
        }

        private void SetupGridColumns()
        {

            // Both collections are cleared so that rebuilding never adds duplicate columns.
            this.rgDetails.Columns.Clear();
            this.rgDetails.MasterTableView.Columns.Clear();
            GridBoundColumn boundColumn;
            GridNumericColumn numericColumn;


            boundColumn = new GridBoundColumn();
            this.rgDetails.MasterTableView.Columns.Add(boundColumn);
            boundColumn.DataField = "Name";

            boundColumn.HeaderText = "Name";
            boundColumn.SortExpression = "Name";
            boundColumn.UniqueName = "Name";
            boundColumn.Resizable = true;
            boundColumn.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            boundColumn.HeaderStyle.Width = Unit.Percentage(80);
            boundColumn.ItemStyle.Width = Unit.Percentage(80);
            boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;

            numericColumn = new GridNumericColumn();
            this.rgDetails.MasterTableView.Columns.Add(numericColumn);
            numericColumn.DataField = "Count";
            numericColumn.HeaderText = "Count";
            numericColumn.UniqueName = "Count";
            numericColumn.Resizable = true;
            numericColumn.SortExpression = "Count";
            numericColumn.DecimalDigits = 0;
            numericColumn.NumericType = NumericType.Number;
            // The Sum aggregate together with FooterText makes the footer show the total of the
            // Count column.
            numericColumn.Aggregate = GridAggregateFunction.Sum;
            numericColumn.FooterText = "Total: ";
            numericColumn.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            numericColumn.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            numericColumn.HeaderStyle.Width = Unit.Percentage(20);
            numericColumn.ItemStyle.Width = Unit.Percentage(20);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (this.CheckForSessionTimeout(true))
            {
                Response.Redirect("Default.aspx?refAction=Timeout");
            }

            CustomControlStyles.ChangeReportGridStyle(this.rgDetails, "UsageReport_Details");
            CustomControlStyles.SetupGridViewState(this.rgDetails);

            if(this.Page.IsPostBack == false)
            {
                // The default range is the last 30 days, counted back from the current server
                // time.
                this.StartDate.SelectedDate = DateTime.Now.AddDays(-30);
                this.EndDate.SelectedDate = DateTime.Now;
                // Nothing is shown until a report is generated.
                this.rgDetails.Visible = false;
                this.rcDetails.Visible = false;
            }
            else
            {


                // These hidden fields are empty until btnGenerate_Click first fills them. While
                // they are empty the fields keep their defaults (null dates and an empty
                // category).
                if (String.IsNullOrEmpty(this.SelectedStartDate.Value) == false)
                {
                    _StartDate = Convert.ToDateTime(this.SelectedStartDate.Value);
                }
                if (String.IsNullOrEmpty(this.SelectedEndDate.Value) == false)
                {
                    _EndDate = Convert.ToDateTime(this.SelectedEndDate.Value);
                }
                if (String.IsNullOrEmpty(this.SelectedCategory.Value) == false)
                {
                    _Category = this.SelectedCategory.Value;

                }
                
            }
        }

        protected void btnGenerate_Click(object sender, System.EventArgs e)
        {
            // The pickers override any values restored in Page_Load for this request.
            this._StartDate = this.StartDate.SelectedDate;
            this._EndDate = this.EndDate.SelectedDate;


            if (this._StartDate.HasValue == false || this._EndDate.HasValue == false)
            {
                rgDetails.Visible = false;
                rcDetails.Visible = false;
                ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select both a start date and an end date.</span></div></div><br /><br />";
                return;
            }

            
            // A reversed range is swapped rather than rejected. For example, a start of 05/10 and
            // an end of 05/01 becomes 05/01 to 05/10, and the pickers are updated to show it.
            if(this._StartDate > this._EndDate)
            {
                DateTime? tmpStartDate = _StartDate;
                this._StartDate = this._EndDate;
                this._EndDate = tmpStartDate;
                this.StartDate.SelectedDate = this._StartDate;
                this.EndDate.SelectedDate = this._EndDate;

            }

            // The category is taken from the item's display text, not its value. It is also
            // written to the hidden field so later postbacks reuse it.
            _Category = this.Categories.SelectedItem.Text;
            SelectedCategory.Value = this.Categories.SelectedItem.Text;
            SelectedStartDate.Value = _StartDate.ToString();
            SelectedEndDate.Value = _EndDate.ToString();


            // The end date is rebuilt as its day at 11:59:59 PM so the whole end day is included;
            // e.g. 03/14/2024 10:00 AM becomes 03/14/2024 11:59:59 PM, whatever the server culture.
            this.BuildDetailsChart(_Category, Convert.ToDateTime(_StartDate), Convert.ToDateTime(_EndDate).Date.AddDays(1).AddSeconds(-1));
            this.BuildDetailsGrid(false, _Category, Convert.ToDateTime(_StartDate), Convert.ToDateTime(_EndDate).Date.AddDays(1).AddSeconds(-1));
        }

        private void BuildDetailsChart(string Category, DateTime startDate, DateTime endDate)
        {

            BusinessLayer layer = new Business.BusinessLayer();

            List<UsageReportItem> UsageItems = layer.GetUsageReportData(Category, startDate, endDate);
            
            // Each row's Count becomes the number of fetched rows with the same Name. For rows A,
            // A, B the counts become 2, 2, 1. This pass is quadratic in the number of rows.
            UsageItems.ForEach(x => x.Count = UsageItems.Where(y => y.Name == x.Name).ToList().Count);

            ChartSeries series = new ChartSeries();
            series.Name = "Usage";
            series.Type = ChartSeriesType.Pie;
            series.Appearance.Shadow.Blur = 5;
            series.Appearance.Shadow.Distance = 3;
            series.Appearance.LegendDisplayMode = ChartSeriesLegendDisplayMode.ItemLabels;

            this.rcDetails.Series.Clear();
            this.rcDetails.Series.Add(series);
            this.rcDetails.Series[0].DataYColumn = "Count";
            this.rcDetails.Series[0].DataLabelsColumn = "Name";
            // Percent is the value format for the Y axis. The slice labels get their own text in
            // rcDetails_ItemDataBound.
            this.rcDetails.PlotArea.YAxis.Appearance.ValueFormat = Telerik.Charting.Styles.ChartValueFormat.Percent;

            // The title uses the _Category field, not the Category parameter. btnGenerate_Click
            // sets both to the same text before calling.
            this.rcDetails.ChartTitle.TextBlock.Text = _Category + " Usage";
            this.rcDetails.Legend.Appearance.ItemTextAppearance.MaxLength = 20;

            
            // One item is kept per name, since every row with that name already carries the same
            // Count, and the items are sorted by name. Rows A, A, B become two slices, A with 2
            // and B with 1.
            this.rcDetails.DataSource = UsageItems.GroupBy(x => x.Name).Select(y => y.First()).ToList().OrderBy(z => z.Name).ToList();
            this.rcDetails.DataBind();

        }
        protected void rcDetails_ItemDataBound(object sender, ChartItemDataBoundEventArgs e)
        {
            // In Telerik RadChart, the #% token shows each slice's percentage of the pie total.
            e.SeriesItem.Label.TextBlock.Text = "#%";
        }

        /// <summary>
        /// When dataSourceOnly is true, only DataSource is set so the grid can bind itself (the
        /// NeedDataSource path). Visibility and the status message are then left as they are.
        /// </summary>
        private void BuildDetailsGrid(bool dataSourceOnly, string Category, DateTime startDate, DateTime endDate)
        {
            BusinessLayer layer = new Business.BusinessLayer();

            List<UsageReportItem> UsageItems = layer.GetUsageReportData(Category, startDate, endDate);

            UsageItems.ForEach(x => x.Count = UsageItems.Where(y => y.Name == x.Name).ToList().Count);
            // With one item per name, adding up the Counts gives the total row count. For A, A, B
            // that is 2 + 1 = 3.
            List<UsageReportItem> CountTotals = UsageItems.GroupBy(x => x.Name).Select(y => y.First()).ToList();

            foreach (UsageReportItem item in CountTotals)
            { _TotalCount += item.Count; }

            // The caption shows the dates as MM/dd/yyyy. The end date here is already extended to
            // the end of its day.
            this.rgDetails.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">" + Category + " Usage<br /><br />" + startDate.ToString("MM/dd/yyyy") + " to " + endDate.ToString("MM/dd/yyyy") + "</span>";

            this.rgDetails.DataSource = UsageItems.GroupBy(x => x.Name).Select(y => y.First()).ToList();
            

            if (dataSourceOnly == true)
            { return; }

            this.rgDetails.DataBind();

            // With no rows, both the chart and the grid are hidden, even though the chart was
            // already bound by the caller.
            if (rgDetails.Items.Count <=0)
            {
                rgDetails.Visible = false;
                rcDetails.Visible = false;
                ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">No usage data was found for the selected date range.</span></div></div><br /><br />";
                return;
            }

            rgDetails.Visible = true;
            rcDetails.Visible = true;
            ValidationMessage.Text = "";
        }
        protected void rgDetails_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            // This depends on _StartDate and _EndDate having values, restored from the hidden
            // fields in Page_Load. The end date is extended to 11:59:59 PM, the same as in
            // btnGenerate_Click.
            BuildDetailsGrid(true, _Category, _StartDate.Value, _EndDate.Value.Date.AddDays(1).AddSeconds(-1));
        }
        protected void rgDetails_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            // After a page-size change the grid returns to the first page.
            rgDetails.CurrentPageIndex = 0;
        }
        protected void rgDetails_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e == null)
                return;

            // The pager's page-size combo is restyled each time the pager item is bound.
            if (e.Item is GridPagerItem)
            {
                RadComboBox pageSizeCombo = (RadComboBox)e.Item.FindControl("PageSizeComboBox");
                CustomControlStyles.ChangeGridPagerSize(pageSizeCombo, this.rgDetails.MasterTableView.ClientID, e.Item.OwnerTableView.PageSize.ToString());
                return;
            }
        }

        protected void rgDetails_ItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridHeaderItem)
            {
                GridHeaderItem headerItem = e.Item as GridHeaderItem;

                // The sortable header cell holds a LinkButton. Its text is replaced so the running
                // total appears under the column name.
                LinkButton lbutton = headerItem["Count"].Controls[0] as LinkButton;

                if (lbutton != null)
                    lbutton.Text ="Count<br/>Total: " + this._TotalCount.ToString();
            }
        }

        protected void rgDetails_ItemCommand(object source, GridCommandEventArgs e)
        {

            switch (e.CommandName)
            {
                case "ExportToPdf":
                    // The PDF title uses the stored report parameters, not the current picker
                    // values.
                    this.rgDetails.ExportSettings.Pdf.PageTitle = this._Category + " Usage " + Convert.ToDateTime(_StartDate).ToString("MM/dd/yyyy") + " to " + Convert.ToDateTime(_EndDate).ToString("MM/dd/yyyy");
                    break;
            }
        }

        protected void rgDetails_HTMLExporting(object sender, GridHTMLExportingEventArgs e)
        {
            if (Response.ContentType.Contains("excel"))
            {
                // For Excel output, the page is set to landscape and the worksheet print options
                // are added.
                e.Styles.Append("<!--table @page { mso-page-orientation:landscape;} -->");
                e.XmlOptions = "<xml><x:ExcelWorkbook><x:ExcelWorksheets><x:ExcelWorksheet><x:WorksheetOptions><x:Print><x:ValidPrinterInfo/></x:Print></x:WorksheetOptions></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>";
            }
            else if (Response.ContentType.Contains("word"))
            {
                // For Word output, the page is defined as 297mm by 210mm, which is A4 landscape.
                // The rule applies only to content inside a WordSection1 div, which
                // rgDetails_GridExporting adds.
                e.Styles.Append("<!-- @page WordSection1 { size: 297mm 210mm; }div.WordSection1 {page:WordSection1;} -->");
            }
        }

        protected void rgDetails_GridExporting(object sender, Telerik.Web.UI.GridExportingArgs e)
        {
            if (e.ExportType == Telerik.Web.UI.ExportType.Word)
            {
                // The whole body is wrapped in the WordSection1 div so the page size defined in
                // rgDetails_HTMLExporting takes effect.
                e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
                e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
            }
        }
    }
}
