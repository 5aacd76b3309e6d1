/*
 * Serves an admin page that finds courses through a chain of dependent filter dropdowns, shows
 * them in a grid, and lets the user add, edit or delete a course, export the grid, or go to the
 * associations page for one course. Each dropdown choice fills the list one level below and clears
 * and disables every list under that. Formal courses go through brand category and continent.
 * Self-directed courses skip both and go from leadership level straight to performance
 * contribution. The filters last searched are kept in three places: the private fields for the
 * current request, the Selected* hidden fields across postbacks, and Session Filter1 to Filter10
 * for the round trip to ManageAssociations.aspx and back. Page_Load must find the dropdowns and
 * restore the fields before any event handler, grid event or search reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using QuaraDor.Business;
using Telerik.Web.UI;
using Telerik.Web.UI.GridExcelBuilder;

namespace QuaraDor.Admin
{
    public partial class ManageCourses : QuaraDor.WebpageBase
    {
        /// <summary>
        /// Filter values for the current request only. They start empty on every request, then
        /// Page_Load fills them from Session on a return from the associations page, or from the
        /// hidden fields on a postback. btnSearch_Click fills them from the dropdowns.
        /// </summary>
        private string _PositionType = string.Empty;
        private string _LeadershipLevel = string.Empty;
        private string _BrandCategory = string.Empty;
        private string _Continent = string.Empty;
        private string _PerformanceContribution = string.Empty;
        private string _Competency = string.Empty;
        private string _CourseType = string.Empty;
        private string _Title = string.Empty;

        #region Methods

        /// <summary>
        /// Picks the business query by course type. "1" runs the formal search and "2" the
        /// self-directed one. Any other value, including the "-1" Unassigned item added in
        /// Page_Load or an empty string, runs the unassigned search on the title alone. Each filter
        /// below position type is sent as 0 whenever its dropdown is disabled, whatever string was
        /// passed. So the Enabled state of the dropdowns at call time decides those filters. For
        /// example, courseType "1", positionType "3" and leadershipLevel "5" with
        /// ddlLeadershipLevels disabled searches with leadership level 0.
        /// </summary>
        private List<CourseItem> ReturnCoursesBySearch(string courseType, string positionType, string leadershipLevel, string brandCategory,
            string continent, string performanceContribution, string competency, string title)
        {
            BusinessLayer bl = new BusinessLayer();
            List<CourseItem> courses = null;
            if (courseType == "1") // Formal
                courses = bl.GetFormalCourses(Convert.ToInt32(positionType), ddlLeadershipLevels.Enabled == false ? 0 : Convert.ToInt32(leadershipLevel),
                    ddlBrandCategories.Enabled == false ? 0 : Convert.ToInt32(brandCategory), ddlContinents.Enabled == false ? 0 : Convert.ToInt32(continent),
                    ddlPerformanceContributions.Enabled == false ? 0 : Convert.ToInt32(performanceContribution),
                    ddlCompetencies.Enabled == false ? 0 : Convert.ToInt32(competency), title);
            else if (courseType == "2")  // Self Directed
                courses = bl.GetInformalCourses(Convert.ToInt32(positionType), ddlLeadershipLevels.Enabled == false ? 0 : Convert.ToInt32(leadershipLevel),
                    ddlBrandCategories.Enabled == false ? 0 : Convert.ToInt32(brandCategory), ddlContinents.Enabled == false ? 0 : Convert.ToInt32(continent),
                    ddlPerformanceContributions.Enabled == false ? 0 : Convert.ToInt32(performanceContribution),
                    ddlCompetencies.Enabled == false ? 0 : Convert.ToInt32(competency), title);
            else // Unassigned
                courses = bl.GetUnassignedCourses(title);
            // Whatever the business layer returns is passed on. Every caller treats a null result
            // the same as an empty list.
            return courses;
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // When the base page reports a timed-out session, the user is sent to the start page.
            // Response.Redirect with only a URL ends the response, so nothing below runs in that
            // case.
            if (CheckForSessionTimeout(true))
            {
                Response.Redirect("Default.aspx?refAction=Timeout");
            }

            // Both literals keep their text in view state. Clearing them here means a message
            // shows only on the request that sets it.
            ValidationMessage.Text = "";
            ValidationMessageWindow.Text = "";

            CustomControlStyles.ChangeAddEditGridStyle(rgMain, "CourseList");
            CustomControlStyles.SetupGridViewState(rgMain);

            rgMain.ExportSettings.Pdf.PageTitle = "Courses";

            BusinessLayer bl = new BusinessLayer();
            // These dropdowns and the title box sit inside the first panel bar item's template, so
            // they are not designer fields. They are looked up on every request and stored in the
            // private fields declared after Page_Load. This has to happen before any
            // SelectedIndexChanged, click or grid handler, because all of those use the fields.
            ddlCourseTypes = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlCourseTypes");
            ddlPositionTypes = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlPositionTypes");
            ddlLeadershipLevels = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlLeadershipLevels");
            ddlBrandCategories = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlBrandCategories");
            ddlContinents = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlContinents");
            ddlPerformanceContributions = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlPerformanceContributions");
            ddlCompetencies = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlCompetencies");
            txtTitle = (RadTextBox)rpbFilter.Items[0].Items[0].FindControl("txtTitle");

            // First request: bind the lists, then either restore a saved search on return from the
            // associations page or preselect a course type from the query string.
            if (!Page.IsPostBack)
            {
                rpbFilter.Items[0].Expanded = true;

                CustomControlStyles.ChangeEditorStyle(txtName);

                rwAddEdit.AutoSize = true;
                rwAddEdit.AutoSizeBehaviors = WindowAutoSizeBehaviors.HeightProportional;

                // Disabling the button in the browser blocks a second click. A disabled button no
                // longer submits itself, so the postback call is added to still send this click.
                btnAddNew.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnAddNew, ""));
                btnInsertUpdate.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnInsertUpdate, ""));

                // The grid stays hidden until a search returns at least one course.
                rgMain.Visible = false;

                // Course Types
                List<DropDownListItem> list = bl.GetAllCourseTypes();
                // Adds the Unassigned choice with ID -1 after the course types from the database.
                // Because -1 is neither "1" nor "2", ReturnCoursesBySearch runs the title-only
                // search for it, and LoadCourseTypes disables every lower filter.
                DropDownListItem item = new DropDownListItem();
                item.Enabled = true;
                item.ID = -1;
                item.Name = "Unassigned";
                list.Add(item);

                ddlCourseTypes.DataSource = list;
                ddlCourseTypes.DataTextField = "Name";
                ddlCourseTypes.DataValueField = "ID";
                ddlCourseTypes.DataBind();

                // Position Types
                List<DropDownListItem> listPositionTypes = bl.GetAllPositionTypes();
                ddlPositionTypes.DataSource = listPositionTypes;
                ddlPositionTypes.DataTextField = "Name";
                ddlPositionTypes.DataValueField = "ID";
                ddlPositionTypes.DataBind();
                // Value "0" stands for "all". LoadPositionTypes treats "0" as no selection and
                // leaves the leadership list empty and disabled.
                ddlPositionTypes.Items.Insert(0, new ListItem("All Position Types", "0"));

                // Filters are restored only when the associations page set FromPage. That page is
                // reached through SetupAddEdit_Command, which stores the filters in force as
                // Filter1 to Filter8 and the page size and page index as Filter9 and Filter10.
                if (Session["FromPage"].ToString() == "AddEditAssociation")
                {
                    // Filter1 to Filter8 hold position type, leadership level, brand category,
                    // continent, performance contribution, competency, course type and title, in
                    // the order SetupAddEdit_Command stored them.
                    _PositionType = Session["Filter1"].ToString();
                    _LeadershipLevel = Session["Filter2"].ToString();
                    _BrandCategory = Session["Filter3"].ToString();
                    _Continent = Session["Filter4"].ToString();
                    _PerformanceContribution = Session["Filter5"].ToString();
                    _Competency = Session["Filter6"].ToString();
                    _CourseType = Session["Filter7"].ToString();
                    _Title = Session["Filter8"].ToString();

                    // Copying into the hidden fields lets later postbacks on this page rebuild the
                    // same search through the postback branch below.
                    SelectedCourseType.Value = _CourseType;
                    SelectedPositionType.Value = _PositionType;
                    SelectedLeadershipLevel.Value = _LeadershipLevel;
                    SelectedBrandCategory.Value = _BrandCategory;
                    SelectedContinent.Value = _Continent;
                    SelectedPerformanceContribution.Value = _PerformanceContribution;
                    SelectedCompetency.Value = _Competency;
                    SelectedTitle.Value = _Title;

                    rgMain.MasterTableView.Caption = @"<span style=""font-weight:bold;font-size:16px;color:Maroon;"">Courses</span>";

                    List<CourseItem> courses = ReturnCoursesBySearch(_CourseType, _PositionType, _LeadershipLevel, _BrandCategory, _Continent, _PerformanceContribution,
                        _Competency, _Title);

                    rgMain.DataSource = courses;
                    rgMain.DataBind();

                    // A null or empty result hides the grid and returns. Returning here also skips
                    // the Session reset further down, so FromPage and the saved filters stay set.
                    if (courses == null)
                    {
                        rgMain.Visible = false;
                        ValidationMessage.Text = @"<span style=""font-weight:bold; color:Maroon;"">No courses found using filter criteria</span><br /><br />";
                        return;
                    }
                    else if (courses.Count() == 0)
                    {
                        rgMain.Visible = false;
                        ValidationMessage.Text = @"<span style=""font-weight:bold; color:Maroon;"">No courses found using filter criteria</span><br /><br />";
                        return;
                    }
                    else
                    {
                        rpbFilter.Items[0].Expanded = false;
                        rgMain.Visible = true;

                        // Page size is restored first because PageCount depends on it. The saved
                        // index is applied only if that page still exists. For example, 45 courses
                        // at page size 20 give PageCount 3: a saved index of 2 passes (3 >= 3) and
                        // is restored, while a saved index of 3 fails (3 >= 4) and the grid stays
                        // on its current page.
                        rgMain.PageSize = Convert.ToInt32(Session["Filter9"].ToString());

                        if (rgMain.PageCount >= (Convert.ToInt32(Session["Filter10"].ToString()) + 1))
                        {
                            rgMain.CurrentPageIndex = Convert.ToInt32(Session["Filter10"].ToString());
                        }

                        // Course type is restored first because the Load calls below take it to
                        // decide between the formal and self-directed chains.
                        ddlCourseTypes.SelectedValue = _CourseType;

                        // The Load calls rebuild the dependent lists from the top down. Each one
                        // fills the next level and clears all lower ones, so running them out of
                        // order would wipe lists already filled. For a self-directed search, the
                        // brand category and continent values were saved as empty strings from
                        // cleared lists, so those two calls are skipped. Competency has no call
                        // because nothing sits below it.
                        if (!string.IsNullOrEmpty(_PositionType))
                        {
                            LoadPositionTypes(_CourseType, _PositionType);
                        }
                        if (!string.IsNullOrEmpty(_LeadershipLevel))
                        {
                            LoadLeadershipLevels(_CourseType, _PositionType, _LeadershipLevel);
                        }
                        if (!string.IsNullOrEmpty(_BrandCategory))
                        {
                            LoadBrandCategories(_PositionType, _LeadershipLevel, _BrandCategory);
                        }
                        if (!string.IsNullOrEmpty(_Continent))
                        {
                            LoadContinents(_PositionType, _LeadershipLevel, _BrandCategory, _Continent);
                        }
                        if (!string.IsNullOrEmpty(_PerformanceContribution))
                        {
                            LoadPerformanceContributions(_CourseType, _PositionType, _LeadershipLevel, _BrandCategory, _Continent, _PerformanceContribution);
                        }
                        if (!string.IsNullOrEmpty(_Title))
                        {
                            txtTitle.Text = _Title;
                        }

                        // Each Load call left its new list on "0". These lines put the saved
                        // choices back. The guards skip lists that stayed empty because that level
                        // was never reached.
                        if (ddlPositionTypes.Items.Count > 0)
                        {
                            ddlPositionTypes.SelectedValue = _PositionType;
                        }
                        if (ddlLeadershipLevels.Items.Count > 0)
                        {
                            ddlLeadershipLevels.SelectedValue = _LeadershipLevel;
                        }
                        if (ddlBrandCategories.Items.Count > 0)
                        {
                            ddlBrandCategories.SelectedValue = _BrandCategory;
                        }
                        if (ddlContinents.Items.Count > 0)
                        {
                            ddlContinents.SelectedValue = _Continent;
                        }
                        if (ddlPerformanceContributions.Items.Count > 0)
                        {
                            ddlPerformanceContributions.SelectedValue = _PerformanceContribution;
                        }
                        if (ddlCompetencies.Items.Count > 0)
                        {
                            ddlCompetencies.SelectedValue = _Competency;
                        }

                        // The search above ran while the levels below position type were still
                        // disabled, so it counted them as "All". It runs again with them restored
                        // and is bound on the saved page.
                        rgMain.DataSource = ReturnCoursesBySearch(_CourseType, _PositionType, _LeadershipLevel, _BrandCategory, _Continent, _PerformanceContribution, _Competency, _Title);
                        rgMain.DataBind();
                    }
                }
                else
                {
                    // "ct" only preselects a course type. It does not load the dependent lists or
                    // run a search.
                    if (!string.IsNullOrEmpty(Request.QueryString["ct"]))
                    {
                        ddlCourseTypes.SelectedValue = Request.QueryString["ct"];
                    }
                }                    

                // Reset Session Variables
                Session["FromPage"] = "";
                // Clearing these values means a later visit that does not come from the
                // associations page starts with empty filters. The TableId values are the ones
                // SetupAddEdit_Command set before its redirect.
                Session["Filter1"] = "";
                Session["Filter2"] = "";
                Session["Filter3"] = "";
                Session["Filter4"] = "";
                Session["Filter5"] = "";
                Session["Filter6"] = "";
                Session["Filter7"] = "";
                Session["Filter8"] = "";
                Session["Filter9"] = "";
                Session["Filter10"] = "";
                Session["TableId1"] = "";
                Session["TableId2"] = "";
                Session["TableId3"] = "";
                Session["TableId4"] = "";

                btnAddNew.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnAddNew, ""));

                // The query string marker only selects which message shows. No search runs because
                // of it.
                if (Request.QueryString["refAction"] == "SaveSuccess")
                {
                    ValidationMessage.Text = @"<span style=""font-weight:bold; color:Maroon;"">Course successfully saved</span><br /><br />";
                }
            }
            else
            {
                // The add/edit window is hidden on every postback. It reappears only when
                // SetupAddEdit_Command opens it or AddEdit_Command reopens it after a failed
                // check.
                rwAddEdit.VisibleOnPageLoad = false;
                rwAddEdit.Visible = false;

                // The filters are read back from the hidden fields, not from the dropdowns. That
                // way grid paging, rebinding and the association link use the last search, even if
                // the user has since changed a dropdown without searching. Empty hidden fields
                // leave the field empty.
                if (!string.IsNullOrEmpty(SelectedPositionType.Value))
                {
                    _PositionType = SelectedPositionType.Value;
                }
                if (!string.IsNullOrEmpty(SelectedLeadershipLevel.Value))
                {
                    _LeadershipLevel = SelectedLeadershipLevel.Value;
                }
                if (!string.IsNullOrEmpty(SelectedBrandCategory.Value))
                {
                    _BrandCategory = SelectedBrandCategory.Value;
                }
                if (!string.IsNullOrEmpty(SelectedContinent.Value))
                {
                    _Continent = SelectedContinent.Value;
                }
                if (!string.IsNullOrEmpty(SelectedPerformanceContribution.Value))
                {
                    _PerformanceContribution = SelectedPerformanceContribution.Value;
                }
                if (!string.IsNullOrEmpty(SelectedCompetency.Value))
                {
                    _Competency = SelectedCompetency.Value;
                }
                if (!string.IsNullOrEmpty(SelectedCourseType.Value))
                {
                    _CourseType = SelectedCourseType.Value;
                }
                if (!string.IsNullOrEmpty(SelectedTitle.Value))
                {
                    _Title = SelectedTitle.Value;
                }
            }
        }

        /// <summary>
        /// Assigned in Page_Load on every request from the filter panel's template.
        /// </summary>
        private DropDownList ddlCourseTypes;
        private DropDownList ddlPositionTypes;
        private DropDownList ddlLeadershipLevels;
        private DropDownList ddlBrandCategories;
        private DropDownList ddlContinents;
        private DropDownList ddlPerformanceContributions;
        private DropDownList ddlCompetencies;
        private RadTextBox txtTitle;

        /// <summary>
        /// Runs a new search from the current dropdowns. The filters go into the fields, the hidden
        /// fields for later postbacks, and Session so the associations page round trip can return
        /// to them.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            

            // A list that was cleared has no selection, so its SelectedValue is an empty string.
            // It is ignored in the search anyway because a cleared list is also disabled.
            _PositionType = ddlPositionTypes.SelectedValue;
            _LeadershipLevel = ddlLeadershipLevels.SelectedValue;
            _BrandCategory = ddlBrandCategories.SelectedValue;
            _Continent = ddlContinents.SelectedValue;
            _PerformanceContribution = ddlPerformanceContributions.SelectedValue;
            _Competency = ddlCompetencies.SelectedValue;
            _CourseType = ddlCourseTypes.SelectedValue;
            _Title = txtTitle.Text;

            SelectedCourseType.Value = _CourseType;
            SelectedPositionType.Value = _PositionType;
            SelectedLeadershipLevel.Value = _LeadershipLevel;
            SelectedBrandCategory.Value = _BrandCategory;
            SelectedContinent.Value = _Continent;
            SelectedPerformanceContribution.Value = _PerformanceContribution;
            SelectedCompetency.Value = _Competency;
            SelectedTitle.Value = _Title;


            Session["Filter1"] = _PositionType;
            Session["Filter2"] = _LeadershipLevel;
            Session["Filter3"] = _BrandCategory;
            Session["Filter4"] = _Continent;
            Session["Filter5"] = _PerformanceContribution;
            Session["Filter6"] = _Competency;
            Session["Filter7"] = _CourseType;
            Session["Filter8"] = _Title;
            // Filter9 keeps the page size as an int. Page_Load reads it back through ToString.
            // Filter10 is 0 because a new search starts on the first page.
            Session["Filter9"] = rgMain.PageSize;
            Session["Filter10"] = 0;

            rgMain.MasterTableView.Caption = @"<span style=""font-weight:bold;font-size:16px;color:Maroon;"">Courses</span>";

            // Same outcome handling as the restore path in Page_Load: a null or empty result hides
            // the grid with a message, otherwise the filter panel collapses and the grid shows.
            List<CourseItem> courses = ReturnCoursesBySearch(_CourseType, _PositionType, _LeadershipLevel, _BrandCategory, _Continent, _PerformanceContribution,
                _Competency, _Title);

            rgMain.DataSource = courses;
            rgMain.DataBind();

            if (courses == null)
            {
                rgMain.Visible = false;
                ValidationMessage.Text = @"<span style=""font-weight:bold; color:Maroon;"">No courses found using filter criteria</span><br /><br />";
            }
            else if (courses.Count() == 0)
            {
                rgMain.Visible = false;
                ValidationMessage.Text = @"<span style=""font-weight:bold; color:Maroon;"">No courses found using filter criteria</span><br /><br />";
            }
            else
            {
                rpbFilter.Items[0].Expanded = false;
                rgMain.Visible = true;
            }
        }

        /// <summary>
        /// Runs on a postback after Page_Load has found the dropdowns. Changing the course type
        /// resets every lower filter.
        /// </summary>
        protected void ddlCourseTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadCourseTypes(ddlCourseTypes.SelectedValue);
        }

        /// <summary>
        /// For "1" or "2", position types are rebound with "All Position Types" ("0") selected and
        /// enabled, and every list below is cleared and disabled. For any other value, such as
        /// Unassigned, every filter list including position types is cleared and disabled, since
        /// that search uses only the title.
        /// </summary>
        private void LoadCourseTypes(string selectedCourseType)
        {
            if ((selectedCourseType == "1") || (selectedCourseType == "2"))
            {
                BusinessLayer bl = new BusinessLayer();

                ddlPositionTypes.Items.Clear();
                List<DropDownListItem> listPositionTypes = bl.GetAllPositionTypes();
                ddlPositionTypes.DataSource = listPositionTypes;
                ddlPositionTypes.DataTextField = "Name";
                ddlPositionTypes.DataValueField = "ID";
                ddlPositionTypes.DataBind();
                ddlPositionTypes.Items.Insert(0, new ListItem("All Position Types", "0"));

                ddlPositionTypes.SelectedValue = "0";
                ddlPositionTypes.Enabled = true;
                ddlLeadershipLevels.Items.Clear();
                ddlLeadershipLevels.Enabled = false;
                ddlBrandCategories.Items.Clear();
                ddlBrandCategories.Enabled = false;
                ddlContinents.Items.Clear();
                ddlContinents.Enabled = false;
                ddlPerformanceContributions.Items.Clear();
                ddlPerformanceContributions.Enabled = false;
                ddlCompetencies.Items.Clear();
                ddlCompetencies.Enabled = false;
            }
            else
            {
                ddlPositionTypes.Items.Clear();
                ddlPositionTypes.Enabled = false;
                ddlLeadershipLevels.Items.Clear();
                ddlLeadershipLevels.Enabled = false;
                ddlBrandCategories.Items.Clear();
                ddlBrandCategories.Enabled = false;
                ddlContinents.Items.Clear();
                ddlContinents.Enabled = false;
                ddlPerformanceContributions.Items.Clear();
                ddlPerformanceContributions.Enabled = false;
                ddlCompetencies.Items.Clear();
                ddlCompetencies.Enabled = false;
            }
        }

        protected void ddlPositionTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPositionTypes(ddlCourseTypes.SelectedValue, ddlPositionTypes.SelectedValue);
        }

        /// <summary>
        /// "0" (all position types) leaves leadership levels empty and disabled. Any other value
        /// loads the leadership levels for that position type and course type. The four lists below
        /// are cleared in both cases because they depend on the leadership choice.
        /// </summary>
        private void LoadPositionTypes(string selectedCourseType, string selectedPositionType)
        {
            if (selectedPositionType != "0")
            {
                BusinessLayer bl = new BusinessLayer();

                // Position types are only enabled for course type 1 or 2, so selectedCourseType is
                // expected to be one of those here.
                List<DropDownListItem> listLeadershipLevels = bl.GetLeadershipLevels(Convert.ToInt32(selectedPositionType),
                    Convert.ToInt32(selectedCourseType));
                ddlLeadershipLevels.Enabled = true;
                ddlLeadershipLevels.DataSource = listLeadershipLevels;
                ddlLeadershipLevels.DataValueField = "ID";
                ddlLeadershipLevels.DataTextField = "Name";
                ddlLeadershipLevels.DataBind();
                ddlLeadershipLevels.Items.Insert(0, new ListItem("All Leadership Levels", "0"));

                ddlLeadershipLevels.SelectedValue = "0";
            }
            else
            {
                ddlLeadershipLevels.Items.Clear();
                ddlLeadershipLevels.Enabled = false;
            }

            ddlBrandCategories.Items.Clear();
            ddlBrandCategories.Enabled = false;
            ddlContinents.Items.Clear();
            ddlContinents.Enabled = false;
            ddlPerformanceContributions.Items.Clear();
            ddlPerformanceContributions.Enabled = false;
            ddlCompetencies.Items.Clear();
            ddlCompetencies.Enabled = false;
        }

        protected void ddlLeadershipLevels_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadLeadershipLevels(ddlCourseTypes.SelectedValue, ddlPositionTypes.SelectedValue, ddlLeadershipLevels.SelectedValue);
        }

        /// <summary>
        /// With a leadership level chosen, the next level depends on course type. Formal (1) loads
        /// brand categories. Self-directed (2) loads performance contributions directly, passing 0
        /// for brand category and continent. For example, self-directed, position type 3 and level
        /// 5 call GetPerformanceContributions(3, 5, 0, 0, 2). Lists that are not on the chosen
        /// chain are cleared and disabled.
        /// </summary>
        private void LoadLeadershipLevels(string selectedCourseType, string selectedPositionType, string selectedLeadershipLevel)
        {
            if (selectedLeadershipLevel != "0")
            {
                BusinessLayer bl = new BusinessLayer();

                if (Convert.ToInt32(selectedCourseType) == 1) // Formal
                {
                    List<DropDownListItem> listBrandCategories = bl.GetBrandCategories(Convert.ToInt32(selectedPositionType),
                        Convert.ToInt32(selectedLeadershipLevel));
                    ddlBrandCategories.Enabled = true;
                    ddlBrandCategories.DataSource = listBrandCategories;
                    ddlBrandCategories.DataValueField = "ID";
                    ddlBrandCategories.DataTextField = "Name";
                    ddlBrandCategories.DataBind();
                    ddlBrandCategories.Items.Insert(0, new ListItem("All Brand Categories", "0"));

                    ddlBrandCategories.SelectedValue = "0";

                    ddlContinents.Items.Clear();
                    ddlContinents.Enabled = false;
                    ddlPerformanceContributions.Items.Clear();
                    ddlPerformanceContributions.Enabled = false;
                    ddlCompetencies.Items.Clear();
                    ddlCompetencies.Enabled = false;
                }
                if (Convert.ToInt32(selectedCourseType) == 2) // Self Directed
                {
                    List<DropDownListItem> listPerformanceContributions = bl.GetPerformanceContributions(Convert.ToInt32(selectedPositionType),
                        Convert.ToInt32(selectedLeadershipLevel), 0, 0, Convert.ToInt32(selectedCourseType));
                    ddlPerformanceContributions.Enabled = true;
                    ddlPerformanceContributions.DataSource = listPerformanceContributions;
                    ddlPerformanceContributions.DataValueField = "ID";
                    ddlPerformanceContributions.DataTextField = "Name";
                    ddlPerformanceContributions.DataBind();
                    ddlPerformanceContributions.Items.Insert(0, new ListItem("All Performance Contributions", "0"));

                    ddlPerformanceContributions.SelectedValue = "0";

                    ddlBrandCategories.Items.Clear();
                    ddlBrandCategories.Enabled = false;
                    ddlContinents.Items.Clear();
                    ddlContinents.Enabled = false;
                    ddlCompetencies.Items.Clear();
                    ddlCompetencies.Enabled = false;
                }
            }
            else
            {
                // With "0" (all leadership levels), both course types clear and disable the same
                // four lists.
                if (Convert.ToInt32(selectedCourseType) == 1) // Formal
                {
                    ddlBrandCategories.Items.Clear();
                    ddlBrandCategories.Enabled = false;
                    ddlContinents.Items.Clear();
                    ddlContinents.Enabled = false;
                    ddlPerformanceContributions.Items.Clear();
                    ddlPerformanceContributions.Enabled = false;
                    ddlCompetencies.Items.Clear();
                    ddlCompetencies.Enabled = false;
                }
                if (Convert.ToInt32(selectedCourseType) == 2) // Self Directed
                {
                    ddlBrandCategories.Items.Clear();
                    ddlBrandCategories.Enabled = false;
                    ddlContinents.Items.Clear();
                    ddlContinents.Enabled = false;
                    ddlPerformanceContributions.Items.Clear();
                    ddlPerformanceContributions.Enabled = false;
                    ddlCompetencies.Items.Clear();
                    ddlCompetencies.Enabled = false;
                }
            }
        }

        protected void ddlBrandCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadBrandCategories(ddlPositionTypes.SelectedValue, ddlLeadershipLevels.SelectedValue, ddlBrandCategories.SelectedValue);
        }

        /// <summary>
        /// Reached only on the formal chain, because the self-directed chain never enables brand
        /// categories. A chosen brand category loads continents for position, level and brand.
        /// Performance contributions and competencies are cleared in every case.
        /// </summary>
        private void LoadBrandCategories(string selectedPositionType, string selectedLeadershipLevel, string selectedBrandCategory)
        {
            if (selectedBrandCategory != "0")
            {
                BusinessLayer bl = new BusinessLayer();

                List<DropDownListItem> listContinents = bl.GetContinents(Convert.ToInt32(selectedPositionType), Convert.ToInt32(selectedLeadershipLevel),
                    Convert.ToInt32(selectedBrandCategory));
                ddlContinents.Enabled = true;
                ddlContinents.DataSource = listContinents;
                ddlContinents.DataValueField = "ID";
                ddlContinents.DataTextField = "Name";
                ddlContinents.DataBind();
                ddlContinents.Items.Insert(0, new ListItem("All Continents", "0"));

                ddlContinents.SelectedValue = "0";
            }
            else
            {
                ddlContinents.Items.Clear();
                ddlContinents.Enabled = false;
            }

            ddlPerformanceContributions.Items.Clear();
            ddlPerformanceContributions.Enabled = false;
            ddlCompetencies.Items.Clear();
            ddlCompetencies.Enabled = false;
        }

        protected void ddlContinents_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadContinents(ddlPositionTypes.SelectedValue, ddlLeadershipLevels.SelectedValue, ddlBrandCategories.SelectedValue,
                ddlContinents.SelectedValue);
        }

        /// <summary>
        /// Formal chain only. A chosen continent loads performance contributions through the
        /// four-argument call, which carries no course type. Competencies are cleared in every
        /// case.
        /// </summary>
        private void LoadContinents(string selectedPositionType, string selectedLeadershipLevel, string selectedBrandCategory, string selectedContinent)
        {
            if (selectedContinent != "0")
            {
                BusinessLayer bl = new BusinessLayer();

                List<DropDownListItem> listPerformanceContributions = bl.GetPerformanceContributions(Convert.ToInt32(selectedPositionType),
                    Convert.ToInt32(selectedLeadershipLevel), Convert.ToInt32(selectedBrandCategory), Convert.ToInt32(selectedContinent));
                ddlPerformanceContributions.Enabled = true;
                ddlPerformanceContributions.DataSource = listPerformanceContributions;
                ddlPerformanceContributions.DataValueField = "ID";
                ddlPerformanceContributions.DataTextField = "Name";
                ddlPerformanceContributions.DataBind();
                ddlPerformanceContributions.Items.Insert(0, new ListItem("All Performance Contributions", "0"));

                ddlPerformanceContributions.SelectedValue = "0";
            }
            else
            {
                ddlPerformanceContributions.Items.Clear();
                ddlPerformanceContributions.Enabled = false;
            }

            ddlCompetencies.Items.Clear();
            ddlCompetencies.Enabled = false;
        }

        protected void ddlPerformanceContributions_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPerformanceContributions(ddlCourseTypes.SelectedValue, ddlPositionTypes.SelectedValue, ddlLeadershipLevels.SelectedValue, ddlBrandCategories.SelectedValue, ddlContinents.SelectedValue, ddlPerformanceContributions.SelectedValue);
        }

        /// <summary>
        /// Competency is the last level, so this method only fills or clears that list. The formal
        /// chain passes brand category and continent; the self-directed chain passes 0 for both. A
        /// course type other than 1 or 2 with a chosen contribution leaves the competency list as
        /// it was.
        /// </summary>
        private void LoadPerformanceContributions(string selectedCourseType, string selectedPositionType, string selectedLeadershipLevel, string selectedBrandCategory, string selectedContinent, string selectedPerformanceContribution)
        {
            if (selectedPerformanceContribution != "0")
            {
                BusinessLayer bl = new BusinessLayer();

                if (Convert.ToInt32(selectedCourseType) == 1) // Formal
                {
                    List<DropDownListItem> listCompetencies = bl.GetPerformanceContributionCompetencies(Convert.ToInt32(selectedPositionType),
                    Convert.ToInt32(selectedLeadershipLevel), Convert.ToInt32(selectedBrandCategory), Convert.ToInt32(selectedContinent),
                    Convert.ToInt32(selectedPerformanceContribution), Convert.ToInt32(selectedCourseType));
                    ddlCompetencies.Enabled = true;
                    ddlCompetencies.DataSource = listCompetencies;
                    ddlCompetencies.DataValueField = "ID";
                    ddlCompetencies.DataTextField = "Name";
                    ddlCompetencies.DataBind();
                    ddlCompetencies.Items.Insert(0, new ListItem("All Competencies", "0"));

                    ddlCompetencies.SelectedValue = "0";
                }
                if (Convert.ToInt32(selectedCourseType) == 2) // Self Directed
                {
                    List<DropDownListItem> listCompetencies = bl.GetPerformanceContributionCompetencies(Convert.ToInt32(selectedPositionType),
                    Convert.ToInt32(selectedLeadershipLevel), 0, 0,
                    Convert.ToInt32(selectedPerformanceContribution), Convert.ToInt32(selectedCourseType));
                    ddlCompetencies.Enabled = true;
                    ddlCompetencies.DataSource = listCompetencies;
                    ddlCompetencies.DataValueField = "ID";
                    ddlCompetencies.DataTextField = "Name";
                    ddlCompetencies.DataBind();
                    ddlCompetencies.Items.Insert(0, new ListItem("All Competencies", "0"));

                    ddlCompetencies.SelectedValue = "0";
                }
            }
            else
            {
                ddlCompetencies.Items.Clear();
                ddlCompetencies.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the grid's row and toolbar commands. Add and edit share one window; the
        /// association command leaves the page.
        /// </summary>
        protected void SetupAddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();
            switch (e.CommandName)
            {
                case "SetupAddItem":

                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";

                    // Insert does not read hdnID, so a value left from an earlier edit does no
                    // harm.
                    txtName.Content = "";

                    // The CommandName set here decides which branch AddEdit_Command runs when the
                    // window's button is clicked.
                    btnInsertUpdate.Text = "Insert";
                    btnInsertUpdate.CommandName = "PerformInsert";

                    rwAddEdit.Title = "Add Course";
                    rwAddEdit.VisibleOnPageLoad = true;
                    rwAddEdit.Visible = true;
                    break;
                case "SetupEditItem":

                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";

                    // CommandArgument holds the course ID. If no course is found, the window stays
                    // hidden and nothing is shown.
                    CourseItem objItem = bl.GetCourse(Convert.ToInt32(e.CommandArgument.ToString()));
                    if (objItem != null)
                    {
                        hdnID.Value = e.CommandArgument.ToString();
                        // The course Description is edited in the txtName editor. AddEdit_Command
                        // saves it back as the name.
                        txtName.Content = objItem.Description;

                        btnInsertUpdate.Text = "Update";
                        btnInsertUpdate.CommandName = "PerformUpdate";

                        rwAddEdit.Title = "Edit Course";
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                    }
                    break;
                case "SetupAssocationItem":

                    SelectedCourseId.Value = e.CommandArgument.ToString();

                    Session["FromPage"] = "AddEditAssociation";
                    Session["TableId1"] = SelectedCourseId.Value;
                    Session["TableId2"] = "";
                    Session["TableId3"] = "";
                    Session["TableId4"] = "";
                    // The filters in force, restored from the hidden fields, go along too: the
                    // return from an earlier trip cleared the ones the last search saved.
                    Session["Filter1"] = _PositionType;
                    Session["Filter2"] = _LeadershipLevel;
                    Session["Filter3"] = _BrandCategory;
                    Session["Filter4"] = _Continent;
                    Session["Filter5"] = _PerformanceContribution;
                    Session["Filter6"] = _Competency;
                    Session["Filter7"] = _CourseType;
                    Session["Filter8"] = _Title;
                    Session["Filter9"] = rgMain.PageSize;
                    // The current page index goes along so the return lands on the same page, if
                    // Page_Load's page-count check still allows it.
                    Session["Filter10"] = rgMain.CurrentPageIndex;

                    // A redirect with only a URL ends the response, so the break after it is not
                    // reached.
                    Response.Redirect("ManageAssociations.aspx");
                    break;
            }
        }

        /// <summary>
        /// Only postbacks are served here. The first request binds the grid directly in Page_Load.
        /// The search uses the fields restored from the hidden fields, while the lower filters
        /// still depend on which dropdowns are enabled at this moment.
        /// </summary>
        protected void rgMain_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            if (this.Page.IsPostBack)
            {
                List<CourseItem> courses = ReturnCoursesBySearch(_CourseType, _PositionType, _LeadershipLevel, _BrandCategory, _Continent, _PerformanceContribution,
                    _Competency, _Title);

                rgMain.DataSource = courses;
            }
        }

        /// <summary>
        /// Changing the page size returns the grid to the first page, so the old index cannot point
        /// past the new last page.
        /// </summary>
        protected void rgMain_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            rgMain.CurrentPageIndex = 0;
        }

        protected void rgMain_ItemCommand(Object source, GridCommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            int courseId = 0;
            bool result;

            switch (e.CommandName)
            {
                case "Delete":
                    // The ID is read from the grid's data keys, so CourseId must be among the
                    // grid's key fields.
                    courseId = (int)e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["CourseId"];
                    // IDs of zero or less are ignored and no delete is attempted.
                    if (courseId > 0)
                    {
                        result = bl.DeleteCourse(courseId);
                        if (result == true)
                        {
                            ValidationMessage.Text = @"<div style=""text-align:center;""><div style=""display:inline-block;""><div style=""float:left; width:24px; padding: 2px;""><img src=""../sysimages/check.png"" /></div><div style=""float:left; padding: 2px;"" align=""left""><span style=""font-weight:bold; color:Green;"">Course&nbsp;successfully&nbsp;deleted</span></div></div></div><br />";
                            rgMain.Rebind();
                        }
                        else
                        {
                            ValidationMessage.Text = @"<div style=""text-align:center;""><div style=""display:inline-block;""><div style=""float:left; width:24px; padding: 2px;""><img src=""../sysimages/error.png"" /></div><div style=""float:left; padding: 2px;"" align=""left""><span style=""font-weight:bold; color:Maroon;"">Course&nbsp;failed&nbsp;to&nbsp;delete</span></div></div></div><br />";
                        }
                        rgMain.Rebind();
                    }
                    break;
                case "ExportToExcel":
                    // The three export commands all hide the columns at indexes 1 to 3 of the
                    // master table before the grid writes its output, so those columns do not
                    // appear in the exported file.
                    rgMain.MasterTableView.Columns[1].Visible = false;
                    rgMain.MasterTableView.Columns[2].Visible = false;
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    break;
                case "ExportToWord":
                    rgMain.MasterTableView.Columns[1].Visible = false;
                    rgMain.MasterTableView.Columns[2].Visible = false;
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    break;
                case "ExportToPdf":
                    rgMain.MasterTableView.Columns[1].Visible = false;
                    rgMain.MasterTableView.Columns[2].Visible = false;
                    rgMain.MasterTableView.Columns[3].Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Adds page setup to HTML-based exports according to the response content type. Excel gets
        /// a landscape print orientation and worksheet print options. Word gets a named page
        /// section.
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
                // 297 by 210 millimetres is an A4 sheet in landscape. The section only takes
                // effect because rgMain_GridExporting wraps the body in a div with class
                // WordSection1.
                e.Styles.Append("<!-- @page WordSection1 { size: 297mm 210mm; }div.WordSection1 {page:WordSection1;} -->");
            }
        }

        protected void rgMain_GridExporting(object sender, GridExportingArgs e)
        {
            if (e.ExportType == ExportType.Word)
            {
                // Wraps the whole exported body in the WordSection1 div so the page rule added in
                // rgMain_HTMLExporting applies to every page.
                e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
                e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
            }
        }

        /// <summary>
        /// Saves the window's content as a new course or as an update to the course in hdnID. An
        /// empty entry after trimming keeps the window open with a message. Otherwise the result
        /// message goes to the page and the window closes.
        /// </summary>
        protected void AddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            string name = "";
            int id = 0;
            bool result = false;
            int newId;

            switch (e.CommandName)
            {
                case "PerformInsert":
                    name = txtName.Content.Trim();
                    if (String.IsNullOrEmpty(name))
                    {
                        ValidationMessageWindow.Text = @"<div style=""text-align:center;""><div style=""display:inline-block;""><div style=""float:left; width:24px; padding: 2px;""><img src=""../sysimages/error.png"" /></div><div style=""float:left; padding: 2px;"" align=""left""><span style=""font-weight:bold; color:Maroon;"">Please enter a name</span></div></div></div><br />";
                        // The buttons were disabled in the browser on click, so they are enabled
                        // again to allow another try.
                        btnAddNew.Enabled = true;
                        btnInsertUpdate.Enabled = true;

                        // The window is reopened because Page_Load's postback branch hid it.
                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }

                    // InsertCourse returns the new ID. Only a positive value counts as success,
                    // and only then is the grid rebound.
                    newId = bl.InsertCourse(name);
                    if (newId > 0)
                    {
                        ValidationMessage.Text = @"<div style=""text-align:center;""><div style=""display:inline-block;""><div style=""float:left; width:24px; padding: 2px;""><img src=""../sysimages/check.png"" /></div><div style=""float:left; padding: 2px;"" align=""left""><span style=""font-weight:bold; color:Green;"">Course&nbsp;successfully&nbsp;added</span></div></div></div><br />";
                        rgMain.Rebind();
                    }
                    else
                    {
                        ValidationMessage.Text = @"<div style=""text-align:center;""><div style=""display:inline-block;""><div style=""float:left; width:24px; padding: 2px;""><img src=""../sysimages/error.png"" /></div><div style=""float:left; padding: 2px;"" align=""left""><span style=""font-weight:bold; color:Maroon;"">Course&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                    }
                    btnAddNew.Enabled = true;
                    btnInsertUpdate.Enabled = true;
                    rwAddEdit.Visible = false;
                    break;
                case "PerformUpdate":
                    name = txtName.Content.Trim();
                    // hdnID was set by the SetupEditItem command that opened this window.
                    id = Convert.ToInt32(hdnID.Value);

                    if (String.IsNullOrEmpty(name))
                    {
                        ValidationMessageWindow.Text = @"<div style=""text-align:center;""><div style=""display:inline-block;""><div style=""float:left; width:24px; padding: 2px;""><img src=""../sysimages/error.png"" /></div><div style=""float:left; padding: 2px;"" align=""left""><span style=""font-weight:bold; color:Maroon;"">Please enter a name</span></div></div></div><br />";
                        btnInsertUpdate.Enabled = true;

                        rwAddEdit.VisibleOnPageLoad = true;
                        rwAddEdit.Visible = true;
                        return;
                    }

                    // Only a true result rebinds the grid. A false result shows the failure
                    // message and leaves the grid as it was.
                    result = bl.UpdateCourse(id, name);

                    if (result == true)
                    {
                        ValidationMessage.Text = @"<div style=""text-align:center;""><div style=""display:inline-block;""><div style=""float:left; width:24px; padding: 2px;""><img src=""../sysimages/check.png"" /></div><div style=""float:left; padding: 2px;"" align=""left""><span style=""font-weight:bold; color:Green;"">Course&nbsp;successfully&nbsp;updated</span></div></div></div><br />";
                        rgMain.Rebind();
                    }
                    else
                    {
                        ValidationMessage.Text = @"<div style=""text-align:center;""><div style=""display:inline-block;""><div style=""float:left; width:24px; padding: 2px;""><img src=""../sysimages/error.png"" /></div><div style=""float:left; padding: 2px;"" align=""left""><span style=""font-weight:bold; color:Maroon;"">Course&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                    }
                    btnInsertUpdate.Enabled = true;
                    rwAddEdit.Visible = false;
                    break;
            }
        }
        #endregion
    }
}
