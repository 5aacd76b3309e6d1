/*
 * Shows a learning activity report in a Telerik grid, filtered by a date range and eight
 * multi-select lists of IDs. Page_Init rebuilds the grid columns on every request. The first
 * Page_Load fills the filter lists with every item checked, sets the range to the last 30 days and
 * hides the grid. Clicking Generate checks and orders the dates, joins each list's checked IDs
 * with "|" and stores every filter in hidden fields before binding the grid. On later postbacks
 * Page_Load reads those hidden fields back, so paging, sorting, grouping, NeedDataSource and the
 * PDF title use the last generated filters rather than whatever is currently picked in the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using QuaraDor.Business;
using Telerik.Web.UI;

namespace QuaraDor.Admin
{
public partial class LearningActivityReport : WebpageBase
{
    protected System.Web.UI.WebControls.Image Image1;
    protected System.Web.UI.WebControls.Image imgLine2;
    protected RadPanelBar rpbFilter;
    protected Literal ValidationMessage;
    protected RadGrid rgDetails;
    /// <summary>
    /// These hidden fields carry the last generated filters between postbacks: btnGenerate_Click
    /// writes them and Page_Load reads them back into the private fields below.
    /// </summary>
    protected HiddenField SelectedStartDate;
    protected HiddenField SelectedEndDate;
    protected HiddenField SelectedPositionTypes;
    protected HiddenField SelectedLeadershipLevels;
    protected HiddenField SelectedBrandCategories;
    protected HiddenField SelectedContinents;
    protected HiddenField SelectedPerformanceContributions;
    protected HiddenField SelectedCompetencies;
    protected HiddenField SelectedCourseTypes;
    protected HiddenField SelectedCategories;

    /// <summary>
    /// These are the working filter values passed to the data query. They start as null or empty on
    /// each request and are refilled either from the hidden fields in Page_Load or from the filter
    /// controls in btnGenerate_Click.
    /// </summary>
    DateTime? _StartDate = null;
    DateTime? _EndDate = null;
    String _PositionTypes = String.Empty;
    String _LeadershipLevels = String.Empty;
    String _BrandCategories = String.Empty;
    String _Continents = String.Empty;
    String _PerformanceContributions = String.Empty;
    String _Competencies = String.Empty;
    String _CourseTypes = String.Empty;
    String _Categories = String.Empty;
    Int64 _TotalCount = 0;

    /// <summary>
    /// These controls live inside the filter panel's item template rather than on the page itself,
    /// so Page_Load has to look them up again on every request.
    /// </summary>
    RadDatePicker StartDate, EndDate;
    RadComboBox rcbPositionTypes, rcbLeadershipLevels, rcbBrandCategories, rcbContinents,
        rcbPerformanceContributions, rcbCompetencies, rcbCourseTypes, rcbCategories;

    /// <summary>
    /// The columns are created in Page_Init so that they exist before view state and postback
    /// events are processed on each request.
    /// </summary>
    protected void Page_Init(Object sender, EventArgs e)
    {
        SetupGridColumns();
    }

    /// <summary>
    /// Builds nine left-aligned text columns and one numeric Count column, each 10% wide. The
    /// DataField names must match the properties of the rows returned by
    /// GetLearningActivityReportData.
    /// </summary>
    private void SetupGridColumns()
    {
        // Both column collections are cleared so that re-running this on every request never
        // leaves duplicate columns behind.
        rgDetails.Columns.Clear();
        this.rgDetails.MasterTableView.Columns.Clear();

        // In Telerik's pager format, {4} marks where the pager controls go and {5} is the total
        // number of items.
        rgDetails.PagerStyle.PagerTextFormat = "{4} # of Unique Items: {5}";

        // Each column is added to the collection before its properties are set, which is the order
        // Telerik needs for columns created in code so that their settings survive in view state.
        GridBoundColumn boundColumn = new GridBoundColumn();
        rgDetails.MasterTableView.Columns.Add(boundColumn);
        boundColumn.DataField = "UsageDateString";
        boundColumn.HeaderText = "Date";
        // Sorting uses the expression "Date", while the cell itself shows the UsageDateString
        // text.
        boundColumn.SortExpression = "Date";
        boundColumn.Resizable = true;
        boundColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
        boundColumn.HeaderStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;

        boundColumn = new GridBoundColumn();
        rgDetails.MasterTableView.Columns.Add(boundColumn);
        boundColumn.DataField = "PositionType";
        boundColumn.HeaderText = "Position Type";
        boundColumn.SortExpression = "PositionType";
        boundColumn.Resizable = true;
        boundColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
        boundColumn.HeaderStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;

        boundColumn = new GridBoundColumn();
        rgDetails.MasterTableView.Columns.Add(boundColumn);
        boundColumn.DataField = "LeadershipLevel";
        boundColumn.HeaderText = "Leadership Level";
        boundColumn.SortExpression = "LeadershipLevel";
        boundColumn.Resizable = true;
        boundColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
        boundColumn.HeaderStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;

        boundColumn = new GridBoundColumn();
        rgDetails.MasterTableView.Columns.Add(boundColumn);
        boundColumn.DataField = "BrandCategory";
        boundColumn.HeaderText = "Brand Category";
        boundColumn.SortExpression = "BrandCategory";
        boundColumn.Resizable = true;
        boundColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
        boundColumn.HeaderStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;

        boundColumn = new GridBoundColumn();
        rgDetails.MasterTableView.Columns.Add(boundColumn);
        boundColumn.DataField = "Continent";
        boundColumn.HeaderText = "Continent";
        boundColumn.SortExpression = "Continent";
        boundColumn.Resizable = true;
        boundColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
        boundColumn.HeaderStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;

        boundColumn = new GridBoundColumn();
        rgDetails.MasterTableView.Columns.Add(boundColumn);
        boundColumn.DataField = "PerformanceContribution";
        boundColumn.HeaderText = "Performance Contribution";
        boundColumn.SortExpression = "PerformanceContribution";
        boundColumn.Resizable = true;
        boundColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
        boundColumn.HeaderStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;

        boundColumn = new GridBoundColumn();
        rgDetails.MasterTableView.Columns.Add(boundColumn);
        boundColumn.DataField = "Competency";
        boundColumn.HeaderText = "Competency";
        boundColumn.SortExpression = "Competency";
        boundColumn.Resizable = true;
        boundColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
        boundColumn.HeaderStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;

        boundColumn = new GridBoundColumn();
        rgDetails.MasterTableView.Columns.Add(boundColumn);
        boundColumn.DataField = "CourseType";
        boundColumn.HeaderText = "Course Type";
        boundColumn.SortExpression = "CourseType";
        boundColumn.Resizable = true;
        boundColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
        boundColumn.HeaderStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;

        boundColumn = new GridBoundColumn();
        rgDetails.MasterTableView.Columns.Add(boundColumn);
        boundColumn.DataField = "Category";
        boundColumn.HeaderText = "Category";
        boundColumn.SortExpression = "Category";
        boundColumn.Resizable = true;
        boundColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
        boundColumn.HeaderStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.Width = Unit.Percentage(10);
        boundColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;

        // Count is the only numeric column, so it is the only one that gets a summed total.
        GridNumericColumn totalNumeric = new GridNumericColumn();
        rgDetails.MasterTableView.Columns.Add(totalNumeric);
        totalNumeric.DataField = "Count";
        totalNumeric.HeaderText = "Count";
        totalNumeric.Resizable = true;
        totalNumeric.SortExpression = "Count";
        totalNumeric.DecimalDigits = 0;
        totalNumeric.NumericType = NumericType.Number;
        // With Sum as the aggregate, the footer shows "Total: " followed by the sum of Count.
        // Because Page_Load also turns on group footers, each group gets its own subtotal too.
        totalNumeric.Aggregate = GridAggregateFunction.Sum;
        totalNumeric.FooterText = "Total: ";
        totalNumeric.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
        totalNumeric.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
        totalNumeric.HeaderStyle.Width = Unit.Percentage(10);
        totalNumeric.ItemStyle.Width = Unit.Percentage(10);
    }

    /// <summary>
    /// Order matters here: timeout check, grid styling, control lookup, and then either first-load
    /// setup or restoring the filters from the hidden fields. Postback event handlers such as
    /// btnGenerate_Click run after this method.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.Redirect ends the current response, so nothing below runs for a timed-out
        // session.
        if (CheckForSessionTimeout(true))
        {
            Response.Redirect("Default.aspx?refAction=Timeout");
        }

        CustomControlStyles.ChangeReportGridStyle(this.rgDetails, "LearningActivityReport_Details");
        CustomControlStyles.SetupGridViewState(this.rgDetails);

        // These settings let users drag column headers into the group panel to group rows, with
        // group footers kept visible to show the per-group Count totals.
        this.rgDetails.ShowGroupPanel = true;
        this.rgDetails.GroupingEnabled = true;
        this.rgDetails.GroupingSettings.RetainGroupFootersVisibility = true;
        this.rgDetails.ClientSettings.AllowDragToGroup = true;
        this.rgDetails.GroupingSettings.ShowUnGroupButton = true;
        this.rgDetails.MasterTableView.ShowGroupFooter = true;

        // Every filter control is found in the first child item of the first panel item. If the
        // markup moves a control elsewhere, FindControl returns null and later uses of that
        // control fail.
        StartDate = (RadDatePicker)rpbFilter.Items[0].Items[0].FindControl("StartDate");
        EndDate = (RadDatePicker)rpbFilter.Items[0].Items[0].FindControl("EndDate");
        rcbPositionTypes = (RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbPositionTypes");
        rcbLeadershipLevels = (RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbLeadershipLevels");
        rcbBrandCategories = (RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbBrandCategories");
        rcbContinents = (RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbContinents");
        rcbPerformanceContributions = (RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbPerformanceContributions");
        rcbCompetencies = (RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbCompetencies");
        rcbCourseTypes = (RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbCourseTypes");
        rcbCategories = (RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbCategories");

        BusinessLayer bl = new BusinessLayer();

        // First request only: the filter lists are filled and all checked, and the method returns
        // before the hidden-field restore, because nothing has been generated yet.
        if (!this.Page.IsPostBack)
        {
            this.rpbFilter.Items[0].Expanded = true;

            // The default range runs from 30 days ago to now, both including the current time of
            // day.
            StartDate.SelectedDate = DateTime.Now.AddDays(-30);
            EndDate.SelectedDate = DateTime.Now;

            // Each list shows the item's Name and keeps its ID as the value. Those IDs are what
            // btnGenerate_Click later joins with "|".
            List<DropDownListItem> items = bl.GetAllPositionTypes();
            this.rcbPositionTypes.DataSource = items;
            this.rcbPositionTypes.DataTextField = "Name";
            this.rcbPositionTypes.DataValueField = "ID";
            this.rcbPositionTypes.DataBind();

            // Every item starts out checked, so the first generated report covers all values in
            // this list.
            foreach (RadComboBoxItem rcbItem in rcbPositionTypes.Items)
            {
                rcbItem.Checked = true;
            }

            items = bl.GetAllLeadershipLevels();
            this.rcbLeadershipLevels.DataSource = items;
            this.rcbLeadershipLevels.DataTextField = "Name";
            this.rcbLeadershipLevels.DataValueField = "ID";
            this.rcbLeadershipLevels.DataBind();

            foreach (RadComboBoxItem rcbItem in rcbLeadershipLevels.Items)
            {
                rcbItem.Checked = true;
            }

            items = bl.GetAllBrandCategories();
            this.rcbBrandCategories.DataSource = items;
            this.rcbBrandCategories.DataTextField = "Name";
            this.rcbBrandCategories.DataValueField = "ID";
            this.rcbBrandCategories.DataBind();

            foreach (RadComboBoxItem rcbItem in rcbBrandCategories.Items)
            {
                rcbItem.Checked = true;
            }

            items = bl.GetAllContinents();
            this.rcbContinents.DataSource = items;
            this.rcbContinents.DataTextField = "Name";
            this.rcbContinents.DataValueField = "ID";
            this.rcbContinents.DataBind();

            foreach (RadComboBoxItem rcbItem in rcbContinents.Items)
            {
                rcbItem.Checked = true;
            }

            items = bl.GetAllPerformanceContributions();
            this.rcbPerformanceContributions.DataSource = items;
            this.rcbPerformanceContributions.DataTextField = "Name";
            this.rcbPerformanceContributions.DataValueField = "ID";
            this.rcbPerformanceContributions.DataBind();

            foreach (RadComboBoxItem rcbItem in rcbPerformanceContributions.Items)
            {
                rcbItem.Checked = true;
            }

            items = bl.GetAllCompetencies();
            this.rcbCompetencies.DataSource = items;
            this.rcbCompetencies.DataTextField = "Name";
            this.rcbCompetencies.DataValueField = "ID";
            this.rcbCompetencies.DataBind();

            foreach (RadComboBoxItem rcbItem in rcbCompetencies.Items)
            {
                rcbItem.Checked = true;
            }

            items = bl.GetAllCourseTypes();
            this.rcbCourseTypes.DataSource = items;
            this.rcbCourseTypes.DataTextField = "Name";
            this.rcbCourseTypes.DataValueField = "ID";
            this.rcbCourseTypes.DataBind();

            foreach (RadComboBoxItem rcbItem in rcbCourseTypes.Items)
            {
                rcbItem.Checked = true;
            }

            items = bl.GetAllHeaderCategories();
            this.rcbCategories.DataSource = items;
            this.rcbCategories.DataTextField = "Name";
            this.rcbCategories.DataValueField = "ID";
            this.rcbCategories.DataBind();

            foreach (RadComboBoxItem rcbItem in rcbCategories.Items)
            {
                rcbItem.Checked = true;
            }

            // The grid stays hidden until Generate produces data.
            rgDetails.Visible = false;
            return;
        }

        // An empty hidden field leaves the matching field at null or String.Empty. This happens,
        // for example, before Generate has ever been clicked.
        if (!String.IsNullOrEmpty(SelectedStartDate.Value))
        {
            // Convert.ToDateTime parses the text that btnGenerate_Click wrote with
            // DateTime?.ToString(), using the current culture both times.
            _StartDate = Convert.ToDateTime(SelectedStartDate.Value);
        }
        
        if (!String.IsNullOrEmpty(SelectedEndDate.Value))
        {
            _EndDate = Convert.ToDateTime(SelectedEndDate.Value);
        }

        if (!String.IsNullOrEmpty(SelectedPositionTypes.Value))
        {
            _PositionTypes = SelectedPositionTypes.Value;
        }

        if (!String.IsNullOrEmpty(SelectedLeadershipLevels.Value))
        {
            _LeadershipLevels = SelectedLeadershipLevels.Value;
        }

        if (!String.IsNullOrEmpty(SelectedBrandCategories.Value))
        {
            _BrandCategories = SelectedBrandCategories.Value;
        }

        if (!String.IsNullOrEmpty(SelectedContinents.Value))
        {
            _Continents = SelectedContinents.Value;
        }

        if (!String.IsNullOrEmpty(SelectedPerformanceContributions.Value))
        {
            _PerformanceContributions = SelectedPerformanceContributions.Value;
        }

        if (!String.IsNullOrEmpty(SelectedCompetencies.Value))
        {
            _Competencies = SelectedCompetencies.Value;
        }

        if (!String.IsNullOrEmpty(SelectedCourseTypes.Value))
        {
            _CourseTypes = SelectedCourseTypes.Value;
        }

        if (!String.IsNullOrEmpty(SelectedCategories.Value))
        {
            _Categories = SelectedCategories.Value;
        }
    }

    /// <summary>
    /// Reads the date pickers and the checked list items, saves them to the hidden fields so later
    /// postbacks can rebuild the grid, binds the grid, and collapses the filter panel.
    /// </summary>
    protected void btnGenerate_Click(object sender, EventArgs e)
    {
        _StartDate = StartDate.SelectedDate;
        _EndDate = EndDate.SelectedDate;

        // If either date is missing, the method returns early; the grid and the hidden fields keep
        // whatever state they had before.
        if (!_StartDate.HasValue || !_EndDate.HasValue)
        {
            ValidationMessage.Text = "<div style=\"width:400px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Both Start Date & End Date must be selected</span></div></div><br /><br />";
            return;
        }

        // Dates entered in the wrong order are swapped rather than rejected. For example, start
        // 03/20 and end 03/10 become start 03/10 and end 03/20, and the pickers are updated to
        // show the corrected order.
        if (_StartDate > _EndDate)
        {
            DateTime? temp = _StartDate;
            _StartDate = _EndDate;
            _EndDate = temp;

            StartDate.SelectedDate = _StartDate;
            EndDate.SelectedDate = _EndDate;
        }

        // These strings are cleared first because Page_Load may already have filled them from the
        // hidden fields, and the loops below append to them.
        _PositionTypes = String.Empty;
        _LeadershipLevels = String.Empty;
        _BrandCategories = String.Empty;
        _Continents = String.Empty;
        _PerformanceContributions = String.Empty;
        _Competencies = String.Empty;
        _CourseTypes = String.Empty;
        _Categories = String.Empty;

        // Checked values are joined with "|" and no separator goes before the first one. For
        // example, checked IDs 3, 7 and 9 become "3|7|9". If nothing is checked, an empty string
        // is passed to the query.
        foreach (RadComboBoxItem rcbItem in rcbPositionTypes.Items)
        {
            if (rcbItem.Checked)
            {
                if (String.IsNullOrEmpty(_PositionTypes))
                {
                    _PositionTypes = rcbItem.Value;
                }
                else
                {
                    _PositionTypes = _PositionTypes + "|" + rcbItem.Value;
                }
            }
        }

        foreach (RadComboBoxItem rcbItem in rcbLeadershipLevels.Items)
        {
            if (rcbItem.Checked)
            {
                if (String.IsNullOrEmpty(_LeadershipLevels))
                {
                    _LeadershipLevels = rcbItem.Value;
                }
                else
                {
                    _LeadershipLevels = _LeadershipLevels + "|" + rcbItem.Value;
                }
            }
        }

        foreach (RadComboBoxItem rcbItem in rcbBrandCategories.Items)
        {
            if (rcbItem.Checked)
            {
                if (String.IsNullOrEmpty(_BrandCategories))
                {
                    _BrandCategories = rcbItem.Value;
                }
                else
                {
                    _BrandCategories = _BrandCategories + "|" + rcbItem.Value;
                }
            }
        }

        foreach (RadComboBoxItem rcbItem in rcbContinents.Items)
        {
            if (rcbItem.Checked)
            {
                if (String.IsNullOrEmpty(_Continents))
                {
                    _Continents = rcbItem.Value;
                }
                else
                {
                    _Continents = _Continents + "|" + rcbItem.Value;
                }
            }
        }

        foreach (RadComboBoxItem rcbItem in rcbPerformanceContributions.Items)
        {
            if (rcbItem.Checked)
            {
                if (String.IsNullOrEmpty(_PerformanceContributions))
                {
                    _PerformanceContributions = rcbItem.Value;
                }
                else
                {
                    _PerformanceContributions = _PerformanceContributions + "|" + rcbItem.Value;
                }
            }
        }

        foreach (RadComboBoxItem rcbItem in rcbCompetencies.Items)
        {
            if (rcbItem.Checked)
            {
                if (String.IsNullOrEmpty(_Competencies))
                {
                    _Competencies = rcbItem.Value;
                }
                else
                {
                    _Competencies = _Competencies + "|" + rcbItem.Value;
                }
            }
        }

        foreach (RadComboBoxItem rcbItem in rcbCourseTypes.Items)
        {
            if (rcbItem.Checked)
            {
                if (String.IsNullOrEmpty(_CourseTypes))
                {
                    _CourseTypes = rcbItem.Value;
                }
                else
                {
                    _CourseTypes = _CourseTypes + "|" + rcbItem.Value;
                }
            }
        }

        foreach (RadComboBoxItem rcbItem in rcbCategories.Items)
        {
            if (rcbItem.Checked)
            {
                if (String.IsNullOrEmpty(_Categories))
                {
                    _Categories = rcbItem.Value;
                }
                else
                {
                    _Categories = _Categories + "|" + rcbItem.Value;
                }
            }
        }

        // The dates are saved with their time of day. The end date is saved before the end-of-day
        // adjustment, which NeedDataSource applies again itself.
        SelectedStartDate.Value = _StartDate.ToString();
        SelectedEndDate.Value = _EndDate.ToString();
        SelectedPositionTypes.Value = _PositionTypes;
        SelectedLeadershipLevels.Value = _LeadershipLevels;
        SelectedBrandCategories.Value = _BrandCategories;
        SelectedContinents.Value = _Continents;
        SelectedPerformanceContributions.Value = _PerformanceContributions;
        SelectedCompetencies.Value = _Competencies;
        SelectedCourseTypes.Value = _CourseTypes;
        SelectedCategories.Value = _Categories;

        // The end date is pushed to 11:59:59 PM of the selected day so activity on that day is
        // included. For example, an end of 03/15/2024 becomes 03/15/2024 11:59:59 PM, whatever
        // the server culture.
        BuildDetailsGrid(false, _StartDate.Value, _EndDate.Value.Date.AddDays(1).AddSeconds(-1), 
            _PositionTypes, _LeadershipLevels, _BrandCategories, _Continents, _PerformanceContributions, _Competencies,
            _CourseTypes, _Categories);

        // The filter panel is collapsed after a generate so the grid has more room.
        rpbFilter.Items[0].Expanded = false;
    }

    /// <summary>
    /// From NeedDataSource (dataSourceOnly) only the caption and data source are set, as the grid
    /// binds itself; otherwise the grid is bound, and an empty result hides it behind a message.
    /// </summary>
    private void BuildDetailsGrid(bool dataSourceOnly, DateTime startDate, DateTime endDate, string positionTypes, string leadershipLevels, string brandCategories,
        string continents, string performanceContributions, string competencies, string courseTypes, string categories)
    {
        BusinessLayer bl = new BusinessLayer();

        // The caption shows only the date part of each date, so an end date moved to 11:59:59 PM
        // still shows the selected day.
        rgDetails.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">Learning Activity<br /><br />" + startDate.ToString("MM/dd/yyyy") + " to " + endDate.ToString("MM/dd/yyyy") + "</span>";
        // The data source is set on both paths. When called from NeedDataSource, the grid binds to
        // it by itself.
        rgDetails.DataSource = bl.GetLearningActivityReportData(startDate, endDate, positionTypes, leadershipLevels, brandCategories, continents, performanceContributions, competencies, courseTypes, categories);

        if (dataSourceOnly)
        {
            return;
        }

        // Items now holds the rows shown on the current page, so zero rows means the query
        // returned nothing.
        rgDetails.DataBind();

        // An empty result hides the grid and shows a message in the same spot as the date
        // validation message.
        if (rgDetails.Items.Count <= 0)
        {
            rgDetails.Visible = false;
            ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">No learning activity was found for the selected date range and filters.</span></div></div><br /><br />";
            return;
        }

        // On success, any earlier validation or no-data message is cleared.
        rgDetails.Visible = true;
        ValidationMessage.Text = "";
    }

    /// <summary>
    /// Only the Count header is changed. headerItem["Count"] looks up that column's header cell,
    /// and the "as" cast leaves the header alone if its first control is not a LinkButton.
    /// </summary>
    protected void rgDetails_ItemCreated(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridHeaderItem)
        {
            GridHeaderItem headerItem = e.Item as GridHeaderItem;

            LinkButton countHeaderButton = headerItem["Count"].Controls[0] as LinkButton;
            if (countHeaderButton != null)
            {
                countHeaderButton.Text = "Count";
            }
        }
    }

    /// <summary>
    /// The grid raises this when it needs data again, for example when paging, sorting or grouping.
    /// It uses the filters Page_Load restored from the hidden fields, so it depends on a Generate
    /// having filled them first.
    /// </summary>
    protected void rgDetails_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // The end date gets the same end-of-day adjustment as in btnGenerate_Click, so a rebind
        // covers exactly the range that was generated.
        BuildDetailsGrid(true, _StartDate.Value, _EndDate.Value.Date.AddDays(1).AddSeconds(-1),
            _PositionTypes, _LeadershipLevels, _BrandCategories, _Continents, _PerformanceContributions, _Competencies,
            _CourseTypes, _Categories);
    }

    /// <summary>
    /// Going back to the first page keeps the page index within range. For example, 50 rows on page
    /// 5 at size 10 is only one page at size 50.
    /// </summary>
    protected void rgDetails_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
    {
        rgDetails.CurrentPageIndex = 0;
    }

    /// <summary>
    /// Only the pager row is handled; its page-size combo is passed to a shared styling helper
    /// along with the table's client ID and the current page size.
    /// </summary>
    protected void rgDetails_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e == null)
            return;

        if (e.Item is GridPagerItem)
        {
            // PageSizeComboBox is the pager's own page-size control. It is found by that ID inside
            // the pager item.
            RadComboBox combo = (RadComboBox)e.Item.FindControl("PageSizeComboBox");

            CustomControlStyles.ChangeGridPagerSize(combo, this.rgDetails.MasterTableView.ClientID, e.Item.OwnerTableView.PageSize.ToString());
        }
    }

    protected void rgDetails_ItemCommand(object source, GridCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case RadGrid.ExportToPdfCommandName:
                // The PDF title uses the last generated dates restored in Page_Load, with no
                // end-of-day adjustment, so it shows the same days as the caption. A null date
                // converts to DateTime.MinValue.
                string pageHeaderText = "Learning Activity " + Convert.ToDateTime(_StartDate).ToString("MM/dd/yyyy") + " to " + Convert.ToDateTime(_EndDate).ToString("MM/dd/yyyy");
                this.rgDetails.ExportSettings.Pdf.PageTitle = pageHeaderText;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Export output is chosen by the response content type: landscape print settings for Excel,
    /// and an A4 landscape page rule (297mm by 210mm) for Word.
    /// </summary>
    protected void rgDetails_HTMLExporting(object sender, GridHTMLExportingEventArgs e)
    {
        if (Response.ContentType.Contains("excel"))
        {
            // The mso-page-orientation style together with the worksheet XML options ask Excel to
            // print the sheet in landscape.
            e.Styles.Append("<!--table @page { mso-page-orientation:landscape;} -->");
            e.XmlOptions = "<xml><x:ExcelWorkbook><x:ExcelWorksheets><x:ExcelWorksheet><x:WorksheetOptions><x:Print><x:ValidPrinterInfo/></x:Print></x:WorksheetOptions></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>";
        }
        else if (Response.ContentType.Contains("word"))
        {
            // This @page rule only takes effect on content inside a WordSection1 div, which
            // rgDetails_GridExporting adds around the body.
            e.Styles.Append("<!-- @page WordSection1 { size: 297mm 210mm; }div.WordSection1 {page:WordSection1;} -->");
        }
    }

    /// <summary>
    /// Runs on the finished export text; for Word it wraps the whole body in the WordSection1 div
    /// that the page rule from rgDetails_HTMLExporting targets.
    /// </summary>
    protected void rgDetails_GridExporting(object source, GridExportingArgs e)
    {
        if (e.ExportType == ExportType.Word)
        {
            // Both replacements are plain text matches on the exact "<body>" and "</body>" tags;
            // if the output has no such tags, nothing is wrapped.
            e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
            e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
        }
    }
}
}
