/*
 * Builds an admin report page that lists course associations in a Telerik RadGrid, where each
 * course row can expand into a nested table of "Bullets". Page_Init rebuilds the grid columns on
 * every request. Page_Load checks the session, styles the grid and finds the filter combo boxes.
 * On the first request it fills the count literals and the dropdowns and hides the grid; on later
 * postbacks it copies saved criteria from hidden fields back into fields. Two buttons run either a
 * course-id range search or a multi-filter search, and each stores its criteria in those hidden
 * fields so NeedDataSource can repeat the search when the grid sorts, pages or groups. Later grid
 * events load bullets per expanded row, add group counts, tidy expand icons and shape exports.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Collections.Generic;
using Telerik.Web.UI;
using QuaraDor.Business;

namespace QuaraDor.Admin
{
    public partial class AssociationsReport : WebpageBase
    {
        /// <summary>
        /// These eight criteria strings hold pipe-joined ids of the checked items in each filter
        /// combo, such as "3|7". btnGenerate_Click fills them, and Page_Load restores them from
        /// hidden fields on each postback because every request creates a new page instance with
        /// these fields reset to string.Empty.
        /// </summary>
        private string _PositionTypes = string.Empty;
        private string _LeadershipLevels = string.Empty;
        private string _BrandCategories = string.Empty;
        private string _Continents = string.Empty;
        private string _PerformanceContributions = string.Empty;
        private string _Competencies = string.Empty;
        private string _CourseTypes = string.Empty;
        private string _Categories = string.Empty;
        /// <summary>
        /// Start and end course ids are held as text taken from the combo text before " --". The
        /// range overload of BuildDetailsGrid converts them with Convert.ToInt32, so by then they
        /// must be numeric strings.
        /// </summary>
        private string _StartCourseId = string.Empty;
        private string _EndCourseId = string.Empty;
        private string _SearchType = string.Empty;

        private long _TotalCount = 0;
        private bool _GridExport = false;

        /// <summary>
        /// These combos are not designer fields; they sit inside the filter panel bar's item
        /// template, so Page_Load resolves them with FindControl on every request. They stay null
        /// until Page_Load runs, and the click handlers rely on Load having run before postback
        /// events, which the page lifecycle provides.
        /// </summary>
        private RadComboBox rcbPositionTypes;
        private RadComboBox rcbLeadershipLevels;
        private RadComboBox rcbBrandCategories;
        private RadComboBox rcbContinents;
        private RadComboBox rcbPerformanceContributions;
        private RadComboBox rcbCompetencies;
        private RadComboBox rcbCourseTypes;
        private RadComboBox rcbCategories;
        private RadComboBox rcbStartingCourses;
        private RadComboBox rcbEndingCourses;

        #region Public Methods
        /// <summary>
        /// Columns are created in code rather than markup, and doing it in Init, before view state
        /// is restored, gives the grid the same column set to apply saved sort, group and
        /// visibility state to on every request.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            SetupGridColumns();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Makes one business-layer call and writes six counts into literals inside the first child
        /// item of the counts panel bar. If the call returns null, the literals keep whatever text
        /// the markup gave them. The FindControl ids must match the literal ids in that template,
        /// or the cast result is null and setting Text throws.
        /// </summary>
        private void GetCourseCounts()
        {
            BusinessLayer bl = new BusinessLayer();

            CourseCount cc = bl.GetCourseCounts();

            if (cc != null)
            {
                ((Literal)rpbCounts.Items[0].Items[0].FindControl("CourseDistinctCount")).Text = cc.CourseDistinctCount.ToString();
                ((Literal)rpbCounts.Items[0].Items[0].FindControl("FormalCourseCount")).Text = cc.FormalCourseCount.ToString();
                ((Literal)rpbCounts.Items[0].Items[0].FindControl("InformalCourseCount")).Text = cc.InformalCourseCount.ToString();
                ((Literal)rpbCounts.Items[0].Items[0].FindControl("InformalBullets")).Text = cc.BulletCount.ToString();
                ((Literal)rpbCounts.Items[0].Items[0].FindControl("FormalCourseDistinctCount")).Text = cc.FormalCourseDistinctCount.ToString();
                ((Literal)rpbCounts.Items[0].Items[0].FindControl("InformalCourseDistinctCount")).Text = cc.InformalCourseDistinctCount.ToString();
            }
        }


        /// <summary>
        /// Both the grid's Columns and the master view's Columns are cleared first, so calling this
        /// on every Init never doubles the columns. Each column is added to its collection before
        /// its properties are set; new columns should keep that order and pattern.
        /// </summary>
        private void SetupGridColumns()
        {
            // CLEAR OUT GRID COLUMNS TO REBUILD --
            rgDetails.Columns.Clear();
            rgDetails.MasterTableView.Columns.Clear();


            // BUILD OUT MASTER GRID COLUMNS --

            // KEY COLUMNS
            rgDetails.MasterTableView.DataKeyNames = new string[] { "FormalOrInformalCourseId" };
            // A bound but hidden column for the same key, so the id is carried with each row
            // without being shown or sized.
            GridBoundColumn colKey1 = new GridBoundColumn();
            rgDetails.MasterTableView.Columns.Add(colKey1);
            colKey1.DataField = "FormalOrInformalCourseId";
            colKey1.HeaderText = "Formal Informal Course Id";
            colKey1.Resizable = false;
            colKey1.Visible = false;
            colKey1.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;


            // The ten visible master columns each take 10% of the header and item width, so
            // together they fill 100%; the expand column is sized separately in
            // rgDetails_ColumnCreated. No UniqueName is set, so the grouping and export code,
            // which looks columns up by group field name, relies on a bound column's unique name
            // matching its DataField.
            GridBoundColumn colPositionType = new GridBoundColumn();
            rgDetails.MasterTableView.Columns.Add(colPositionType);
            colPositionType.DataField = "PositionType";
            colPositionType.HeaderText = "Position Type";
            colPositionType.SortExpression = "PositionType";
            colPositionType.Resizable = true;
            colPositionType.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            colPositionType.HeaderStyle.Width = Unit.Percentage(10);
            colPositionType.ItemStyle.Width = Unit.Percentage(10);
            colPositionType.ItemStyle.HorizontalAlign = HorizontalAlign.Left;


            GridBoundColumn colLeadershipLevel = new GridBoundColumn();
            rgDetails.MasterTableView.Columns.Add(colLeadershipLevel);
            colLeadershipLevel.DataField = "LeadershipLevel";
            colLeadershipLevel.HeaderText = "Leadership Level";
            colLeadershipLevel.SortExpression = "LeadershipLevel";
            colLeadershipLevel.Resizable = true;
            colLeadershipLevel.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            colLeadershipLevel.HeaderStyle.Width = Unit.Percentage(10);
            colLeadershipLevel.ItemStyle.Width = Unit.Percentage(10);
            colLeadershipLevel.ItemStyle.HorizontalAlign = HorizontalAlign.Left;


            GridBoundColumn colBrandCategory = new GridBoundColumn();
            rgDetails.MasterTableView.Columns.Add(colBrandCategory);
            colBrandCategory.DataField = "BrandCategory";
            colBrandCategory.HeaderText = "Brand Category";
            colBrandCategory.SortExpression = "BrandCategory";
            colBrandCategory.Resizable = true;
            colBrandCategory.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            colBrandCategory.HeaderStyle.Width = Unit.Percentage(10);
            colBrandCategory.ItemStyle.Width = Unit.Percentage(10);
            colBrandCategory.ItemStyle.HorizontalAlign = HorizontalAlign.Left;


            GridBoundColumn colContinent = new GridBoundColumn();
            rgDetails.MasterTableView.Columns.Add(colContinent);
            colContinent.DataField = "Continent";
            colContinent.HeaderText = "Continent";
            colContinent.SortExpression = "Continent";
            colContinent.Resizable = true;
            colContinent.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            colContinent.HeaderStyle.Width = Unit.Percentage(10);
            colContinent.ItemStyle.Width = Unit.Percentage(10);
            colContinent.ItemStyle.HorizontalAlign = HorizontalAlign.Left;


            GridBoundColumn colPerformanceContribution = new GridBoundColumn();
            rgDetails.MasterTableView.Columns.Add(colPerformanceContribution);
            colPerformanceContribution.DataField = "PerformanceContribution";
            colPerformanceContribution.HeaderText = "Performance Contribution";
            colPerformanceContribution.SortExpression = "PerformanceContribution";
            colPerformanceContribution.Resizable = true;
            colPerformanceContribution.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            colPerformanceContribution.HeaderStyle.Width = Unit.Percentage(10);
            colPerformanceContribution.ItemStyle.Width = Unit.Percentage(10);
            colPerformanceContribution.ItemStyle.HorizontalAlign = HorizontalAlign.Left;


            GridBoundColumn colCompetency = new GridBoundColumn();
            rgDetails.MasterTableView.Columns.Add(colCompetency);
            colCompetency.DataField = "Competency";
            colCompetency.HeaderText = "Competency";
            colCompetency.SortExpression = "Competency";
            colCompetency.Resizable = true;
            colCompetency.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            colCompetency.HeaderStyle.Width = Unit.Percentage(10);
            colCompetency.ItemStyle.Width = Unit.Percentage(10);
            colCompetency.ItemStyle.HorizontalAlign = HorizontalAlign.Left;


            GridBoundColumn colCourseType = new GridBoundColumn();
            rgDetails.MasterTableView.Columns.Add(colCourseType);
            colCourseType.DataField = "CourseType";
            colCourseType.HeaderText = "Course Type";
            colCourseType.SortExpression = "CourseType";
            colCourseType.Resizable = true;
            colCourseType.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            colCourseType.HeaderStyle.Width = Unit.Percentage(10);
            colCourseType.ItemStyle.Width = Unit.Percentage(10);
            colCourseType.ItemStyle.HorizontalAlign = HorizontalAlign.Left;


            GridBoundColumn colCategory = new GridBoundColumn();
            rgDetails.MasterTableView.Columns.Add(colCategory);
            colCategory.DataField = "Category";
            colCategory.HeaderText = "Category";
            colCategory.SortExpression = "Category";
            colCategory.Resizable = true;
            colCategory.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            colCategory.HeaderStyle.Width = Unit.Percentage(10);
            colCategory.ItemStyle.Width = Unit.Percentage(10);
            colCategory.ItemStyle.HorizontalAlign = HorizontalAlign.Left;


            GridBoundColumn colCourseName = new GridBoundColumn();
            rgDetails.MasterTableView.Columns.Add(colCourseName);
            colCourseName.DataField = "CourseName";
            colCourseName.HeaderText = "Course";
            colCourseName.SortExpression = "CourseName";
            colCourseName.Resizable = true;
            colCourseName.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            colCourseName.HeaderStyle.Width = Unit.Percentage(10);
            colCourseName.ItemStyle.Width = Unit.Percentage(10);
            colCourseName.ItemStyle.HorizontalAlign = HorizontalAlign.Left;


            // The raw course id is its own column as well as the prefix shown in the course
            // dropdowns; keeping it as a bound field lets users sort or group by it.
            GridBoundColumn colCourseId = new GridBoundColumn();
            rgDetails.MasterTableView.Columns.Add(colCourseId);
            colCourseId.DataField = "CourseId";
            colCourseId.HeaderText = "Course Id";
            colCourseId.SortExpression = "CourseId";
            colCourseId.Resizable = true;
            colCourseId.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            colCourseId.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
            colCourseId.HeaderStyle.Width = Unit.Percentage(10);
            colCourseId.ItemStyle.Width = Unit.Percentage(10);


            // BUILD OUT SINGLE DETAIL GRID COLUMNS --

            GridTableView viewInformal = new GridTableView(rgDetails);
            viewInformal.Name = "Bullets";
            viewInformal.DataKeyNames = new string[] { "FormalOrInformalCourseId" };
            viewInformal.DataMember = "Bullets";


            // Hidden id of each bullet row, kept bound but not displayed.
            GridBoundColumn colBulletId = new GridBoundColumn();
            viewInformal.Columns.Add(colBulletId);
            colBulletId.DataField = "ID";
            colBulletId.HeaderText = "ID";
            colBulletId.Resizable = false;
            colBulletId.Visible = false;
            colBulletId.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;


            // Hidden copy of the parent key on each bullet row, matching DetailKeyField in the
            // relation below.
            GridBoundColumn colBulletCourseKey = new GridBoundColumn();
            viewInformal.Columns.Add(colBulletCourseKey);
            colBulletCourseKey.DataField = "FormalOrInformalCourseId";
            colBulletCourseKey.HeaderText = "FormalOrInformalCourseId";
            colBulletCourseKey.Resizable = false;
            colBulletCourseKey.Visible = false;
            colBulletCourseKey.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;


            // The only visible detail column, at 100% width, showing each bullet's Name under the
            // header "Bullets".
            GridBoundColumn colName = new GridBoundColumn();
            viewInformal.Columns.Add(colName);
            colName.DataField = "Name";
            colName.HeaderText = "Bullets";
            colName.Resizable = false;
            colName.Visible = true;
            colName.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
            colName.HeaderStyle.Width = Unit.Percentage(100);
            colName.ItemStyle.Width = Unit.Percentage(100); 


            //COLUMN MAPPING FOR THIS DETAIL VIEW TO GET HER DATA
            GridRelationFields relFields = new GridRelationFields();
            relFields.MasterKeyField = "FormalOrInformalCourseId";
            relFields.DetailKeyField = "FormalOrInformalCourseId";
            viewInformal.ParentTableRelation.Add(relFields);

            // TURN OFF PAGING - KEEP IT SIMPLE
            viewInformal.AllowPaging = false;


            // ADD OUR DETAIL VIEW TO THE MASTER GRID
            rgDetails.MasterTableView.DetailTables.Add(viewInformal);            
        }


        // The course-range search: every association of the courses whose id lies between the two.
        private void BuildDetailsGrid(bool dataSourceOnly, string startCourseId, string endCourseId)
        {
            // Convert.ToInt32 throws FormatException on any non-numeric id, so callers must pass
            // digit strings. The subtitle echoes the raw ids: start "101" and end "250" give
            // "Courses 101 to 250" under the caption.
            BusinessLayer bl = new BusinessLayer();

            BindDetailsGrid(dataSourceOnly, bl.GetAssociationsReportData(Convert.ToInt32(startCourseId), Convert.ToInt32(endCourseId)), "Courses " + startCourseId + " to " + endCourseId);
        }


        // The filter search: the associations matching every pipe-joined id list.
        private void BuildDetailsGrid(bool dataSourceOnly, string positionTypes, string leadershipLevels, string brandCategories, string continents, string performanceContributions, string competencies, string courseTypes, string categories)
        {
            // Passes the eight pipe-joined lists to the business layer unchanged; the caption
            // subtitle is the fixed text "Selected Filters" whatever was chosen.
            BusinessLayer bl = new BusinessLayer();

            BindDetailsGrid(dataSourceOnly, bl.GetAssociationsReportData(positionTypes, leadershipLevels, brandCategories, continents, performanceContributions, competencies, courseTypes, categories), "Selected Filters");
        }


        // When called from NeedDataSource (dataSourceOnly) the grid binds itself, so only the caption
        // and data source are set; an empty result hides the grid and shows a message instead.
        private void BindDetailsGrid(bool dataSourceOnly, List<AssociationsReportItem> associations, string subtitle)
        {
            // The caption is set on every bind, including rebinds from NeedDataSource, so sorting
            // or paging keeps the title and subtitle of the current search.
            rgDetails.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">Associations<br /><br />" + subtitle + "</span>";
            rgDetails.DataSource = associations;

            if (dataSourceOnly)
            {
                return;
            }

            // Only the button path reaches here. It binds at once so the item count can be checked
            // in the same request.
            rgDetails.DataBind();

            // Items.Count counts the master rows bound on the current page, so zero means the
            // search returned nothing; the grid is hidden and the message literal replaces it.
            if (rgDetails.Items.Count <= 0)
            {
                rgDetails.Visible = false;
                this.ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">No associations were found for the selected criteria.</span></div></div><br /><br />";
                return;
            }

            // A non-empty result shows the grid and clears any earlier validation or no-result
            // message.
            rgDetails.Visible = true;
            this.ValidationMessage.Text = "";
        }
        #endregion

        #region Events
        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: LOAD REQUESTED INFORMATION AND THEN FORMAT TABLE WHEN PAGE IS REFRESHED
        // HOW THE PAGE WORKS: 
        // 1) WHEN A USER VISITS THIS PAGE, THIS METHOD ENSURES THAT THEIR SESSION IS STILL ACTIVE
        // 2) RENMEVIK'S STYLING FOR THIS SPECIFIC GRID IS SET
        // 3) IF VARIABLES EXIST DUE TO NAVIGATION BETWEEN PAGES, RETRIEVE THOSE STORED VARIABLES

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before anything else touches the grid or the combos, sending a timed-out
            // session to Default.aspx with refAction=Timeout.
            if (CheckForSessionTimeout(true))
            {
                Response.Redirect("Default.aspx?refAction=Timeout");               
            }

            // Styling and view-state setup are applied on every request, first requests and
            // postbacks alike, before the grouping options below.
            CustomControlStyles.ChangeReportGridStyle(rgDetails, "AssociationsReport_Details");


            CustomControlStyles.SetupGridViewState(rgDetails);


            // Turns on drag-to-group with a group panel, an ungroup button and group footers. Each
            // grouping change raises rgDetails_GroupsChanging, which hides or shows the matching
            // column.
            rgDetails.ShowGroupPanel = true;
            rgDetails.GroupingEnabled = true;
            rgDetails.GroupingSettings.RetainGroupFootersVisibility = true;
            rgDetails.ClientSettings.AllowDragToGroup = true;
            rgDetails.GroupingSettings.ShowUnGroupButton = true;
            rgDetails.MasterTableView.ShowGroupFooter = true;

            // Empty strings drop the note the grid adds to group headers when a group runs onto
            // the next or previous page, so headers show only their value and the count added in
            // PreRender.
            rgDetails.GroupingSettings.GroupContinuedFormatString = "";
            rgDetails.GroupingSettings.GroupContinuesFormatString = "";


            // The combos are found inside the first item's first child of the filter panel bar.
            // These ids must match the markup; a missing one leaves its field null and the first
            // later use throws NullReferenceException.
            rcbPositionTypes = ((RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbPositionTypes"));
            rcbLeadershipLevels = ((RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbLeadershipLevels"));
            rcbBrandCategories = ((RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbBrandCategories"));
            rcbContinents = ((RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbContinents"));
            rcbPerformanceContributions = ((RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbPerformanceContributions"));
            rcbCompetencies = ((RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbCompetencies"));
            rcbCourseTypes = ((RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbCourseTypes"));
            rcbCategories = ((RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbCategories"));
            rcbStartingCourses = ((RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbStartingCourses"));
            rcbEndingCourses = ((RadComboBox)rpbFilter.Items[0].Items[0].FindControl("rcbEndingCourses"));


            // Only the first-request branch below uses this business-layer instance.
            BusinessLayer bl = new BusinessLayer();


            // First request only: fill counts and dropdowns, collapse the counts panel, open the
            // filter panel, hide the grid and return. Dropdowns are not rebound on postbacks, so
            // the combos rely on their own state to keep their items and checked marks.
            if (!Page.IsPostBack)
            {
                GetCourseCounts();

                rpbCounts.Items[0].Expanded = false;
                rpbFilter.Items[0].Expanded = true;                               


                // PRODUCE DROPDOWN LISTS --


                List<CourseItem> courses = bl.GetAllCourses();

                // Each description is rewritten in place as "id -- description"; CourseId 101 with
                // "Safety" becomes "101 -- Safety". btnGenerate2_Click recovers the id by cutting
                // the combo text at " --", so this format and that parsing must change together.
                foreach (CourseItem ci in courses) // CONCATENATE CourseID AND DESCRIPTION SO THAT THEY CAN DISPLAY FOR USER
                {
                    ci.Description = ci.CourseId + " -- " + ci.Description;
                }


                // Copies only id and description, removes duplicates with CourseItem's own
                // equality, and sorts by CourseId ascending, so both course combos list courses in
                // id order.
                List<CourseItem> sortedCourses = courses.Select(c => new CourseItem()
                {
                    CourseId = c.CourseId,
                    Description = c.Description
                }).Distinct().OrderBy(b => b.CourseId).ToList();                  
                
                
                // The same sorted list feeds the start and end combos. CourseId is set as the
                // value field, but the click handler reads the combos' Text, not their selected
                // value.
                rcbStartingCourses.DataSource = sortedCourses;
                rcbStartingCourses.DataTextField = "Description";
                rcbStartingCourses.DataValueField = "CourseId";
                rcbStartingCourses.DataBind();


                rcbEndingCourses.DataSource = sortedCourses;
                rcbEndingCourses.DataTextField = "Description";
                rcbEndingCourses.DataValueField = "CourseId";
                rcbEndingCourses.DataBind();


                // Each filter combo shows DropDownListItem Name and stores its ID as the item
                // value; btnGenerate_Click joins the Values of checked items into the pipe-joined
                // criteria. The items variable is reused for each list in turn.
                List<DropDownListItem> items = bl.GetAllPositionTypes();


                rcbPositionTypes.DataSource = items;
                rcbPositionTypes.DataTextField = "Name";
                rcbPositionTypes.DataValueField = "ID";
                rcbPositionTypes.DataBind();


                items = bl.GetAllLeadershipLevels();


                rcbLeadershipLevels.DataSource = items;
                rcbLeadershipLevels.DataTextField = "Name";
                rcbLeadershipLevels.DataValueField = "ID";
                rcbLeadershipLevels.DataBind();


                items = bl.GetAllBrandCategories();

                rcbBrandCategories.DataSource = items;
                rcbBrandCategories.DataTextField = "Name";
                rcbBrandCategories.DataValueField = "ID";
                rcbBrandCategories.DataBind();


                items = bl.GetAllContinents();


                rcbContinents.DataSource = items;
                rcbContinents.DataTextField = "Name";
                rcbContinents.DataValueField = "ID";
                rcbContinents.DataBind();
                
                
                items = bl.GetAllPerformanceContributions();


                rcbPerformanceContributions.DataSource = items;
                rcbPerformanceContributions.DataTextField = "Name";
                rcbPerformanceContributions.DataValueField = "ID";
                rcbPerformanceContributions.DataBind();


                items = bl.GetAllCompetencies();


                rcbCompetencies.DataSource = items;
                rcbCompetencies.DataTextField = "Name";
                rcbCompetencies.DataValueField = "ID";
                rcbCompetencies.DataBind();


                items = bl.GetAllCourseTypes();


                rcbCourseTypes.DataSource = items;
                rcbCourseTypes.DataTextField = "Name";
                rcbCourseTypes.DataValueField = "ID";
                rcbCourseTypes.DataBind();


                // The Categories combo is filled from the header-category list, and its checked
                // ids become the eighth filter argument.
                items = bl.GetAllHeaderCategories();


                rcbCategories.DataSource = items;
                rcbCategories.DataTextField = "Name";
                rcbCategories.DataValueField = "ID";
                rcbCategories.DataBind();

               
                // The grid stays hidden until a search succeeds, and the return skips the restore
                // block, which only matters on postbacks.
                rgDetails.Visible = false;
                return;
            }


            // Restores the criteria saved by the last search from hidden fields. Each value is
            // copied only when non-empty, so a field otherwise keeps string.Empty. The page runs
            // its Load before the grid's, and NeedDataSource reads these fields when it repeats
            // the search on sort, page, group and export postbacks.
            if (!string.IsNullOrEmpty(SelectedSearchType.Value))
            {
                _SearchType = SelectedSearchType.Value;
            }

            if (!string.IsNullOrEmpty(SelectedStartCourseId.Value))
            {
                _StartCourseId = SelectedStartCourseId.Value;
            }

            if (!string.IsNullOrEmpty(SelectedEndCourseId.Value))
            {
                _EndCourseId = SelectedEndCourseId.Value;
            }

            if (!string.IsNullOrEmpty(SelectedPositionTypes.Value))
            {
                _PositionTypes = SelectedPositionTypes.Value;
            }

            if (!string.IsNullOrEmpty(SelectedLeadershipLevels.Value))
            {
                _LeadershipLevels = SelectedLeadershipLevels.Value;
            }

            if (!string.IsNullOrEmpty(SelectedBrandCategories.Value))
            {
                _BrandCategories = SelectedBrandCategories.Value;
            }

            if (!string.IsNullOrEmpty(SelectedContinents.Value))
            {
                _Continents = SelectedContinents.Value;
            }

            if (!string.IsNullOrEmpty(SelectedPerformanceContributions.Value))
            {
                _PerformanceContributions = SelectedPerformanceContributions.Value;
            }

            if (!string.IsNullOrEmpty(SelectedCompetencies.Value))
            {
                _Competencies = SelectedCompetencies.Value;
            }

            if (!string.IsNullOrEmpty(SelectedCourseTypes.Value))
            {
                _CourseTypes = SelectedCourseTypes.Value;
            }

            if (!string.IsNullOrEmpty(SelectedCategories.Value))
            {
                _Categories = SelectedCategories.Value;
            }
        }


        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: GENERATE REPORT BASED ON SELECTED INPUTS

        protected void btnGenerate2_Click(object sender, EventArgs e)
        {
            // Both ids are cleared first, so a failed parse below leaves them empty and validation
            // reports the starting id as missing.
            _StartCourseId = string.Empty;
            _EndCourseId = string.Empty;

           
            // Both combo texts must carry the "--" separator, which holds when a listed course is
            // chosen; the id is the text before " --", so "101 -- Safety" yields "101". If either
            // text lacks it, both ids stay empty.
            if (rcbStartingCourses.Text.Contains("--") && rcbEndingCourses.Text.Contains("--")) // BECAUSE WE CONCATENATE CourseID AND DESCRIPTION IN A SINGLE STRING WHEN LOADING RADDROPDOWN, WE SPLIT THEM TO GRAB CourseID FOR DATABASE CALL --
            {
                _StartCourseId = rcbStartingCourses.Text.Substring(0, rcbStartingCourses.Text.IndexOf(" --"));
                _EndCourseId = rcbEndingCourses.Text.Substring(0, rcbEndingCourses.Text.IndexOf(" --"));
            }
            

            // Saving to the hidden fields lets later postbacks repeat this search. The value
            // "Course" sends NeedDataSource to the range branch, as does any value other than
            // "Filter".
            SelectedStartCourseId.Value = _StartCourseId;
            SelectedEndCourseId.Value = _EndCourseId;
            SelectedSearchType.Value = "Course";


            // INPUT VALIDATION --
            if (SelectedStartCourseId.Value == "")
            {
                rgDetails.Visible = false;
                this.ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Starting course id is required.</span></div></div><br /><br />";
                return;
            }

            if (SelectedEndCourseId.Value == "")
            {
                rgDetails.Visible = false;
                this.ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Ending course id is required.</span></div></div><br /><br />";
                return;
            }          


            // false makes BindDetailsGrid call DataBind itself and run its empty-result check.
            BuildDetailsGrid(false, this._StartCourseId, this._EndCourseId);


            // After a search that passed validation, both panels collapse to give the grid room; a
            // validation failure returns earlier and leaves the panels as they were.
            rpbFilter.Items[0].Expanded = false;
            rpbCounts.Items[0].Expanded = false;
        }

        protected void btnGenerate_Click(object sender, EventArgs e)
        {
            // All eight lists are cleared first so values from an earlier search never carry over.
            _PositionTypes = string.Empty;
            _LeadershipLevels = string.Empty;
            _BrandCategories = string.Empty;
            _Continents = string.Empty;
            _PerformanceContributions = string.Empty;
            _Competencies = string.Empty;
            _CourseTypes = string.Empty;
            _Categories = string.Empty;

            // Each loop walks the combo's items in list order and appends the value of every
            // checked item, with "|" between values: checked ids 3 and 7 give "3|7", a single
            // checked id 5 gives "5", and none gives an empty string that validation rejects. The
            // seven loops below follow the same pattern.
            foreach (RadComboBoxItem rc in rcbPositionTypes.Items)
            {
                if (rc.Checked)
                {
                    if (string.IsNullOrEmpty(_PositionTypes))
                    {
                        _PositionTypes = rc.Value;
                    }
                    else
                    {
                        _PositionTypes += "|" + rc.Value;
                    }
                }
            }

            foreach (RadComboBoxItem rc in rcbLeadershipLevels.Items)
            {
                if (rc.Checked)
                {
                    if (string.IsNullOrEmpty(_LeadershipLevels))
                    {
                        _LeadershipLevels = rc.Value;
                    }
                    else
                    {
                        _LeadershipLevels += "|" + rc.Value;
                    }
                }
            }

            foreach (RadComboBoxItem rc in rcbBrandCategories.Items)
            {
                if (rc.Checked)
                {
                    if (string.IsNullOrEmpty(_BrandCategories))
                    {
                        _BrandCategories = rc.Value;
                    }
                    else
                    {
                        _BrandCategories += "|" + rc.Value;
                    }
                }
            }

            foreach (RadComboBoxItem rc in rcbContinents.Items)
            {
                if (rc.Checked)
                {
                    if (string.IsNullOrEmpty(_Continents))
                    {
                        _Continents = rc.Value;
                    }
                    else
                    {
                        _Continents += "|" + rc.Value;
                    }
                }
            }

            foreach (RadComboBoxItem rc in rcbPerformanceContributions.Items)
            {
                if (rc.Checked)
                {
                    if (string.IsNullOrEmpty(_PerformanceContributions))
                    {
                        _PerformanceContributions = rc.Value;
                    }
                    else
                    {
                        _PerformanceContributions += "|" + rc.Value;
                    }
                }
            }

            foreach (RadComboBoxItem rc in rcbCompetencies.Items)
            {
                if (rc.Checked)
                {
                    if (string.IsNullOrEmpty(_Competencies))
                    {
                        _Competencies = rc.Value;
                    }
                    else
                    {
                        _Competencies += "|" + rc.Value;
                    }
                }
            }

            foreach (RadComboBoxItem rc in rcbCourseTypes.Items)
            {
                if (rc.Checked)
                {
                    if (string.IsNullOrEmpty(_CourseTypes))
                    {
                        _CourseTypes = rc.Value;
                    }
                    else
                    {
                        _CourseTypes += "|" + rc.Value;
                    }
                }
            }

            foreach (RadComboBoxItem rc in rcbCategories.Items)
            {
                if (rc.Checked)
                {
                    if (string.IsNullOrEmpty(_Categories))
                    {
                        _Categories = rc.Value;
                    }
                    else
                    {
                        _Categories += "|" + rc.Value;
                    }
                }
            }


            // The lists are saved to hidden fields before validation, and "Filter" is the exact
            // value NeedDataSource checks to choose the filter branch.
            SelectedPositionTypes.Value = _PositionTypes;
            SelectedLeadershipLevels.Value = _LeadershipLevels;
            SelectedBrandCategories.Value = _BrandCategories;
            SelectedContinents.Value = _Continents;
            SelectedPerformanceContributions.Value = _PerformanceContributions;
            SelectedCompetencies.Value = _Competencies;
            SelectedCourseTypes.Value = _CourseTypes;
            SelectedCategories.Value = _Categories;
            SelectedSearchType.Value = "Filter";


            // INPUT VALIDATION --
            if (SelectedPositionTypes.Value == "")
            {
                rgDetails.Visible = false;
                this.ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">At least one position type is required.</span></div></div><br /><br />";
                return;
            }

            if (SelectedLeadershipLevels.Value == "")
            {
                rgDetails.Visible = false;
                this.ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">At least one leadership level is required.</span></div></div><br /><br />";
                return;
            }

            if (SelectedBrandCategories.Value == "")
            {
                rgDetails.Visible = false;
                this.ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">At least one brand category is required.</span></div></div><br /><br />";
                return;
            }

            if (SelectedContinents.Value == "")
            {
                rgDetails.Visible = false;
                this.ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">At least one continent is required.</span></div></div><br /><br />";
                return;
            }

            if (SelectedPerformanceContributions.Value == "")
            {
                rgDetails.Visible = false;
                this.ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">At least one performance contribution is required.</span></div></div><br /><br />";
                return;
            }

            if (SelectedCompetencies.Value == "")
            {
                rgDetails.Visible = false;
                this.ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">At least one competency is required.</span></div></div><br /><br />";
                return;
            }

            if (SelectedCourseTypes.Value == "")
            {
                rgDetails.Visible = false;
                this.ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">At least one course type is required.</span></div></div><br /><br />";
                return;
            }

            if (SelectedCategories.Value == "")
            {
                rgDetails.Visible = false;
                this.ValidationMessage.Text = "<div style=\"width:940px;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">At least one category/header is required.</span></div></div><br /><br />";
                return;
            }                      

            // false makes BindDetailsGrid bind now and check for an empty result.
            BuildDetailsGrid(false, this._PositionTypes, this._LeadershipLevels, this._BrandCategories, this._Continents, this._PerformanceContributions, this._Competencies, this._CourseTypes, this._Categories);


            rpbFilter.Items[0].Expanded = false;
            rpbCounts.Items[0].Expanded = false;
        }


        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: DISPLAY GRID (ITS BROKEN UP INTO SEPARATE MASTER AND SINGLE DETAIL COLUMNS WITH OUR OUR OWN NAMES, DATA)
        // HOW THIS WORKS:
        // 1) THIS SECTION TRIGGERS FOR EACH COLUMN/ROW OF THE MASTER/DETAIL GRID
        // 2) IF THERE'S AN ITEM OR COLUMN HEADING, FOLLOW THROUGH WITH FUNCTION

        protected void rgDetails_ItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridHeaderItem)
            {
            }
        }


        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: RE-CALL AND RELOAD ANY NEEDED PARAMETERS IF THEY HAVE CHANGED

        protected void rgDetails_NeedDataSource(object sender, GridNeedDataSourceEventArgs e) // IF YOU HAVE CHANGED YOUR SORTING ABILITIES, PAGE TO NEXT PAGE OR ANY OTHER SETTING THAT AFFECTS RESULT SET, THIS LINE WILL DISPLAY CURRENT OPTIONS
        {
            // Only the exact value "Filter" picks the filter search; "Course", an empty value or
            // anything else repeats the course-range search. Both branches pass true so the grid
            // binds itself without a nested DataBind, using the fields Page_Load restored from the
            // hidden fields.
            if(SelectedSearchType.Value == "Filter")
            {
                BuildDetailsGrid(true, this._PositionTypes, this._LeadershipLevels, this._BrandCategories, this._Continents, this._PerformanceContributions, this._Competencies, this._CourseTypes, this._Categories);
            }
            else
            {
                BuildDetailsGrid(true, this._StartCourseId, this._EndCourseId);
            }
        } 


        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: RESET PAGE NUMBER BACK TO 0 IF CHANGED (ELSE THERE WILL BE ISSUES WITH FOLLOWING DISPLAYED ROWS)

        protected void rgDetails_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e) // RESET THE PAGE NUMBER IF THE PAGE SIZE RESULTED IN STANDING ON A PAGE THAT DOES NOT EXIST
        {
            // For example, 45 rows at page size 10 viewed on the fifth page (index 4) become a
            // single page at size 50, where index 4 no longer exists; resetting to 0 always lands
            // on a valid page.
            rgDetails.CurrentPageIndex = 0;
        }


        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: PULL DISPLAYABLE ROWS BASED ON INCOMING PARAMETERS AND STYLE HERE

        protected void rgDetails_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e == null)
            {
                return;
            }


            // Only pager rows are handled. The pager's page-size combo, the master view's client
            // id and the current page size as text go to CustomControlStyles.ChangeGridPagerSize.
            if (e.Item is GridPagerItem)
            {
                RadComboBox PageSizeComboBox = e.Item.FindControl("PageSizeComboBox") as RadComboBox;
                CustomControlStyles.ChangeGridPagerSize(PageSizeComboBox, rgDetails.MasterTableView.ClientID, e.Item.OwnerTableView.PageSize.ToString());
            }
        } 


        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: PROVIDE FUNCTIONALITY BEHIND EXPORT OPTIONS (.PDF, .DOC, .XLS) - STARTS WITH COLLAPSING ROWS THEN EXPORTS THEM

        protected void rgDetails_ItemCommand(object source, GridCommandEventArgs e)
        {
            // The three export commands share the same steps; PDF also sets a page title. Commands
            // with other names fall through the switch and change nothing.
            bool isGrouped;
            switch (e.CommandName)
            {
                // Default expansion is turned off for the master and the one detail table, so the
                // export starts from collapsed rows. Then every master column whose unique name
                // matches a field in any group-by expression is hidden: grouping by Continent, for
                // example, drops the Continent column, since its value already appears in the
                // group headers.
                case "ExportToPdf":
                    _GridExport = true;
                    rgDetails.ExportSettings.Pdf.PageTitle = "Associations";
                    rgDetails.MasterTableView.HierarchyDefaultExpanded = false;
                    rgDetails.MasterTableView.DetailTables[0].HierarchyDefaultExpanded = false;
                    if (rgDetails.MasterTableView.GroupByExpressions.Count > 0)
                    {
                        foreach (GridGroupByExpression expr in rgDetails.MasterTableView.GroupByExpressions)
                        {
                            for (int i = 0; i <= rgDetails.MasterTableView.Columns.Count - 1; i++)
                            {
                                isGrouped = false;
                                for (int j = 0; j <= expr.GroupByFields.Count - 1; j++)
                                {
                                    if (rgDetails.MasterTableView.Columns[i].UniqueName == expr.GroupByFields[j].FieldName)
                                    {
                                        isGrouped = true;
                                        break;
                                    }
                                }
                                if (isGrouped)
                                {
                                    rgDetails.MasterTableView.Columns[i].Visible = false;
                                }
                            }
                        }
                    }
                    break;
                // Same steps as the PDF case, for Excel output.
                case "ExportToExcel":
                    _GridExport = true;
                    rgDetails.MasterTableView.HierarchyDefaultExpanded = false;
                    rgDetails.MasterTableView.DetailTables[0].HierarchyDefaultExpanded = false;
                    if (rgDetails.MasterTableView.GroupByExpressions.Count > 0)
                    {
                        foreach (GridGroupByExpression expr in rgDetails.MasterTableView.GroupByExpressions)
                        {
                            for (int i = 0; i <= rgDetails.MasterTableView.Columns.Count - 1; i++)
                            {
                                isGrouped = false;
                                for (int j = 0; j <= expr.GroupByFields.Count - 1; j++)
                                {
                                    if (rgDetails.MasterTableView.Columns[i].UniqueName == expr.GroupByFields[j].FieldName)
                                    {
                                        isGrouped = true;
                                        break;
                                    }
                                }
                                if (isGrouped)
                                {
                                    rgDetails.MasterTableView.Columns[i].Visible = false;
                                }
                            }
                        }
                    }
                    break;
                // Same steps as the PDF case, for Word output.
                case "ExportToWord":
                    _GridExport = true;
                    rgDetails.MasterTableView.HierarchyDefaultExpanded = false;
                    rgDetails.MasterTableView.DetailTables[0].HierarchyDefaultExpanded = false;
                    if (rgDetails.MasterTableView.GroupByExpressions.Count > 0)
                    {
                        foreach (GridGroupByExpression expr in rgDetails.MasterTableView.GroupByExpressions)
                        {
                            for (int i = 0; i <= rgDetails.MasterTableView.Columns.Count - 1; i++)
                            {
                                isGrouped = false;
                                for (int j = 0; j <= expr.GroupByFields.Count - 1; j++)
                                {
                                    if (rgDetails.MasterTableView.Columns[i].UniqueName == expr.GroupByFields[j].FieldName)
                                    {
                                        isGrouped = true;
                                        break;
                                    }
                                }
                                if (isGrouped)
                                {
                                    rgDetails.MasterTableView.Columns[i].Visible = false;
                                }
                            }
                        }
                    }
                    break;
            }
        }


        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: ADD STYLE TO EXPORTS (.PDF, .DOC, .XLS)

        protected void rgDetails_HTMLExporting(object sender, GridHTMLExportingEventArgs e)
        {
            // The export format is read from the response content type: a type containing "excel"
            // adds a landscape print style and worksheet print options, and one containing "word"
            // defines a page named WordSection1 sized 297mm by 210mm, which is A4 in landscape.
            if (Response.ContentType.Contains("excel"))
            {
                e.Styles.Append("<!--table @page { mso-page-orientation:landscape;} -->");

                e.XmlOptions = "<xml><x:ExcelWorkbook><x:ExcelWorksheets><x:ExcelWorksheet><x:WorksheetOptions><x:Print><x:ValidPrinterInfo/></x:Print></x:WorksheetOptions></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>";
            }
            else if (Response.ContentType.Contains("word"))
            {
                e.Styles.Append("<!-- @page WordSection1 { size: 297mm 210mm; }" +
                   "div.WordSection1 {page:WordSection1;} -->");
            }
        }


        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: PREP COUPLE OF HTML SECTIONS MISSING FROM ROW TO MAKE EXPORT (AS PDF?) PRETTIER

        protected void rgDetails_GridExporting(object sender, Telerik.Web.UI.GridExportingArgs e)
        {
            // Wraps the Word body in a div with class WordSection1 so the page rule added in
            // rgDetails_HTMLExporting applies to the whole document; the section name must match
            // in both handlers.
            if (e.ExportType == Telerik.Web.UI.ExportType.Word)
            {
                e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
                e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
            }
        }


        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: BASIC FORMATTING FOR DETAIL GRID

        protected void rgDetails_DetailTableDataBind(object sender, GridDetailTableDataBindEventArgs e)
        {
            // Runs for each parent row whose detail table needs data, usually when it is expanded.
            // The parent's FormalOrInformalCourseId comes from the data key set in
            // SetupGridColumns, is converted to Int32, and is used to fetch that course's bullets;
            // a null result leaves the detail table with no rows.
            if (e == null)
            {
                return;
            }


            BusinessLayer bl = new BusinessLayer();

            GridDataItem item = e.DetailTableView.ParentItem;
            string dataKeyID = item.GetDataKeyValue("FormalOrInformalCourseId").ToString();

            IList<DropDownListItem> informalBullets = bl.GetInformalBullets(Convert.ToInt32(dataKeyID));


            if (informalBullets != null)
            {
                e.DetailTableView.DataSource = informalBullets;
            }
            else
            {
                e.DetailTableView.DataSource = null;
            }
        }


        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: PRETTY UP THE LEFT AND RIGHT ARROWS THAT COME ON THE SELECTED ROW IN MASTER GRID

        protected void rgDetails_ColumnCreated(object sender, GridColumnCreatedEventArgs e)
        {
            if (e == null)
            {
                return;
            }


            // The expand column is created by the grid because the master view has a detail table;
            // this pins it at 30 pixels so the ten percentage-width columns keep their share.
            if (e.Column is GridExpandColumn)
            {
                e.Column.HeaderStyle.Width = Unit.Pixel(30);
                e.Column.ItemStyle.Width = Unit.Pixel(30);
            }
        }


        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: ALLOW USER TO REMOVE EXISTING GROUPS

        protected void rgDetails_GroupsChanging(object sender, GridGroupsChangingEventArgs e)
        {
            // Grouping by a field hides the column with that field's name so the value is not
            // shown twice; any other action, such as ungrouping, shows it again. Only the first
            // field of the expression is looked at.
            if (e.Action == GridGroupsChangingAction.Group)
            {
                rgDetails.MasterTableView.GetColumnSafe(e.Expression.GroupByFields[0].FieldName).Visible = false;
            }
            else
            {
                rgDetails.MasterTableView.GetColumnSafe(e.Expression.GroupByFields[0].FieldName).Visible = true;
            }
        }


        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: JUST PRINT OUT A COUNT AND ADD THE PERTINENT VALUES TO THE END OF A SELECTED CELL (I BELIEVE ONES THAT HAVE BEEN GROUPED TOGETHER AS IT MENTIONS GROUPING IN COMMENT BELOW)

        protected void rgDetails_PreRender(object sender, EventArgs e)
        {
            // Expand icons are removed first, and group headers are then rewritten just before
            // render.
            RemoveExpandIconWhenNoRecords(rgDetails.MasterTableView);

            int count = 0;
            GridTableView view = rgDetails.MasterTableView;
            // For each group header, the number of child items becomes the count. Any earlier "
            // (Total Associations: n)" suffix is cut off before the new one is appended, so
            // repeated renders never stack suffixes: "Continent: Asia" with 4 rows becomes
            // "Continent: Asia (Total Associations: 4)".
            foreach (GridItem gridItem in view.GetItems(GridItemType.GroupHeader))
            {
                GridGroupHeaderItem item = (GridGroupHeaderItem)gridItem;
                //After building the some grouping with the OnRowDataBound function, 
                //we need to loop throug it again to display the count of rows

                GridItem[] groupRows = item.GetChildItems();
                count = groupRows.Count();
                string cellText = item.DataCell.Text;
                if (cellText.Contains(" (Total Associations: "))
                {
                    cellText = cellText.Substring(0, cellText.IndexOf(" (Total Associations: "));
                }

                item.DataCell.Text = cellText + " (Total Associations: " + count.ToString() + ")";

                //Reset it for the next group
                count = 0;
            }
        }


        // SECURITY GROUPS: SuperUsers, CorpAdmins, hotelAdmins, managers, employees
        // PURPOSE: UTILITY METHOD TO REMOVE EXPIRING ARROWS AND CHANGE TO BLANK CELL IF NO DETAILS LINK TO MASTER (EXPAND). (THIS CLEANS UP TABLE AND MAKES IT EASIER TO NAVIGATE
        protected void RemoveExpandIconWhenNoRecords(GridTableView view)
        {
            // Walks the rows of the view's rendered table. For each nested-view row whose first
            // nested table has no items, it hides the parent's expand button, puts a space in the
            // cell so it still renders, and hides the empty nested row. A nested table that has
            // items is searched the same way, recursively, so deeper levels are cleaned too. A
            // view with no child controls is skipped.
            if (view.Controls.Count > 0)
            {
                foreach (GridItem gridItem in view.Controls[0].Controls)
                {
                    if (gridItem is GridNestedViewItem)
                    {
                        GridNestedViewItem item = (GridNestedViewItem)gridItem;
                        if (item.NestedTableViews[0].Items.Count == 0)
                        {
                            TableCell nestedViewsTableCell;
                            nestedViewsTableCell = item.NestedTableViews[0].ParentItem["ExpandColumn"];
                            if (nestedViewsTableCell != null)
                            {
                                if (nestedViewsTableCell.Controls.Count > 0)
                                {
                                    nestedViewsTableCell.Controls[0].Visible = false;
                                }
                                nestedViewsTableCell.Text = " ";
                            }
                            item.Visible = false;
                        }
                        else
                        {
                            RemoveExpandIconWhenNoRecords(item.NestedTableViews[0]);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
