/*
 * Builds an admin report of user log-on counts for a chosen date range: a grid with one row per
 * date and a bar chart of the period totals. Grid columns are recreated in Page_Init on every
 * request. The generate button validates the two date pickers, stores the range in hidden fields
 * and loads data for both controls. On later postbacks, Page_Load reads those hidden fields back
 * into _StartDate and _EndDate, so rgDetails_NeedDataSource can query the same range when the grid
 * pages, sorts or exports. The grid also writes running sums into its header labels and adjusts
 * Word and Excel exports.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.CSharp;
using System.CodeDom;
using System.CodeDom.Compiler;
using Microsoft.VisualBasic;

using System.Xml.Schema;
using System.Xml.Serialization;

using QuaraDor.Business;
using Telerik.Charting;
using Telerik.Charting.Styles;
using Telerik.Web.UI;

namespace QuaraDor.Admin
{
    public partial class UserLogOnReport : WebpageBase
    {
        #region Variables
        /// <summary>
        /// Report range for this request only. It is set by btnGenerate_Click, or restored from the
        /// hidden fields in Page_Load on a postback, and stays null until one of those runs.
        /// </summary>
        private DateTime? _StartDate = null;
        private DateTime? _EndDate = null;

        /// <summary>
        /// Running sums that BuildDetailsGrid adds to and rgDetails_ItemCreated prints in the
        /// column headers; they start at zero on each request because the page object is new.
        /// </summary>
        private long _TotalCount;
        private long _UniqueCount;
        #endregion

        #region Page Events
        /// <summary>
        /// Columns are built in Page_Init, before view state loads, so the grid can match its saved
        /// state to these same columns on every postback.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            SetupGridColumns();
        }


        private void SetupGridColumns()
        {
            // Both collections are cleared first so that rebuilding on each request never leaves
            // duplicate columns.
            rgDetails.Columns.Clear();
            rgDetails.MasterTableView.Columns.Clear();

            //*** DATE ***
            GridDateTimeColumn dateColumn = new GridDateTimeColumn();
            rgDetails.MasterTableView.Columns.Add(dateColumn);
            dateColumn.DataField = "UsageDate";
            dateColumn.DataFormatString = "{0:MM/dd/yyyy}";
            dateColumn.HeaderText = "Date";
            dateColumn.Resizable = true;
            dateColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            dateColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
            dateColumn.HeaderStyle.Width = new Unit(60, UnitType.Percentage);
            dateColumn.ItemStyle.Width = new Unit(60, UnitType.Percentage);

            //*** UNIQUE COUNT ***
            GridNumericColumn numericColumn = new GridNumericColumn();
            rgDetails.MasterTableView.Columns.Add(numericColumn);
            numericColumn.DataField = "UniqueCount";
            numericColumn.HeaderText = "Unique Count";
            numericColumn.Resizable = true;
            numericColumn.SortExpression = "UniqueCount";
            // UniqueName is the key that rgDetails_ItemCreated uses to find this column's header
            // cell.
            numericColumn.UniqueName = "UniqueCount";
            numericColumn.DecimalDigits = 0;
            numericColumn.NumericType = NumericType.Number;
            numericColumn.Aggregate = GridAggregateFunction.Sum;
            numericColumn.FooterText = "Total: ";
            numericColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
            numericColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
            numericColumn.HeaderStyle.Width = new Unit(20, UnitType.Percentage);
            numericColumn.ItemStyle.Width = new Unit(20, UnitType.Percentage);

            //*** TOTAL COUNT ***
            numericColumn = new GridNumericColumn();
            rgDetails.MasterTableView.Columns.Add(numericColumn);
            numericColumn.DataField = "TotalCount";
            numericColumn.HeaderText = "Total Count";
            numericColumn.Resizable = true;
            numericColumn.SortExpression = "TotalCount";
            numericColumn.UniqueName = "TotalCount";
            numericColumn.DecimalDigits = 0;
            numericColumn.NumericType = NumericType.Number;
            numericColumn.Aggregate = GridAggregateFunction.Sum;
            numericColumn.FooterText = "Total: ";
            numericColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
            numericColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
            numericColumn.HeaderStyle.Width = new Unit(20, UnitType.Percentage);
            numericColumn.ItemStyle.Width = new Unit(20, UnitType.Percentage);
        }

        /// <summary>
        /// Checks the session, then either sets the first-visit defaults or, on a postback,
        /// restores the report range that the generate button saved.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (CheckForSessionTimeout(true) == true)
            {
                // Response.Redirect with a single argument ends the response, so nothing below
                // runs for a timed-out session.
                Response.Redirect("Default.aspx?refAction=Timeout");
            }

            //*** APPLY CUSTOM GRID STYLE ***
            CustomControlStyles.ChangeReportGridStyle(rgDetails, "UserLogOnReport_Details");

            //*** SET UP GRID VIEW STATE ***
            CustomControlStyles.SetupGridViewState(rgDetails);

            // On the first visit the range defaults to the last 30 days, and the grid and chart
            // stay hidden until a report is generated.
            if (Page.IsPostBack != true)
            {
                #region "//*** FIRST TIME ***"

                //*** INITALIZE THE CONTROLS ***
                StartDate.SelectedDate = DateTime.Now.AddDays(-30);
                EndDate.SelectedDate = DateTime.Now;

                //*** HIDE THE GRIDS FOR NOW ***
                rgDetails.Visible = false;
                rcDetails.Visible = false;

                #endregion
            }
            else
            {
                #region "//*** SECOND GO ROUND ***"

                //*** LOAD THE HIDDEN FIELDS ***
                if (!String.IsNullOrEmpty(SelectedStartDate.Value))
                {
                    // The text was written by DateTime.ToString in btnGenerate_Click and is parsed
                    // back with the same culture rules; an empty field leaves the date null.
                    _StartDate = Convert.ToDateTime(SelectedStartDate.Value);
                }
                if (!String.IsNullOrEmpty(SelectedEndDate.Value))
                {
                    _EndDate = Convert.ToDateTime(SelectedEndDate.Value);
                }
                #endregion
            }
        }

        #endregion

        #region Generation Handlers
        /// <summary>
        /// Reads and validates the pickers, saves the range, then fetches the data once and hands
        /// it to both the chart and the grid.
        /// </summary>
        protected void btnGenerate_Click(object sender, EventArgs e)
        {
            //*** SET THE VARIABLES ***
            _StartDate = StartDate.SelectedDate;
            _EndDate = EndDate.SelectedDate;

            //*** DO SOME VALIDATION ***
            if (_StartDate.HasValue == false || _EndDate.HasValue == false)
            {
                // A missing date hides both controls, shows the error message and stops before any
                // data is fetched.
                rgDetails.Visible = false;
                rcDetails.Visible = false;
                ValidationMessage.Text = "<div style=\"width:940px;\">" +
                    "<div style=\"float:left; width:24px; padding: 2px;\">" +
                    "<img src=\"../sysimages/error.png\" />" +
                    "</div>" +
                    "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                    "<span style=\"font-weight:bold; color:Maroon;\">Please select both a start date and an end date.</span>" +
                    "</div>" +
                    "</div>" +
                    "<br /><br />";
                return;
            }
            else if(_StartDate > _EndDate)
            {
                //*** THE DATES ARE FLIPPED, SO FLIP THEM ***
                DateTime? tempDate = _StartDate;
                // A reversed range is swapped, and the pickers are updated too, so the user sees
                // the order that was actually used.
                _StartDate = _EndDate;
                _EndDate = tempDate;
                StartDate.SelectedDate = _StartDate;
                EndDate.SelectedDate = _EndDate;
            }

            

            //*** SET THE HIDDEN FIELDS ***
            SelectedStartDate.Value = _StartDate.ToString();
            // These hidden fields are how later postbacks, such as paging, sorting and exporting,
            // recover the range; see Page_Load.
            SelectedEndDate.Value = _EndDate.ToString();

            //*** GET THE DATA ***
            BusinessLayer blHelper = new BusinessLayer();
            // The end date is widened to the last second of its day, so the whole end day is
            // included. For example, 03/15 10:00 becomes 03/15 00:00, then 03/16 00:00, then 03/15
            // 23:59:59. The chart gets a deep-cloned copy of the list, and the grid gets the list
            // itself.
            List<LogOnReportItem> UserLogOns = blHelper.GetUserLogOnData(Convert.ToDateTime(_StartDate), Convert.ToDateTime(_EndDate).Date.AddDays(1).AddSeconds(-1));

            //*** BUILD THE CHART ***
            BuildDetailsChart((List<LogOnReportItem>)DeepClone.DeepCloneObject(UserLogOns), Convert.ToDateTime(_StartDate), Convert.ToDateTime(_EndDate).Date.AddDays(1).AddSeconds(-1));

            //*** BUILD THE GRID ***
            BuildDetailsGrid(false, UserLogOns, Convert.ToDateTime(_StartDate), Convert.ToDateTime(_EndDate).Date.AddDays(1).AddSeconds(-1));
        }
        #endregion

        #region Details
        /// <summary>
        /// Sums the rows into one item, so the chart shows a single category with two bars for the
        /// whole period; startDate and endDate are not read here.
        /// </summary>
        private void BuildDetailsChart(List<LogOnReportItem> UserLogOns, DateTime startDate, DateTime endDate)
        {
            int uniqueCount = 0, totalCount = 0;

            //*** CALCULATE THE OVERALL TOTALS ***
            if (UserLogOns != null)
            {
                // A null list leaves both totals at zero, and the chart still binds a single item
                // with zero values.
                foreach (LogOnReportItem logOn in UserLogOns)
                {
                    uniqueCount += logOn.UniqueCount;
                    totalCount += logOn.TotalCount;
                }
            }

            //*** CREATE A LOG ON ITEM FOR THE CHART ***
            LogOnReportItem theLogOnReportItem = new LogOnReportItem();
            theLogOnReportItem.UniqueCount = uniqueCount;
            theLogOnReportItem.TotalCount = totalCount;
            theLogOnReportItem.UsageDateString = "Log On Counts";

            //*** BUILD THE LOG ON COUNTS LIST ***
            List<LogOnReportItem> logOns = new List<LogOnReportItem>();
            logOns.Add(theLogOnReportItem);

            //*** SET UP THE SERIES ***
            ChartSeries uniqueSeries = new ChartSeries();
            uniqueSeries.Name = "Unique Log Ons";
            uniqueSeries.Type = ChartSeriesType.Bar;

            ChartSeries totalSeries = new ChartSeries();
            totalSeries.Name = "Total Log Ons";
            totalSeries.Type = ChartSeriesType.Bar;

            //*** SET THE DATA SOURCE AND BIND ***
            this.rcDetails.Series.Clear();
            this.rcDetails.Series.Add(uniqueSeries);
            this.rcDetails.Series.Add(totalSeries);
            // Series[0] and Series[1] are the unique and total series, in the order they were
            // added just above.
            this.rcDetails.Series[0].DataYColumn = "UniqueCount";
            this.rcDetails.Series[1].DataYColumn = "TotalCount";

            this.rcDetails.PlotArea.YAxis.Step = 1;
            this.rcDetails.PlotArea.XAxis.Appearance.ValueFormat = ChartValueFormat.Numeric;
            this.rcDetails.PlotArea.YAxis.Appearance.ValueFormat = ChartValueFormat.Numeric;
            // The single item's label text becomes the only X-axis category.
            this.rcDetails.PlotArea.XAxis.DataLabelsColumn = "UsageDateString";
            this.rcDetails.ChartTitle.TextBlock.Text = "Unique & Total Log Ons for Entire Period";

            rcDetails.DataSource = logOns;
            rcDetails.DataBind();
        }

        protected void rcDetails_ItemDataBound(object sender, ChartItemDataBoundEventArgs e)
        {
        }

        /// <summary>
        /// Sets the caption and data source and adds to the running totals. When dataSourceOnly is
        /// true, as in NeedDataSource, it stops before the grid binds and before visibility
        /// changes, because the grid binds itself in that case.
        /// </summary>
        private void BuildDetailsGrid(Boolean dataSourceOnly, List<LogOnReportItem> UserLogOns, DateTime startDate, DateTime endDate)
        {
            //*** SET THE TABLE VIEW CAPTION ***
            rgDetails.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">" +
                "User Log Ons" +
                "<br /><br />" +
                startDate.ToString("MM/dd/yyyy") + " to " + endDate.ToString("MM/dd/yyyy") +
                "</span>";

            //*** CALCULATE THE OVERALL TOTALS ***
            foreach (LogOnReportItem logOn in UserLogOns)
            {
                // These add to the page fields rather than replacing them, so the header totals
                // reflect every call made during this request.
                _TotalCount += logOn.TotalCount;
                _UniqueCount += logOn.UniqueCount;
            }

            //*** SET THE DATA SOURCE ***
            rgDetails.DataSource = UserLogOns;

            //*** DON'T DO ANY MORE IF WE NEED TO ***
            if (dataSourceOnly == true)
            {
                return;
            }

            //*** BIND ***
            rgDetails.DataBind();

            //*** MAKE SURE WE HAVE DATA ***
            if (rgDetails.Items.Count <= 0)
            {

                // An empty result hides the grid and the chart, which was already bound, and shows
                // the no-data message instead.
                rgDetails.Visible = false;
                rcDetails.Visible = false;
                ValidationMessage.Text = "<div style=\"width:940px;\">" +
                    "<div style=\"float:left; width:24px; padding: 2px;\">" +
                    "<img src=\"../sysimages/error.png\" />" +
                    "</div>" +
                    "<div style=\"float:left; padding: 2px;\" align=\"left\">" +
                    "<span style=\"font-weight:bold; color:Maroon;\">No usage data was found for the selected date range.</span>" +
                    "</div>" +
                    "</div>" +
                    "<br /><br />";
                return;
            }
            else
            {
                // Clears any earlier error message once data is present.
                rgDetails.Visible = true;
                rcDetails.Visible = true;
                ValidationMessage.Text = "";
            }
        }

        /// <summary>
        /// Runs when the grid needs its rows again, for example when paging, sorting or exporting.
        /// It re-queries using the range restored in Page_Load, with the same end-of-day widening,
        /// so it depends on both hidden fields holding a date.
        /// </summary>
        protected void rgDetails_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            //*** GET THE DATA ***
            BusinessLayer blHelper = new BusinessLayer();
            List<LogOnReportItem> UserLogOns = blHelper.GetUserLogOnData(Convert.ToDateTime(_StartDate), Convert.ToDateTime(_EndDate).Date.AddDays(1).AddSeconds(-1));

            //*** BUILD THE GRID ***
            BuildDetailsGrid(true, UserLogOns, (DateTime)_StartDate, ((DateTime)_EndDate).Date.AddDays(1).AddSeconds(-1));
        }

        protected void rgDetails_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            // Returns to the first page so the current page index cannot point past the last page
            // under the new size.
            rgDetails.CurrentPageIndex = 0;
        }

        protected void rgDetails_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            // Only the pager row holds the page-size combo box that the shared style helper
            // adjusts.
            if (e.Item is GridPagerItem)
            {
                RadComboBox PageSizeComboBox = (RadComboBox)e.Item.FindControl("PageSizeComboBox");

                CustomControlStyles.ChangeGridPagerSize(PageSizeComboBox, rgDetails.MasterTableView.ClientID, e.Item.OwnerTableView.PageSize.ToString());
            }
        }

        /// <summary>
        /// Puts each column's sum on a second line of its header. This uses the fields filled by
        /// BuildDetailsGrid, so the figures show only when the header is created after the data has
        /// been summed.
        /// </summary>
        protected void rgDetails_ItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridHeaderItem)
            {
                GridHeaderItem headerItem = e.Item as GridHeaderItem;
                // The header holds a LinkButton only when the column renders a sort link;
                // otherwise the cast yields null and the text is left alone.
                LinkButton lb = headerItem["UniqueCount"].Controls[0] as LinkButton;

                if (null != lb)
                {
                    lb.Text = "Unique Count<br/>Total: " + _UniqueCount.ToString();

                    lb = headerItem["TotalCount"].Controls[0] as LinkButton;
                    lb.Text = "Total Count<br/>Total: " + _TotalCount.ToString();
                }
            }
        }

        protected void rgDetails_ItemCommand(object source, GridCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case RadGrid.ExportToPdfCommandName:
                    {
                        // The PDF title shows the dates as selected, not the end-of-day value used
                        // in queries.
                        rgDetails.ExportSettings.Pdf.PageTitle = "User Log Ons " +
                            Convert.ToDateTime(_StartDate).ToString("MM/dd/yyyy") + " to " +
                            Convert.ToDateTime(_EndDate).ToString("MM/dd/yyyy");
                        break;
                    }
            }
        }

        protected void rgDetails_HTMLExporting(object sender, GridHTMLExportingEventArgs e)
        {
            // Export type is detected from the response content type. For Excel, the style sets
            // landscape page orientation and the XML adds worksheet print options.
            if (Response.ContentType.Contains("excel"))
            {
                e.Styles.Append("<!--table @page { mso-page-orientation:landscape;} -->");

                e.XmlOptions = String.Format("{0}{1}{2}{3}", "<xml>", "<x:ExcelWorkbook>", "<x:ExcelWorksheets><x:ExcelWorksheet><x:WorksheetOptions><x:Print><x:ValidPrinterInfo/>", "</x:Print></x:WorksheetOptions></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>");
            }
            else if (Response.ContentType.Contains("word"))
            {
                // Defines a landscape A4 page (297 mm by 210 mm) for a section named WordSection1;
                // rgDetails_GridExporting wraps the body in that section so the rule applies.
                e.Styles.Append("<!-- @page WordSection1 { size: 297mm 210mm; }div.WordSection1 {page:WordSection1;} -->");
            }
        }

        protected void rgDetails_GridExporting(object sender, GridExportingArgs e)
        {
            if (e.ExportType == ExportType.Word)
            {
                // Wraps the whole body in the WordSection1 div so Word applies the page size set
                // in rgDetails_HTMLExporting.
                e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
                e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
            }
        }
        #endregion
    }
}
