/*
 * Lets an administrator link catalog courses to a filter combination, and list, add, reorder and
 * delete those links. The filter is a chain of cascading drop-downs in a panel bar. Each selection
 * loads the next list from BusinessLayer and clears and disables every list below it. A search
 * validates the chain, copies the chosen values into hidden fields and binds the grid. On later
 * postbacks Page_Load restores the private filter fields from those hidden fields, so grid
 * rebinding, saving and editing all use the last accepted filter rather than what the drop-downs
 * now show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

using QuaraDor.Business;
using DropDownListItem = QuaraDor.Business.DropDownListItem;

namespace QuaraDor.Admin
{
    public partial class OrderCourses : WebpageBase
    {
        #region ..Instance..Properties..
        /* =========================================  Position Type  ===================================== */

        private string _PositionType = string.Empty;

        /* =========================================  Leadership Level  ===================================== */

        private string _LeadershipLevel = string.Empty;

        /* =========================================  Brand Category  ===================================== */

        private string _BrandCategory = string.Empty;

        /* =========================================  Continents  ===================================== */

        private string _Continent = string.Empty;

        /* =========================================  Performance Contribution ===================================== */

        private string _PerformanceContribution = string.Empty;

        /* =========================================  Competency ===================================== */

        private string _Competency = string.Empty;

        /* =========================================  Course Type ===================================== */

        private string _CourseType = string.Empty;

        /* =========================================  Online Learning ===================================== */

        private bool _OnlineLearning;

        /* =========================================  Informal Course Header ===================================== */

        private string _InformalHeaderId = string.Empty;


        /// <summary>
        /// These references are found with FindControl inside the first child item of the filter
        /// panel bar on every Page_Load. Page fields do not survive between requests, so every
        /// handler below relies on Page_Load having assigned them first.
        /// </summary>
        private DropDownList ddlCourseTypes;
        private DropDownList ddlPositionTypes;
        private DropDownList ddlLeadershipLevels;
        private DropDownList ddlBrandCategories;
        private DropDownList ddlContinents;
        private DropDownList ddlPerformanceContributions;
        private DropDownList ddlCompetencies;
        private DropDownList ddlHeaders;
        private DropDownList ddlTypes;

        #endregion

        #region ..Instance..Methods..
        /// <summary>
        /// Picks the business call by course type: "1" gets formal links, "2" gets informal links,
        /// and any other value gets unassigned courses matched on title. For each filter level
        /// whose drop-down is currently disabled, 0 is passed instead of the string, so the Enabled
        /// state from the cascade decides which levels filter. These checks read the live
        /// drop-downs, not the hidden fields. Example: an informal search has brand category and
        /// continent disabled, so both arguments become 0. Position type is always converted and
        /// must parse as an integer.
        /// </summary>
        private List<CourseItem> ReturnCoursesBySearch(string courseType, string positionType, string leadershipLevel,
                            string brandCategory, string continent, string performanceContribution, string competency,
                            string title, bool onlineLearning, int informalCourseHeaderId)
        {
            BusinessLayer bl = new BusinessLayer();
            List<CourseItem> returnCourseItems = null;

            if (courseType == "1")
            {
                //--  Formal Courses
                returnCourseItems = bl.GetFormalCourses((Convert.ToInt32(positionType)),
                                                            (!(this.ddlLeadershipLevels.Enabled) ? 0 : Convert.ToInt32(leadershipLevel)),
                                                            (!(this.ddlBrandCategories.Enabled) ? 0 : Convert.ToInt32(brandCategory)),
                                                            (!(this.ddlContinents.Enabled) ? 0 : Convert.ToInt32(continent)),
                                                            (!(this.ddlPerformanceContributions.Enabled) ? 0 : Convert.ToInt32(performanceContribution)),
                                                            (!(this.ddlCompetencies.Enabled) ? 0 : Convert.ToInt32(competency)),
                                                            (onlineLearning));
            }
            else if (courseType == "2")
            {
                //--  Informal Courses
                returnCourseItems = bl.GetInformalCourses((Convert.ToInt32(positionType)),
                                                            (!(this.ddlLeadershipLevels.Enabled) ? 0 : Convert.ToInt32(leadershipLevel)),
                                                            (!(this.ddlBrandCategories.Enabled) ? 0 : Convert.ToInt32(brandCategory)),
                                                            (!(this.ddlContinents.Enabled) ? 0 : Convert.ToInt32(continent)),
                                                            (!(this.ddlPerformanceContributions.Enabled) ? 0 : Convert.ToInt32(performanceContribution)),
                                                            (!(this.ddlCompetencies.Enabled) ? 0 : Convert.ToInt32(competency)),
                                                            (informalCourseHeaderId));
            }
            else
            {
                //--  Unassigned Courses
                returnCourseItems = bl.GetUnassignedCourses(title);
            }

            // Passes on whatever the business call returned, null included; btnSearch_Click treats
            // null and an empty list alike.
            return returnCourseItems;
        }
        #endregion

        #region  ..Page.Events..
        /// <summary>
        /// Runs in this order: session check, message reset, grid setup, drop-down lookup, then
        /// either first-visit binding or restoring the filter. Restoring the filter fields here
        /// lets rgMain_NeedDataSource and the save and update handlers, which run later in the same
        /// request, rebuild the same query.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            /* *********************************************
             * Check to see if the session has timed out
             * ******************************************* */
            if (this.CheckForSessionTimeout(true))
            {
                // Redirect with only a URL ends the response, so nothing below runs for a
                // timed-out session.
                this.Response.Redirect("Default.aspx?refAction=Timeout");
            }

            /* ======================================
             * Setup Page Structure Before bindings
             * ====================================== */
            ValidationMessage.Text = "";
            // Both message literals are emptied on every request so a message from an earlier
            // postback is not shown again. Handlers that run after Page_Load set them anew.
            ValidationMessageWindow.Text = "";

            /* ======================================
             * Setup Grid Style
             * ====================================== */
            CustomControlStyles.ChangeAddEditGridStyle(rgMain, "CourseList");

            /* ======================================
             * Reset the state of the grid
             * ====================================== */
            CustomControlStyles.SetupGridViewState(rgMain);

            //  PDF Setup
            rgMain.ExportSettings.Pdf.PageTitle = "Courses";

            /* ======================================
             * Initialize Business Layer
             * ====================================== */
            BusinessLayer bl = new BusinessLayer();

            /* *********************************************
             * Control References
             * ******************************************* */
            ddlCourseTypes = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlCourseTypes");
            ddlPositionTypes = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlPositionTypes");
            ddlLeadershipLevels = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlLeadershipLevels");
            ddlBrandCategories = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlBrandCategories");
            ddlContinents = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlContinents");
            ddlPerformanceContributions = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlPerformanceContributions");
            ddlCompetencies = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlCompetencies");
            ddlHeaders = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlHeaders");
            // If a control with one of these IDs is absent from the panel item, FindControl
            // returns null and the first handler that uses that field throws.
            ddlTypes = (DropDownList)rpbFilter.Items[0].Items[0].FindControl("ddlTypes");

            // First visit only. Only the three top-level lists are bound here. The cascading
            // handlers rebuild the lower lists as selections change.
            if (!Page.IsPostBack)
            {
                rpbFilter.Items[0].Expanded = true;

                // The edit window grows in height to fit its content.
                rwAddEdit.AutoSize = true;
                rwAddEdit.AutoSizeBehaviors = Telerik.Web.UI.WindowAutoSizeBehaviors.Height;

                //-- Assign OnClientClick property
                btnInsertUpdate.Attributes.Add("onclick", "this.disabled=true;" +
                ClientScript.GetPostBackEventReference(btnInsertUpdate, ""));

                // The grid stays hidden until a search returns at least one course.
                this.rgMain.Visible = false;

                // Course types get no prompt item, so the first bound type starts selected. Its
                // value, "1" or "2", chooses the formal or informal branch in the handlers below.
                List<DropDownListItem> courseTypes = bl.GetAllCourseTypes();
                this.ddlCourseTypes.DataSource = courseTypes;
                this.ddlCourseTypes.DataTextField = "Name";
                this.ddlCourseTypes.DataValueField = "ID";
                this.ddlCourseTypes.DataBind();

                List<DropDownListItem> positionTypes = bl.GetAllPositionTypes();
                this.ddlPositionTypes.DataSource = positionTypes;
                this.ddlPositionTypes.DataTextField = "Name";
                this.ddlPositionTypes.DataValueField = "ID";
                this.ddlPositionTypes.DataBind();
                // The prompt item has an empty value, which the search validation and
                // LoadPositionTypes both treat as nothing chosen.
                this.ddlPositionTypes.Items.Insert(0, new ListItem("Select a Position Type", ""));

                List<DropDownListItem> informalCourseHeaders = bl.GetAllInformalCourseHeaders();
                this.ddlHeaders.DataSource = informalCourseHeaders;
                this.ddlHeaders.DataTextField = "Name";
                this.ddlHeaders.DataValueField = "ID";
                // Headers are bound without a prompt, so when the list has items one header is
                // selected. Its value later goes through Convert.ToInt32 for every course type.
                this.ddlHeaders.DataBind();

                //  Check to see if save was success
                if (Request.QueryString["refAction"] == "SaveSuccess")
                {
                    ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Course successfully saved</span><br /><br />";
                }

            }
            else
            {
                // On every postback the edit window starts closed. A handler that needs it open
                // sets Visible and VisibleOnPageLoad again later in the same request.
                this.rwAddEdit.VisibleOnPageLoad = false;
                this.rwAddEdit.Visible = false;

                // Each saved value is copied back only when its hidden field is non-empty. Before
                // the first accepted search, the fields keep their defaults: empty strings and
                // false. The filter hidden fields are written only by btnSearch_Click after
                // validation passes.
                if (!string.IsNullOrEmpty(this.SelectedPositionType.Value))
                {
                    _PositionType = this.SelectedPositionType.Value;
                }

                if (!string.IsNullOrEmpty(this.SelectedLeadershipLevel.Value))
                {
                    _LeadershipLevel = this.SelectedLeadershipLevel.Value;
                }

                if (!string.IsNullOrEmpty(this.SelectedBrandCategory.Value))
                {
                    _BrandCategory = this.SelectedBrandCategory.Value;
                }

                if (!string.IsNullOrEmpty(this.SelectedContinent.Value))
                {
                    _Continent = this.SelectedContinent.Value;
                }

                if (!string.IsNullOrEmpty(this.SelectedPerformanceContribution.Value))
                {
                    _PerformanceContribution = this.SelectedPerformanceContribution.Value;
                }

                if (!string.IsNullOrEmpty(this.SelectedCompetency.Value))
                {
                    _Competency = this.SelectedCompetency.Value;
                }

                if (!string.IsNullOrEmpty(this.SelectedCourseType.Value))
                {
                    _CourseType = this.SelectedCourseType.Value;
                }

                if (!string.IsNullOrEmpty(this.SelectedType.Value))
                {
                    // SelectedType is written as "1" or "2", so only "1" turns the online learning
                    // flag on.
                    _OnlineLearning = this.SelectedType.Value == "1";
                }

                // _InformalHeaderId is passed through Convert.ToInt32 in every search call, so it
                // needs a numeric value even when the saved course type is formal.
                if (!string.IsNullOrEmpty(this.SelectedInformalCourseHeader.Value))
                {
                    _InformalHeaderId = this.SelectedInformalCourseHeader.Value;
                }
            }
        }
        #endregion

        #region  ..Search.And.Filter..
        /// <summary>
        /// Reads the filter directly from the drop-downs and validates it level by level. Only
        /// after all checks pass are the values written into the hidden fields that later postbacks
        /// restore. A rejected search therefore leaves the previously saved filter in effect for
        /// grid events, saves and updates.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            _PositionType = ddlPositionTypes.SelectedValue;
            _LeadershipLevel = ddlLeadershipLevels.SelectedValue;
            _BrandCategory = ddlBrandCategories.SelectedValue;
            _Continent = ddlContinents.SelectedValue;
            _PerformanceContribution = ddlPerformanceContributions.SelectedValue;
            _Competency = ddlCompetencies.SelectedValue;
            _CourseType = ddlCourseTypes.SelectedValue;
            // A ddlTypes value of "1" means online learning; any other value means false.
            _OnlineLearning = ddlTypes.SelectedValue == "1";
            _InformalHeaderId = ddlHeaders.SelectedValue;

            //  Validate search
            if (string.IsNullOrEmpty(_PositionType))
            {
                this.rgMain.Visible = false;
                ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Position Type required</span></div></div></div><br />";

                return;
            }
            else if (string.IsNullOrEmpty(_LeadershipLevel))
            {
                this.rgMain.Visible = false;
                ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Leadership Level required</span></div></div></div><br />";

                return;
            }
            else if (ddlCourseTypes.SelectedValue == "1")
            {
                // Only formal searches require brand category and continent, because the informal
                // chain clears both lists and leaves them disabled.
                if (string.IsNullOrEmpty(_BrandCategory))
                {
                    this.rgMain.Visible = false;
                    ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Brand Category required</span></div></div></div><br />";

                    return;
                }
                else if (string.IsNullOrEmpty(_Continent))
                {
                    this.rgMain.Visible = false;
                    ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Continent required</span></div></div></div><br />";

                    return;
                }
            }

            if (string.IsNullOrEmpty(_PerformanceContribution))
            {
                this.rgMain.Visible = false;
                ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Performance Contribution required</span></div></div></div><br />";

                return;
            }
            else if (string.IsNullOrEmpty(_Competency))
            {
                this.rgMain.Visible = false;
                ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Competency required</span></div></div></div><br />";

                return;
            }

            /* *********************************************
             * Set values in hidden controls
             * ******************************************* */
            SelectedCourseType.Value = _CourseType;
            // These hidden fields carry the accepted filter to later postbacks, where Page_Load
            // reads them back into the private fields.
            SelectedPositionType.Value = _PositionType;
            SelectedLeadershipLevel.Value = _LeadershipLevel;
            SelectedBrandCategory.Value = _BrandCategory;
            SelectedContinent.Value = _Continent;
            SelectedPerformanceContribution.Value = _PerformanceContribution;
            SelectedCompetency.Value = _Competency;
            // Stored as "1" or "2" to match the test in Page_Load.
            SelectedType.Value = (_OnlineLearning ? "1" : "2");
            SelectedInformalCourseHeader.Value = _InformalHeaderId;
            
            /* *********************************************
             * Setup grid caption to notify uer of grid changes
             * ******************************************* */
            rgMain.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">Courses</span>";

            // The header id is converted for every course type, although ReturnCoursesBySearch
            // uses it only for informal searches. Example: a formal search with header "4" still
            // converts it to 4 and then ignores it.
            List<CourseItem> courses =
                ReturnCoursesBySearch(_CourseType, _PositionType, _LeadershipLevel,
                                        _BrandCategory, _Continent, _PerformanceContribution, _Competency, "", _OnlineLearning, Convert.ToInt32(_InformalHeaderId));

            // Bound directly here. On later postbacks, rgMain_NeedDataSource rebuilds the same
            // list from the restored fields.
            this.rgMain.DataSource = courses;
            this.rgMain.DataBind();

            // A null result and an empty list are handled the same way: the grid is hidden and a
            // not-found message is shown.
            if (courses == null)
            {
                this.rgMain.Visible = false;
                ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">No courses found using filter criteria</span></div></div></div><br />";
            }
            else if (courses.Count() == 0)
            {
                this.rgMain.Visible = false;
                ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">No courses found using filter criteria</span></div></div></div><br />";
            }
            else
            {
                // A non-empty result shows the add button, collapses the filter panel and shows
                // the grid.
                this.btnAddNew.Visible = true;
                this.rpbFilter.Items[0].Expanded = false;
                this.rgMain.Visible = true;
            }
        } // end btnSearch_Click

        /// <summary>
        /// A course type change resets the whole chain below it. Formal enables the online learning
        /// list and disables headers; any other type does the reverse.
        /// </summary>
        protected void ddlCourseTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadCourseTypes(this.ddlCourseTypes.SelectedValue);

            if (this.ddlCourseTypes.SelectedValue == "1")
            {
                this.ddlHeaders.Enabled = false;
                this.ddlTypes.Enabled = true;
            }
            else
            {
                this.ddlTypes.Enabled = false;
                this.ddlHeaders.Enabled = true;
            }
        } // end ddlCourseTypes_SelectedIndexChanged

        /// <summary>
        /// Rebuilds the position type list only for course types "1" and "2"; any other value
        /// empties and disables it. In both cases every lower list is cleared and disabled, so a
        /// value chosen under the old course type cannot be combined with the new one. Position
        /// types are fetched without a course type, so both types get the same list.
        /// </summary>
        private void LoadCourseTypes(string selectedCourseType)
        {
            if (selectedCourseType == "1" ||
                selectedCourseType == "2")
            {
                BusinessLayer bl = new BusinessLayer();

                this.ddlPositionTypes.Items.Clear();

                List<DropDownListItem> positionTypes = bl.GetAllPositionTypes();
                this.ddlPositionTypes.DataSource = positionTypes;
                this.ddlPositionTypes.DataTextField = "Name";
                this.ddlPositionTypes.DataValueField = "ID";
                this.ddlPositionTypes.DataBind();
                this.ddlPositionTypes.Items.Insert(0, new ListItem("Select a Position Type", ""));
                this.ddlPositionTypes.Enabled = true;

                this.ddlLeadershipLevels.Items.Clear();
                this.ddlLeadershipLevels.Enabled = false;

                this.ddlBrandCategories.Items.Clear();
                this.ddlBrandCategories.Enabled = false;

                this.ddlContinents.Items.Clear();
                this.ddlContinents.Enabled = false;

                this.ddlPerformanceContributions.Items.Clear();
                this.ddlPerformanceContributions.Enabled = false;

                this.ddlCompetencies.Items.Clear();
                this.ddlCompetencies.Enabled = false;
            }
            else
            {
                this.ddlPositionTypes.Items.Clear();
                this.ddlPositionTypes.Enabled = false;

                this.ddlLeadershipLevels.Items.Clear();
                this.ddlLeadershipLevels.Enabled = false;

                this.ddlBrandCategories.Items.Clear();
                this.ddlBrandCategories.Enabled = false;

                this.ddlContinents.Items.Clear();
                this.ddlContinents.Enabled = false;

                this.ddlPerformanceContributions.Items.Clear();
                this.ddlPerformanceContributions.Enabled = false;

                this.ddlCompetencies.Items.Clear();
                this.ddlCompetencies.Enabled = false;
            }
        } // end LoadCourseTypes

        /// <summary>
        /// Passes the current course type along, because leadership levels are fetched per position
        /// type and course type pair.
        /// </summary>
        protected void ddlPositionTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadPositionTypes(ddlCourseTypes.SelectedValue, this.ddlPositionTypes.SelectedValue);
        }
        /// <summary>
        /// Leadership levels load only when a real position type is chosen. An empty value (the
        /// prompt) or "0" clears and disables the list instead. Either way, the four lists below
        /// leadership level are cleared and disabled because they were built for the old position
        /// type.
        /// </summary>
        private void LoadPositionTypes(string selectedCourseType, string selectedPositionType)
        {
            if (!string.IsNullOrEmpty(selectedPositionType) && selectedPositionType != "0")
            {
                BusinessLayer bl = new BusinessLayer();

                // Both values go through Convert.ToInt32, so the course type list must hold a
                // numeric ID. It has no prompt item, so a bound ID is always selected when the
                // list has items.
                List<DropDownListItem> leadershipLevels = bl.GetLeadershipLevels(Convert.ToInt32(selectedPositionType), Convert.ToInt32(selectedCourseType));
                ddlLeadershipLevels.Enabled = true;
                this.ddlLeadershipLevels.DataSource = leadershipLevels;
                this.ddlLeadershipLevels.DataValueField = "ID";
                this.ddlLeadershipLevels.DataTextField = "Name";
                this.ddlLeadershipLevels.DataBind();
                this.ddlLeadershipLevels.Items.Insert(0, new ListItem("Select a Leadership Level", ""));
            }
            else
            {
                this.ddlLeadershipLevels.Items.Clear();
                this.ddlLeadershipLevels.Enabled = false;
            }

            this.ddlBrandCategories.Items.Clear();
            this.ddlBrandCategories.Enabled = false;

            this.ddlContinents.Items.Clear();
            this.ddlContinents.Enabled = false;

            this.ddlPerformanceContributions.Items.Clear();
            this.ddlPerformanceContributions.Enabled = false;

            this.ddlCompetencies.Items.Clear();
            this.ddlCompetencies.Enabled = false;
        } // end LoadPositionTypes

        /// <summary>
        /// Branches on course type inside LoadLeadershipLevels because the formal and informal
        /// chains continue to different lists.
        /// </summary>
        protected void ddlLeadershipLevels_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadLeadershipLevels(this.ddlCourseTypes.SelectedValue, this.ddlPositionTypes.SelectedValue, ddlLeadershipLevels.SelectedValue);
        }
        /// <summary>
        /// The chains differ by type. Formal goes from leadership level to brand categories, then
        /// continents, then performance contributions. Informal goes from leadership level straight
        /// to performance contributions, passing 0 for brand category and continent and leaving
        /// those lists disabled. A course type other than 1 or 2 changes nothing here. Example:
        /// informal with position 3 and level 2 calls GetPerformanceContributions(3, 2, 0, 0, 2).
        /// </summary>
        private void LoadLeadershipLevels(string selectedCourseType, string selectedPositionType, string selectedLeadershipLevel)
        {
            BusinessLayer bl = new BusinessLayer();

            if (!string.IsNullOrEmpty(selectedLeadershipLevel) && selectedLeadershipLevel != "0")
            {
                // For formal links, the three lists below brand category are cleared because they
                // were built for the previous level.
                if (Convert.ToInt32(selectedCourseType) == 1)  // Leadership Level Change for Formal
                {
                    List<DropDownListItem> brandCategories = bl.GetBrandCategories(Convert.ToInt32(selectedPositionType), Convert.ToInt32(selectedLeadershipLevel));
                    ddlBrandCategories.Enabled = true;
                    this.ddlBrandCategories.DataSource = brandCategories;
                    this.ddlBrandCategories.DataValueField = "ID";
                    this.ddlBrandCategories.DataTextField = "Name";
                    this.ddlBrandCategories.DataBind();
                    this.ddlBrandCategories.Items.Insert(0, new ListItem("Select a Brand Category", ""));

                    this.ddlContinents.Items.Clear();
                    this.ddlContinents.Enabled = false;

                    this.ddlPerformanceContributions.Items.Clear();
                    this.ddlPerformanceContributions.Enabled = false;

                    this.ddlCompetencies.Items.Clear();
                    this.ddlCompetencies.Enabled = false;
                }

                // For informal links, brand category and continent stay cleared and disabled, and
                // competencies wait for a contribution. This call passes the course type as a
                // fifth argument, unlike the four-argument call in LoadContinents.
                if (Convert.ToInt32(selectedCourseType) == 2) // Leadership Level Change for Informal
                {
                    List<DropDownListItem> performanceContributions = bl.GetPerformanceContributions(Convert.ToInt32(selectedPositionType), Convert.ToInt32(selectedLeadershipLevel), 0, 0, Convert.ToInt32(selectedCourseType));
                    ddlPerformanceContributions.Enabled = true;
                    this.ddlPerformanceContributions.DataSource = performanceContributions;
                    this.ddlPerformanceContributions.DataValueField = "ID";
                    this.ddlPerformanceContributions.DataTextField = "Name";
                    this.ddlPerformanceContributions.DataBind();
                    this.ddlPerformanceContributions.Items.Insert(0, new ListItem("Select a Performance Contribution", ""));

                    this.ddlBrandCategories.Items.Clear();
                    this.ddlBrandCategories.Enabled = false;

                    this.ddlContinents.Items.Clear();
                    this.ddlContinents.Enabled = false;

                    this.ddlCompetencies.Items.Clear();
                    this.ddlCompetencies.Enabled = false;
                }
            }
            else
            {
                // When the level is set back to the prompt or "0", both course types clear and
                // disable the same four lists below it.
                if (Convert.ToInt32(selectedCourseType) == 1) // Leadership Level Change 0 for Formal
                {
                    this.ddlBrandCategories.Items.Clear();
                    this.ddlBrandCategories.Enabled = false;

                    this.ddlContinents.Items.Clear();
                    this.ddlContinents.Enabled = false;

                    this.ddlPerformanceContributions.Items.Clear();
                    this.ddlPerformanceContributions.Enabled = false;

                    this.ddlCompetencies.Items.Clear();
                    this.ddlCompetencies.Enabled = false;
                }

                if (Convert.ToInt32(selectedCourseType) == 2) // Leadership Level Change 0 for Informal
                {
                    this.ddlBrandCategories.Items.Clear();
                    this.ddlBrandCategories.Enabled = false;

                    this.ddlContinents.Items.Clear();
                    this.ddlContinents.Enabled = false;

                    this.ddlPerformanceContributions.Items.Clear();
                    this.ddlPerformanceContributions.Enabled = false;

                    this.ddlCompetencies.Items.Clear();
                    this.ddlCompetencies.Enabled = false;
                }
            }
        } // end LoadLeadershipLevels

        protected void ddlBrandCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadBrandCategories(this.ddlPositionTypes.SelectedValue, ddlLeadershipLevels.SelectedValue, this.ddlBrandCategories.SelectedValue);
        }
        /// <summary>
        /// Continents need position type, leadership level and brand category, and brand categories
        /// are enabled only on the formal chain. An empty value or "0" clears continents. Either
        /// way, performance contributions and competencies are cleared because they depended on the
        /// old brand category.
        /// </summary>
        private void LoadBrandCategories(string selectedPositionType, string selectedLeadershipLevel, string selectedBrandCategory)
        {
            if (!string.IsNullOrEmpty(selectedBrandCategory) && selectedBrandCategory != "0")
            {
                BusinessLayer bl = new BusinessLayer();

                List<DropDownListItem> continents = bl.GetContinents(Convert.ToInt32(selectedPositionType), Convert.ToInt32(selectedLeadershipLevel), Convert.ToInt32(selectedBrandCategory));
                ddlContinents.Enabled = true;
                this.ddlContinents.DataSource = continents;
                this.ddlContinents.DataValueField = "ID";
                this.ddlContinents.DataTextField = "Name";
                this.ddlContinents.DataBind();
                this.ddlContinents.Items.Insert(0, new ListItem("Select a Continent", ""));
            }
            else
            {
                this.ddlContinents.Items.Clear();
                this.ddlContinents.Enabled = false;
            }

            this.ddlPerformanceContributions.Items.Clear();
            this.ddlPerformanceContributions.Enabled = false;

            this.ddlCompetencies.Items.Clear();
            this.ddlCompetencies.Enabled = false;
        } // end LoadBrandCategories

        protected void ddlContinents_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadContinents(this.ddlPositionTypes.SelectedValue, this.ddlLeadershipLevels.SelectedValue,
                            this.ddlBrandCategories.SelectedValue, this.ddlContinents.SelectedValue);
        }
        /// <summary>
        /// Loads performance contributions for the complete formal path using the four-argument
        /// call, without a course type. Competencies are cleared on every continent change because
        /// they depend on the contribution.
        /// </summary>
        private void LoadContinents(string selectedPositionType, string selectedLeadershipLevel,
                                        string selectedBrandCategory, string selectedContinent)
        {
            if (!string.IsNullOrEmpty(selectedContinent) && selectedContinent != "0")
            {
                BusinessLayer bl = new BusinessLayer();

                List<DropDownListItem> performanceContributions = bl.GetPerformanceContributions(Convert.ToInt32(selectedPositionType), Convert.ToInt32(selectedLeadershipLevel), Convert.ToInt32(selectedBrandCategory), Convert.ToInt32(selectedContinent));
                ddlPerformanceContributions.Enabled = true;
                this.ddlPerformanceContributions.DataSource = performanceContributions;
                this.ddlPerformanceContributions.DataValueField = "ID";
                this.ddlPerformanceContributions.DataTextField = "Name";
                this.ddlPerformanceContributions.DataBind();
                this.ddlPerformanceContributions.Items.Insert(0, new ListItem("Select a Performance Contribution", ""));
            }
            else
            {
                this.ddlPerformanceContributions.Items.Clear();
                this.ddlPerformanceContributions.Enabled = false;
            }

            this.ddlCompetencies.Items.Clear();
            this.ddlCompetencies.Enabled = false;
        } // end LoadContinents

        protected void ddlPerformanceContributions_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPerformanceContributions(this.ddlCourseTypes.SelectedValue, this.ddlPositionTypes.SelectedValue,
                                            this.ddlLeadershipLevels.SelectedValue, this.ddlBrandCategories.SelectedValue, this.ddlContinents.SelectedValue,
                                            ddlPerformanceContributions.SelectedValue);
        }
        /// <summary>
        /// Loads competencies for the chosen contribution. Formal passes every level; informal
        /// passes 0 for brand category and continent, as the informal chain skipped them. Both pass
        /// the course type last. A course type other than 1 or 2 leaves competencies as they were.
        /// Example: formal with 3, 2, 5, 1 and contribution 7 calls
        /// GetPerformanceContributionCompetencies(3, 2, 5, 1, 7, 1).
        /// </summary>
        private void LoadPerformanceContributions(string selectedCourseType, string selectedPositionType,
                                                string selectedLeadershipLevel, string selectedBrandCategory, string selectedContinent,
                                                string selectedPerformanceContribution)
        {
            BusinessLayer bl = new BusinessLayer();

            if (!string.IsNullOrEmpty(selectedPerformanceContribution) && selectedPerformanceContribution != "0")
            {
                if (Convert.ToInt32(selectedCourseType) == 1) // Performance Contribution Change for Formal
                {
                    List<DropDownListItem> competencies = bl.GetPerformanceContributionCompetencies(Convert.ToInt32(selectedPositionType), 
                                                                                                        Convert.ToInt32(selectedLeadershipLevel), 
                                                                                                        Convert.ToInt32(selectedBrandCategory), 
                                                                                                        Convert.ToInt32(selectedContinent), 
                                                                                                        Convert.ToInt32(selectedPerformanceContribution), 
                                                                                                        Convert.ToInt32(selectedCourseType));
                    ddlCompetencies.Enabled = true;
                    this.ddlCompetencies.DataSource = competencies;
                    this.ddlCompetencies.DataValueField = "ID";
                    this.ddlCompetencies.DataTextField = "Name";
                    this.ddlCompetencies.DataBind();
                    this.ddlCompetencies.Items.Insert(0, new ListItem("Select a Competency", ""));
                }

                if (Convert.ToInt32(selectedCourseType) == 2) // Performance Contribution Change for Informal
                {
                    List<DropDownListItem> competencies = bl.GetPerformanceContributionCompetencies(Convert.ToInt32(selectedPositionType),
                                                                                                        Convert.ToInt32(selectedLeadershipLevel),
                                                                                                        0, 
                                                                                                        0, 
                                                                                                        Convert.ToInt32(selectedPerformanceContribution),
                                                                                                        Convert.ToInt32(selectedCourseType));
                    ddlCompetencies.Enabled = true;
                    this.ddlCompetencies.DataSource = competencies;
                    this.ddlCompetencies.DataValueField = "ID";
                    this.ddlCompetencies.DataTextField = "Name";
                    this.ddlCompetencies.DataBind();
                    this.ddlCompetencies.Items.Insert(0, new ListItem("Select a Competency", ""));
                }
            }
            else
            {
                this.ddlCompetencies.Items.Clear();
                this.ddlCompetencies.Enabled = false;
            }
        } // end LoadPerformanceContributions
        #endregion

        #region .. Associations ..
        /// <summary>
        /// Opens the add-course window with the name search and sort order cleared, and closes the
        /// edit window so only one dialog shows. Only "SetupAddItem" is handled; any other command
        /// does nothing.
        /// </summary>
        protected void SetupAddEditCourse_Command(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "SetupAddItem":

                    /* ======================================
                   * Empty out validation messages
                   * ====================================== */
                    Literal1.Text = "";
                    ValidationMessage.Text = "";

                    this.txtCourseName.Text = "";
                    this.txtSortOrder2.Text = "";

                    this.rwAddCourse.Visible = true;
                    this.rwAddCourse.VisibleOnPageLoad = true;

                    this.rwAddEdit.Visible = false;
                    this.rwAddEdit.VisibleOnPageLoad = false;

                    break;
            } // end switch
        } // end SetupAddEditCourse_Command

        /// <summary>
        /// Fills ddlCourses with the courses matching the typed name. Each item's value is
        /// CourseId, which SaveCourse_Command compares against existing links and then inserts.
        /// </summary>
        protected void btnSearchCourses_Click(object sender, EventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            List<CourseItem> courses = bl.GetCourses(this.txtCourseName.Text);
            this.ddlCourses.DataSource = courses;
            this.ddlCourses.DataValueField = "CourseId";
            this.ddlCourses.DataTextField = "Description";
            this.ddlCourses.DataBind();
        }

        /// <summary>
        /// Links the course picked in ddlCourses to the saved filter taken from the hidden fields,
        /// not from the live drop-downs. A missing sort order keeps the window open with a message.
        /// The current links for that filter are read first. If the course is already linked,
        /// nothing is inserted and no message is set. After a successful insert the private fields
        /// are refreshed from the hidden fields and the grid is rebound.
        /// </summary>
        protected void SaveCourse_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            string sortOrderText = "";

            switch (e.CommandName)
            {
                case "Save":

                    // Value is null when nothing was entered. The 1–1000 range named in the
                    // message is not checked in this method.
                    if (this.txtSortOrder2.Value != null)
                    {
                        sortOrderText = this.txtSortOrder2.Value.ToString();
                    }
                    else
                    {
                        Literal1.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";

                        // Re-enables the save button and keeps the add window open so the entry
                        // can be corrected. The early return also skips closing the window at the
                        // end of the method.
                        this.btnSaveCourse.Enabled = true;
                        this.rwAddCourse.VisibleOnPageLoad = true;
                        this.rwAddCourse.Visible = true;

                        return;
                    }

                    // Any course type other than "1" takes the informal branch below.
                    bool isFormal = false;

                    if(this.SelectedCourseType.Value == "1")
                    {
                        isFormal = true;
                    }

                    /* *********************************************
                     * Check if course has already been added.
                     * ******************************************* */
                    if (isFormal)
                    {
                        // The duplicate check reads the current links for the saved filter. It
                        // must run before the insert so the same course is not linked twice.
                        // Online learning comes from SelectedType, not from the live drop-down.
                        List<CourseItem> formalCourses = bl.GetFormalCourses((Convert.ToInt32(this.SelectedPositionType.Value)),
                                                                                        (Convert.ToInt32(this.SelectedLeadershipLevel.Value)),
                                                                                        (Convert.ToInt32(this.SelectedBrandCategory.Value)),
                                                                                        (Convert.ToInt32(this.SelectedContinent.Value)),
                                                                                        (Convert.ToInt32(this.SelectedPerformanceContribution.Value)),
                                                                                        (Convert.ToInt32(this.SelectedCompetency.Value)),
                                                                                        (this.SelectedType.Value == "1"));

                        // Matches on CourseId against the selected ddlCourses value.
                        // FirstOrDefault yields null when no such link exists, and only that case
                        // inserts. ddlCourses must hold a numeric selected value, so a course
                        // search must have filled it first.
                        CourseItem c = formalCourses.Where(x => x.CourseId == Convert.ToInt32(this.ddlCourses.SelectedValue)).FirstOrDefault();

                        if (c == null)
                        {
                            // sortOrderText holds Value.ToString() from the check above, so it is
                            // set here.
                            int setSortOrder = Convert.ToInt32(sortOrderText);

                            // Returns an int; 0 or less is treated as a failed save below.
                            int retValue = bl.InsertFormalCourse(Convert.ToInt32(this.ddlCourses.SelectedValue),
                                                                    Convert.ToInt32(this.SelectedPositionType.Value),
                                                                    Convert.ToInt32(this.SelectedLeadershipLevel.Value),
                                                                    Convert.ToInt32(this.SelectedBrandCategory.Value),
                                                                    Convert.ToInt32(this.SelectedContinent.Value),
                                                                    Convert.ToInt32(this.SelectedPerformanceContribution.Value),
                                                                    Convert.ToInt32(this.SelectedCompetency.Value),
                                                                    (this.SelectedType.Value == "1"),
                                                                    setSortOrder, true);

                            if (retValue <= 0)
                            {
                                ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Course failed to save</span><br /><br />";
                            }
                            else
                            {
                                ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Course association successfully saved</span></div></div></div><br />";

                                // The private fields are reloaded from the hidden fields so the
                                // re-query uses the same filter the grid was showing.
                                _PositionType = this.SelectedPositionType.Value;
                                _LeadershipLevel = this.SelectedLeadershipLevel.Value;
                                _BrandCategory = this.SelectedBrandCategory.Value;
                                _Continent = this.SelectedContinent.Value;
                                _PerformanceContribution = this.SelectedPerformanceContribution.Value;
                                _Competency = this.SelectedCompetency.Value;
                                _CourseType = this.SelectedCourseType.Value;
                                _OnlineLearning = this.SelectedType.Value == "1";
                                _InformalHeaderId = this.SelectedInformalCourseHeader.Value;

                                List<CourseItem> courses =
                                    ReturnCoursesBySearch(_CourseType, _PositionType, _LeadershipLevel,
                                                            _BrandCategory, _Continent, _PerformanceContribution, _Competency,
                                                            "", _OnlineLearning, Convert.ToInt32(_InformalHeaderId));

                                this.rgMain.DataSource = courses;
                                this.rgMain.DataBind();
                            }

                        }

                    }
                    else
                    {
                        // The informal check, the insert and the re-query below all use the saved
                        // SelectedInformalCourseHeader.
                        List<CourseItem> informalCourses = bl.GetInformalCourses((Convert.ToInt32(this.SelectedPositionType.Value)),
                                                                                    (Convert.ToInt32(this.SelectedLeadershipLevel.Value)),
                                                                                    0,
                                                                                    0,
                                                                                    (Convert.ToInt32(this.SelectedPerformanceContribution.Value)),
                                                                                    (Convert.ToInt32(this.SelectedCompetency.Value)),
                                                                                    (Convert.ToInt32(this.SelectedInformalCourseHeader.Value)));

                        // The informal duplicate check also matches on CourseId and inserts only
                        // when no match is found.
                        CourseItem c = informalCourses.Where(x => x.CourseId == Convert.ToInt32(this.ddlCourses.SelectedValue)).FirstOrDefault();

                        if (c == null)
                        {
                            int setSortOrder = Convert.ToInt32(sortOrderText);

                            // Unlike the formal insert, the header id comes first and the course
                            // id second, and brand category and continent are not passed.
                            int retValue = bl.InsertInformalCourse(Convert.ToInt32(this.SelectedInformalCourseHeader.Value), 
                                                                    Convert.ToInt32(this.ddlCourses.SelectedValue),
                                                                    Convert.ToInt32(this.SelectedPositionType.Value),
                                                                    Convert.ToInt32(this.SelectedLeadershipLevel.Value),
                                                                    Convert.ToInt32(this.SelectedPerformanceContribution.Value),
                                                                    Convert.ToInt32(this.SelectedCompetency.Value),
                                                                    setSortOrder, true);

                            if (retValue <= 0)
                            {
                                ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Course failed to save</span><br /><br />";
                            }
                            else
                            {
                                ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Course association successfully saved</span></div></div></div><br />";

                                // Same refresh as the formal branch: reload the filter fields from
                                // the hidden fields, re-query, rebind.
                                _PositionType = this.SelectedPositionType.Value;
                                _LeadershipLevel = this.SelectedLeadershipLevel.Value;
                                _BrandCategory = this.SelectedBrandCategory.Value;
                                _Continent = this.SelectedContinent.Value;
                                _PerformanceContribution = this.SelectedPerformanceContribution.Value;
                                _Competency = this.SelectedCompetency.Value;
                                _CourseType = this.SelectedCourseType.Value;
                                _OnlineLearning = this.SelectedType.Value == "1";
                                _InformalHeaderId = this.SelectedInformalCourseHeader.Value;

                                List<CourseItem> courses =
                                    ReturnCoursesBySearch(_CourseType, _PositionType, _LeadershipLevel,
                                                            _BrandCategory, _Continent, _PerformanceContribution, _Competency,
                                                            "", _OnlineLearning, Convert.ToInt32(_InformalHeaderId));

                                this.rgMain.DataSource = courses;
                                this.rgMain.DataBind();

                            }

                        }


                    }

                    break;
            } // end switch

            // Reached after every path except the missing-sort-order return, so the add window
            // closes whether the insert ran, was skipped as a duplicate, or failed.
            this.rwAddCourse.Visible = false;
        } // end SaveCourse_Command

        /// <summary>
        /// Handles three commands: open the shared window for adding, open it to edit one link's
        /// sort order, or go to the associations page. Only the edit and association cases use the
        /// command argument.
        /// </summary>
        protected void SetupAddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            switch (e.CommandName)
            {
                case "SetupAddItem":

                    /* ======================================
                   * Empty out validation messages
                   * ====================================== */
                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";

                    btnInsertUpdate.Text = "Insert";
                    // The same window and button serve add and edit; the button's CommandName
                    // tells AddEdit_Command which action was requested.
                    btnInsertUpdate.CommandName = "PerformInsert";

                    this.rwAddEdit.Title = "Add Course";
                    this.rwAddEdit.VisibleOnPageLoad = true;
                    this.rwAddEdit.Visible = true;

                    this.rwAddCourse.VisibleOnPageLoad = false;
                    this.rwAddCourse.Visible = false;

                    break;
                case "SetupEditItem":

                    /* ======================================
                     * Empty out validation messages
                     * ====================================== */
                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";

                    // Both stay 0 if the link lookup returns null, in which case GetCourse is
                    // called with 0.
                    int courseId = 0;
                    int sortOrder = 0;

                    if (this.SelectedCourseType.Value == "1")
                    {
                        // For a formal link the course id comes from CourseId. For an informal
                        // link it comes from ID2. The edit window opens only if that course is
                        // found.
                        var formalCourse = bl.GetFormalCourse(Convert.ToInt32(e.CommandArgument.ToString()));
                        if (formalCourse != null)
                        {
                            courseId = formalCourse.CourseId;
                            sortOrder = formalCourse.SortOrder;
                        }

                    }
                    else
                    {
                        var informalCourse = bl.GetInformalCourse(Convert.ToInt32(e.CommandArgument.ToString()));
                        if (informalCourse != null)
                        {
                            courseId = informalCourse.ID2;
                            sortOrder = informalCourse.SortOrder;
                        }
                    }

                    var course = bl.GetCourse(courseId);

                    if (course != null)
                    {
                        // hdnID keeps the link id from the command argument. The update itself
                        // reads the id from the session value set below.
                        this.hdnID.Value = e.CommandArgument.ToString();
                        this.txtSortOrder.Text = sortOrder.ToString();

                        // Switches the shared button to update mode, which AddEdit_Command
                        // handles.
                        btnInsertUpdate.Text = "Update";
                        btnInsertUpdate.CommandName = "PerformUpdate";

                        this.rwAddEdit.Title = "Edit Association Sort Order";
                        this.rwAddEdit.VisibleOnPageLoad = true;
                        this.rwAddEdit.Visible = true;

                        this.rwAddCourse.VisibleOnPageLoad = false;
                        this.rwAddCourse.Visible = false;
                    }

                    // The sender must be a LinkButton inside a grid row. Its NamingContainer is
                    // that row, and the row's FormalOrInformalCourseId data key identifies the
                    // link to update. This runs even when the course lookup failed and the window
                    // stayed closed.
                    LinkButton linkButton = (LinkButton)sender;

                    Telerik.Web.UI.GridDataItem dataItem = linkButton.NamingContainer as Telerik.Web.UI.GridDataItem;

                    int formalOrInformalCourseId = Convert.ToInt32(dataItem.GetDataKeyValue("FormalOrInformalCourseId").ToString());

                    // Stored as a string in session; AddEdit_Command converts it back for the
                    // update. Session is per user, so it holds the row most recently opened for
                    // editing.
                    Session["FormalOrInformalCourseId"] = formalOrInformalCourseId.ToString();
                    break;
                case "SetupAssocationItem":

                    // Passes the course id and the grid's page size and page index through session
                    // to ManageAssociations.aspx. TableId2 to TableId4 are overwritten with empty
                    // strings so values from an earlier visit do not remain.
                    this.SelectedCourseId.Value = e.CommandArgument.ToString();

                    Session["FromPage"] = "AddEditAssociation";
                    Session["TableId1"] = this.SelectedCourseId.Value;
                    Session["TableId2"] = "";
                    Session["TableId3"] = "";
                    Session["TableId4"] = "";

                    Session["Filter9"] = rgMain.PageSize;
                    Session["Filter10"] = rgMain.CurrentPageIndex;

                    // Redirect with only a URL ends the response, so the break below is not
                    // reached.
                    Response.Redirect("ManageAssociations.aspx");
                break;
            } // end switch
        } // end SetupAddEdit_Command

        /// <summary>
        /// Deletes one link by the id in the command argument, choosing the formal or informal
        /// delete by the saved course type. The boolean result only decides which message is shown.
        /// </summary>
        protected void Delete_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            bool retValue = false;

            switch (e.CommandName)
            {
                case "Delete":

                    // Any course type other than "1" uses the informal delete.
                    if (this.SelectedCourseType.Value == "1")
                    {
                        retValue = bl.DeleteFormalCourse(Convert.ToInt32(e.CommandArgument.ToString()));
                    }
                    else
                    {
                        retValue = bl.DeleteInformalCourse(Convert.ToInt32(e.CommandArgument.ToString()));
                    }

                    if (retValue)
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Course association successfully deleted</span></div></div></div><br />";
                    }
                    else
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Course association failed to delete</span></div></div></div><br />";
                    }

                    break;
            } // switch
        } // end Delete_Command
        #endregion

        #region  ..RadGrid.Events..
        /// <summary>
        /// Supplies the grid's data when the grid asks for it on a postback, such as a page change
        /// or the Rebind after an update. It relies on Page_Load having restored the filter fields
        /// from the hidden fields. On the first request nothing is assigned, which matches the
        /// hidden grid.
        /// </summary>
        protected void rgMain_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            if (this.Page.IsPostBack)
            {
                List<CourseItem> courses =
                    ReturnCoursesBySearch(_CourseType, _PositionType, _LeadershipLevel,
                                            _BrandCategory, _Continent, _PerformanceContribution, _Competency,
                                            "", _OnlineLearning, Convert.ToInt32(_InformalHeaderId));

                this.rgMain.DataSource = courses;

            }
        } // end rgMain_NeedDataSource
        // End main grid's events

        protected void rgMain_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            // A larger page size can leave the old index past the last page. Example: 50 rows at
            // page index 4 with size 10 become a single page at size 50, so the index returns to
            // 0.
            rgMain.CurrentPageIndex = 0;  //  set current page to first record
        } // rgMain_PageSizeChanged

        /// <summary>
        /// Each export command hides the columns at indexes 1, 2 and 3 before the export renders,
        /// so the exported file leaves them out. They are chosen by position, so reordering columns
        /// in the markup changes which ones are hidden.
        /// </summary>
        protected void rgMain_ItemCommand(object source, GridCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "ExportToExcel":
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
            } // end switch
        } // rgMain_ItemCommand

        // Use HTMLExporting to set up settings for Excel output
        protected void rgMain_HTMLExporting(object sender, GridHTMLExportingEventArgs e)
        {
            // The export's content type tells Excel output from Word output.
            if (Response.ContentType.Contains("excel"))
            {
                // Excel output gets landscape printing from the mso page style, plus worksheet
                // print options in XmlOptions.
                e.Styles.Append("<!--table @page { mso-page-orientation:landscape;} -->");

                e.XmlOptions = "<xml><x:ExcelWorkbook><x:ExcelWorksheets><x:ExcelWorksheet><x:WorksheetOptions><x:Print><x:ValidPrinterInfo/></x:Print></x:WorksheetOptions></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>";
            }
            else if (Response.ContentType.Contains("word"))
            {
                //  Can use following syntax for predefined html section styles if needed
                //  Can apply predefined sections using the HTMLExporting event for a Word Document
                //  need syntax @page Section1 {...}; div.Section1 {page:Section1;}
                e.Styles.Append("<!-- @page WordSection1 { size: 297mm 210mm; }" + "div.WordSection1 {page:WordSection1;} -->");
            }
        }

        /// <summary>
        /// Wraps the Word body in a div with class WordSection1 so the 297 by 210 mm page rule
        /// added in rgMain_HTMLExporting applies to the whole document. The two replacements open
        /// and close the div, so both must match for the markup to stay balanced.
        /// </summary>
        protected void rgMain_GridExporting(object sender, GridExportingArgs e)
        {
            if (e.ExportType == ExportType.Word)
            {
                // Replace returns a new string, so each result is assigned back to ExportOutput.
                e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
                e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
            }
        }
        #endregion
        /// <summary>
        /// Saves a new sort order for one link. The link id comes from the session value set by
        /// SetupAddEdit_Command's edit case, not from hdnID, so the edit window must have been
        /// opened first in this session. Course type "1" updates a formal link and "2" an informal
        /// one. Any other type leaves the result false and shows the failure message.
        /// </summary>
        protected void AddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();

            string sortOrder = "";

            switch (e.CommandName)
            {
                case "PerformUpdate":

                    bool retValue = false;

                    // Text is read first but is replaced by Value whenever Value is set. An empty
                    // box leaves Value null, and processing stops below.
                    sortOrder = this.txtSortOrder.Text;

                    if (this.txtSortOrder.Value != null)
                    {
                        sortOrder = this.txtSortOrder.Value.ToString();
                    }
                    else
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please enter a sort order (1 - 1000)</span></div></div></div><br />";
                        this.btnInsertUpdate.Enabled = true;
                        this.rwAddEdit.VisibleOnPageLoad = true;
                        this.rwAddEdit.Visible = true;
                        // The break skips the re-enable and close steps at the end, so the window
                        // stays open with its message.
                        break;
                    }

                    if (this.SelectedCourseType.Value == "1")
                    {
                        retValue = bl.UpdateFormalCourse(
                                                            Convert.ToInt32(Session["FormalOrInformalCourseId"]),
                                                            Convert.ToInt32(sortOrder),
                                                            true);
                    }
                    else if (this.SelectedCourseType.Value == "2")
                    {
                        retValue = bl.UpdateInformalCourse(
                                                            Convert.ToInt32(Session["FormalOrInformalCourseId"]),
                                                            Convert.ToInt32(sortOrder),
                                                            true);
                    }

                    // Rebind raises rgMain_NeedDataSource, which re-queries with the restored
                    // filter so the new order appears.
                    if (retValue)
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Course&nbsp;successfully&nbsp;updated</span></div></div></div><br />";

                        //  Rebind the grid
                        this.rgMain.Rebind();
                    }
                    else
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Course&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                    }

                    // The button was disabled in the browser on click by the onclick script added
                    // in Page_Load, so it is re-enabled before the window closes.
                    this.btnInsertUpdate.Enabled = true;
                    this.rwAddEdit.Visible = false;
                    break;
            } // end switch
        }
    }
} // end namespace
