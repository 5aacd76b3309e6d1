/*
 * Drives a two-step course-picking page. In step one the position type, leadership level, brand
 * category and continent lists cascade: each change handler records a usage count and reloads the
 * lists below it, and types 2 and 3 replace the category and continent lists with images and fixed
 * ids kept in Session. In step two the performance contribution and competency lists lead to
 * formal and informal course checkbox lists, built as HTML from resource templates. Ticked courses
 * live in Session["CourseList"], filed under the pair held in Session["PerformanceContributionId"]
 * and Session["CompetencyId"], so SaveChecked must run on a postback before that pair changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using QuaraDor.Business;
using QuaraDor.Properties;

namespace QuaraDor
{
    public partial class Home : WebpageBase
    {
        #region methods

        /// <summary>
        /// Builds the step-one lists on the first request. The type list is bound first; then the
        /// dependent loaders run in cascade order with nothing chosen, so each reads type 0 (and
        /// level, category and continent 0) and binds whatever the business layer returns for those
        /// zero ids.
        /// </summary>
        private void LoadData()
        {
            BusinessLayer bLayer = new BusinessLayer();

            List<DropDownListItem> competencyTypes = bLayer.GetPositionTypes();
            ddlCompetencyType.DataSource = competencyTypes;
            ddlCompetencyType.DataTextField = "Name";
            ddlCompetencyType.DataValueField = "ID";
            ddlCompetencyType.DataBind();
            // The placeholder's empty value is what the loaders and handlers test with
            // string.IsNullOrEmpty to mean nothing chosen; it is inserted after DataBind so it
            // sits above the bound items.
            ddlCompetencyType.Items.Insert(0, new ListItem("Select Position Type", ""));
            ddlCompetencyCategory.Visible = true;
            ddlContinent.Visible = true;
            // Order matters here: each later loader reads the selections of the lists loaded
            // before it.
            LoadCompetencyLevel();
            LoadCompetencyCategory();
            LoadContinent();
            LoadPerformanceContribution();
        }

        /// <summary>
        /// Turns the course checkboxes posted with this request into Session["CourseList"] entries
        /// for the pair currently in Session, replacing whatever that pair held before. Callers run
        /// it before they store a new pair, since the posted ticks belong to the lists rendered for
        /// the old one. With onsubmit true it also inserts a guide record and one count row per
        /// distinct group of ticked courses; with false it only updates the list.
        /// </summary>
        private void SaveChecked(bool onsubmit)
        {
            BusinessLayer bLayer = new BusinessLayer();
            List<CourseItem> formalListItems = new List<CourseItem>();
            List<DropDownListItem> informalListItems = new List<DropDownListItem>();

            DropDownListItem informalItem = null;
            CourseItem formalItem = null;
            DropDownListItem informalHeader = null;

            string allValues = string.Empty;
            string[] splitCheckBoxValues = null;
            int formalLinkId, informalLinkId;

            // Only ticked boxes are posted, so an unticked box leaves no key, and a pair whose
            // boxes were all cleared ends up with no entries once the removal below runs.
            foreach (string key in Request.Form.Keys)
            {
                // The informal prefix never passes this test, since an "i" sits between "checkbox"
                // and the dash, so each key takes at most one branch.
                if (key.Contains("checkbox-"))
                {
                    // Form keys are "checkbox-" plus the rendered ID plus one trailing character,
                    // so Substring(9, Length - 10) drops the 9-char prefix and that last
                    // character. For "checkbox-1|42]" this gives "1|42"; the part after the pipe
                    // is the formal link ID and the part before it is the header ID.
                    allValues = key.Substring(9, key.Length - 10);
                    splitCheckBoxValues = allValues.Split('|');
                    // Only the second part is read here. A key with no pipe, or with a second part
                    // that is not a number, makes this line throw.
                    formalLinkId = Convert.ToInt32(splitCheckBoxValues[1]);
                    formalItem = bLayer.GetFormalCourse(formalLinkId);
                    formalListItems.Add(formalItem);
                }
                else if (key.Contains("checkboxi-"))
                {
                    // The informal prefix "checkboxi-" is 10 characters, one more than the formal
                    // one, so the offsets are 10 and Length - 11. The "header|course" layout is
                    // the same, and the second part is the informal link ID.
                    allValues = key.Substring(10, key.Length - 11);
                    splitCheckBoxValues = allValues.Split('|');
                    informalLinkId = Convert.ToInt32(splitCheckBoxValues[1]);

                    informalItem = bLayer.GetInformalCourse(informalLinkId);
                    informalListItems.Add(informalItem);
                }
            }            

            // loop through Session and remove currently selected items inside current PerformanceContribution and Competency
            for (int i = 0; i < ((List<UserCourseItem>)Session["CourseList"]).Count; i++)
            {
                if (((List<UserCourseItem>)Session["CourseList"])[i].PerformanceContributionId == Convert.ToInt32(Session["PerformanceContributionId"]) && 
                    ((List<UserCourseItem>)Session["CourseList"])[i].CompetencyId == Convert.ToInt32(Session["CompetencyId"]))
                {
                    ((List<UserCourseItem>)Session["CourseList"]).Remove(((List<UserCourseItem>)Session["CourseList"])[i]);
                    // Remove shifts later entries down one place, so the index steps back to
                    // examine the entry that moved into slot i. Example: with matches at 2 and 3,
                    // removing 2 moves the old 3 into slot 2, and i-- keeps it from being skipped.
                    i--;
                }
            }            

            // These names are fetched once for the pair and copied onto every new entry below as
            // display text.
            DropDownListItem performanceContribution = bLayer.GetPerformanceContribution(Convert.ToInt32(Session["PerformanceContributionId"]));
            DropDownListItem competency = bLayer.GetCompetency(Convert.ToInt32(Session["CompetencyId"]));

            // The -1 stays only when onsubmit is false, and then no count row is written, so it
            // never reaches InsertUserGuideCount.
            int userGuideID = -1;
            if (onsubmit)
            {                
                userGuideID = bLayer.InsertUserGuide();
            }
            UserCourseItem userItem = null;
            List<string> userGuideCounts = new List<string>();
            // Holds the count keys already written in this call; it starts empty on each call, so
            // duplicates are suppressed within one save, not across saves.
            bool alreadyCounted = false;
            string countKey = "";

            foreach (CourseItem ci in formalListItems)
            {
                userItem = new UserCourseItem();
                userItem.CourseId = ci.FormalOrInformalCourseId;
                userItem.CompetencyId = Convert.ToInt32(Session["CompetencyId"]);
                userItem.PerformanceContributionId = Convert.ToInt32(Session["PerformanceContributionId"]);
                userItem.Formal = true;
                userItem.PerformanceContribution = performanceContribution.Name;
                userItem.Competency = competency.Name;
                userItem.Course = ci.Description;

                if (onsubmit)
                {
                    alreadyCounted = false;
                    // The key joins kind, type, level, category, continent, pair and the
                    // OnlineLearning flag, so formal courses give at most two count rows per save,
                    // one per flag value. Example: type 1, level 4, category 2, continent 3, pair
                    // 10 and 20 and an online course give "Formal|1|4|2|3|10|20|True".
                    countKey = "Formal";
                    countKey = countKey + "|" + ddlCompetencyType.SelectedValue;
                    countKey = countKey + "|" + ddlCompetencyLevel.SelectedValue;
                    countKey = countKey + "|" + Session["BrandCategoryId"];
                    countKey = countKey + "|" + Session["ContinentId"];
                    countKey = countKey + "|" + Session["PerformanceContributionId"].ToString();
                    countKey = countKey + "|" + Session["CompetencyId"].ToString();
                    countKey = countKey + "|" + ci.OnlineLearning.ToString();

                    // A match means this group's row was already written in this call, so the
                    // course is still stored below but not counted again.
                    foreach (string s in userGuideCounts)
                    {
                        if (s == countKey)
                        {
                            alreadyCounted = true;
                            break;
                        }
                    }
                    if (!alreadyCounted)
                    {
                        // Kind 1 marks a formal row, and the trailing 0 fills the place informal
                        // rows use for their header ID. For type 3 the level is the fixed item
                        // with value 14.
                        bLayer.InsertUserGuideCount(userGuideID, Convert.ToInt32(ddlCompetencyType.SelectedValue), Convert.ToInt32(ddlCompetencyLevel.SelectedValue), Convert.ToInt32(Session["BrandCategoryId"]), Convert.ToInt32(Session["ContinentId"]), Convert.ToInt32(Session["PerformanceContributionId"]), Convert.ToInt32(Session["CompetencyId"]), 1, ci.OnlineLearning, 0);
                        userGuideCounts.Add(countKey);
                    }

                }

                ((List<UserCourseItem>)Session["CourseList"]).Add(userItem);
            }

            // Informal entries store the item's ID as CourseId and its Name as title, with Formal
            // false so the render filter keeps them apart from formal links with the same number.
            foreach (DropDownListItem dli in informalListItems)
            {
                userItem = new UserCourseItem();
                userItem.CourseId = dli.ID;
                userItem.CompetencyId = Convert.ToInt32(Session["CompetencyId"]);
                userItem.PerformanceContributionId = Convert.ToInt32(Session["PerformanceContributionId"]);
                userItem.Formal = false;
                userItem.PerformanceContribution = performanceContribution.Name;
                userItem.Competency = competency.Name;
                userItem.Course = dli.Name;

                informalHeader = bLayer.GetInformalCourseHeader(dli.ID);
                if (onsubmit)
                {
                    alreadyCounted = false;
                    // Informal keys end with the header ID instead of an online flag, so one count
                    // row is written per informal header that has at least one ticked course.
                    countKey = "Informal";
                    countKey = countKey + "|" + ddlCompetencyType.SelectedValue;
                    countKey = countKey + "|" + ddlCompetencyLevel.SelectedValue;
                    countKey = countKey + "|" + Session["BrandCategoryId"];
                    countKey = countKey + "|" + Session["ContinentId"];
                    countKey = countKey + "|" + Session["PerformanceContributionId"].ToString();
                    countKey = countKey + "|" + Session["CompetencyId"].ToString();
                    countKey = countKey + "|" + informalHeader.ID.ToString();

                    foreach (string s in userGuideCounts)
                    {
                        if (s == countKey)
                        {
                            alreadyCounted = true;
                            break;
                        }
                    }
                    if (!alreadyCounted)
                    {
                        // Kind 2 marks an informal row; online is passed as false and the header
                        // ID fills the last argument.
                        bLayer.InsertUserGuideCount(userGuideID, Convert.ToInt32(ddlCompetencyType.SelectedValue), Convert.ToInt32(ddlCompetencyLevel.SelectedValue), Convert.ToInt32(Session["BrandCategoryId"]), Convert.ToInt32(Session["ContinentId"]), Convert.ToInt32(Session["PerformanceContributionId"]), Convert.ToInt32(Session["CompetencyId"]), 2, false, informalHeader.ID);
                        userGuideCounts.Add(countKey);
                    }
                }

                ((List<UserCourseItem>)Session["CourseList"]).Add(userItem);
            }
        }

        /// <summary>
        /// Rebuilds the leadership level list for the chosen type. Type 3 gets one fixed level,
        /// also fixes category and continent, hides steps two to four and shows Continue at once,
        /// so that path goes straight from the type list to Continue. Any other type, including 0
        /// for the placeholder, binds the levels the business layer returns for it.
        /// </summary>
        private void LoadCompetencyLevel()
        {
            #region variables

            BusinessLayer bLayer = new BusinessLayer();
            List<DropDownListItem> competencyLevels = null; 

            int typeid = 0;

            if (!string.IsNullOrEmpty(ddlCompetencyType.SelectedValue))
                typeid = Convert.ToInt32(ddlCompetencyType.SelectedValue);
            #endregion

            if (typeid == 3)
            {
                // Inserted at index 0 and selected, so ddlCompetencyLevel.SelectedValue reads "14"
                // for the loaders that follow, even though the list itself is hidden behind the
                // image.
                ddlCompetencyLevel.Items.Insert(0, new ListItem(Resources.AdminProPositionText, "14"));
                ddlCompetencyLevel.SelectedIndex = 0;
                ddlCompetencyLevel.Enabled = false;
                imgCompetencyLevel.Visible = true;
                ddlCompetencyLevel.Visible = false;

                // Set default for AdminPro
                Session["BrandCategoryId"] = "6";
                imgCompetencyCategory.Visible = true;
                ddlCompetencyCategory.Visible = false;

                // These Session values take the place of the hidden category and continent lists;
                // LoadPerformanceContribution, LoadCompetencies and the course loaders read them
                // from Session.
                Session["ContinentId"] = "7";
                imgContinent.Visible = true;
                ddlContinent.Visible = false;

                selectTwo.Visible = false;
                selectThree.Visible = false;
                selectFour.Visible = false;
                // This runs after the type handler has hidden Continue, so for type 3 Continue
                // ends up visible.
                continueBtn.Visible = true;
            }
            else
            {
                // Restores the lists that type 3 replaced with images; type 2 hides category and
                // continent again in LoadCompetencyCategory.
                imgCompetencyLevel.Visible = false;
                ddlCompetencyLevel.Visible = true;
                ddlCompetencyLevel.Enabled = true;

                imgCompetencyCategory.Visible = false;
                ddlCompetencyCategory.Visible = true;

                imgContinent.Visible = false;
                ddlContinent.Visible = true;
                competencyLevels = bLayer.GetLeadershipLevels(typeid);
                ddlCompetencyLevel.DataSource = competencyLevels;
                ddlCompetencyLevel.DataTextField = "Name";
                ddlCompetencyLevel.DataValueField = "ID";
                ddlCompetencyLevel.DataBind();
                ddlCompetencyLevel.Items.Insert(0, new ListItem("Select Leadership Level", ""));
            }
        }

        /// <summary>
        /// Rebuilds the brand category list from the chosen type and level. Type 2 puts fixed
        /// category and continent ids in Session and shows the images; types 0 and 1 bind the
        /// categories for the type and level; type 3 matches neither branch and keeps what
        /// LoadCompetencyLevel set.
        /// </summary>
        private void LoadCompetencyCategory()
        {
            #region variables

            BusinessLayer bLayer = new BusinessLayer();
            List<DropDownListItem> competencyCategories = null;

            int typeid = 0;
            int levelid = 0;
            #endregion

            if (!string.IsNullOrEmpty(ddlCompetencyType.SelectedValue))
                typeid = Convert.ToInt32(ddlCompetencyType.SelectedValue);

            if (!string.IsNullOrEmpty(ddlCompetencyLevel.SelectedValue))
                levelid = Convert.ToInt32(ddlCompetencyLevel.SelectedValue);

            if (typeid == 2)
            {
                Session["BrandCategoryId"] = "5";
                imgCompetencyCategory.Visible = true;
                ddlCompetencyCategory.Visible = false;

                Session["ContinentId"] = "6";
                imgContinent.Visible = true;
                ddlContinent.Visible = false;

                // After a type change the level list was just rebound to its placeholder, so
                // levelid is 0 and the later steps stay hidden; once the level handler calls in
                // again with a chosen level, step four and Continue appear.
                if (levelid > 0)
                {
                    selectFour.Visible = true;
                    continueBtn.Visible = true;
                }
            }
            else if (typeid < 2)
            {
                imgCompetencyCategory.Visible = false;
                ddlCompetencyCategory.Visible = true;

                imgContinent.Visible = false;
                ddlContinent.Visible = true;

                competencyCategories = bLayer.GetBrandCategories(typeid, levelid);
                ddlCompetencyCategory.DataSource = competencyCategories;
                ddlCompetencyCategory.DataTextField = "Name";
                ddlCompetencyCategory.DataValueField = "ID";
                ddlCompetencyCategory.DataBind();
                ddlCompetencyCategory.Items.Insert(0, new ListItem("Select Brand Category", ""));
            }
        }

        /// <summary>
        /// Rebinds the continent list from type, level and category for types 0 and 1 only. Types 2
        /// and 3 leave it as it is, since it is hidden and their continent lives in Session.
        /// </summary>
        private void LoadContinent()
        {
            #region variables

            BusinessLayer bLayer = new BusinessLayer();
            List<DropDownListItem> continents = null;

            int typeid = 0;
            int levelid = 0;
            int categoryid = 0;

            #endregion

            if (!string.IsNullOrEmpty(ddlCompetencyType.SelectedValue))
                typeid = Convert.ToInt32(ddlCompetencyType.SelectedValue);

            if (!string.IsNullOrEmpty(ddlCompetencyLevel.SelectedValue))
                levelid = Convert.ToInt32(ddlCompetencyLevel.SelectedValue);

            if (!string.IsNullOrEmpty(ddlCompetencyCategory.SelectedValue))
                categoryid = Convert.ToInt32(ddlCompetencyCategory.SelectedValue);


            if (typeid < 2)
            {
                continents = bLayer.GetContinents(typeid, levelid, categoryid);
                ddlContinent.DataSource = continents;
                ddlContinent.DataTextField = "Name";
                ddlContinent.DataValueField = "ID";
                ddlContinent.DataBind();
                ddlContinent.Items.Insert(0, new ListItem("Select a Continent", ""));
            }
        }        

        /// <summary>
        /// Binds the step-two performance contribution list from all four step-one choices, then
        /// adds the placeholder. It runs on each step-one change and again when step two opens or
        /// restarts.
        /// </summary>
        private void LoadPerformanceContribution()
        {
            #region variables

            BusinessLayer bLayer = new BusinessLayer();
            List<DropDownListItem> performanceContributions = null;

            int typeid = 0;
            int levelid = 0;
            int categoryid = 0;
            int continentid = 0;

            #endregion

            if (!string.IsNullOrEmpty(ddlCompetencyType.SelectedValue))
                typeid = Convert.ToInt32(ddlCompetencyType.SelectedValue);

            if (!string.IsNullOrEmpty(ddlCompetencyLevel.SelectedValue))
                levelid = Convert.ToInt32(ddlCompetencyLevel.SelectedValue);

            if (!string.IsNullOrEmpty(ddlCompetencyCategory.SelectedValue))
                categoryid = Convert.ToInt32(ddlCompetencyCategory.SelectedValue);

            if (!string.IsNullOrEmpty(ddlContinent.SelectedValue))
                continentid = Convert.ToInt32(ddlContinent.SelectedValue);

            // Types 2 and 3 hide both lists, which may still hold an earlier type's choice, and
            // keep their fixed values in Session.
            if (typeid >= 2)
            {
                categoryid = Convert.ToInt32(Session["BrandCategoryId"]);
                continentid = Convert.ToInt32(Session["ContinentId"]);
            }

            performanceContributions = bLayer.GetPerformanceContributions(typeid, levelid, categoryid, continentid);

            ddlPerformanceContribution.DataSource = performanceContributions;
            ddlPerformanceContribution.DataTextField = "Name";
            ddlPerformanceContribution.DataValueField = "ID";
            ddlPerformanceContribution.DataBind();
            ddlPerformanceContribution.Items.Insert(0, new ListItem("Select a Performance Contribution", ""));
        }

        /// <summary>
        /// Binds the competency list for the chosen performance contribution. Unlike the earlier
        /// loaders it reads category and continent only from Session, which the category and
        /// continent handlers and the type 2 and 3 branches fill; ToString is called on both keys,
        /// so Session must hold them before this runs.
        /// </summary>
        private void LoadCompetencies()
        {
            #region variables

            BusinessLayer bLayer = new BusinessLayer();
            List<DropDownListItem> competencies = null;

            int typeid = 0;
            int levelid = 0;
            int categoryid = 0;
            int continentid = 0;
            int performanceContributionId = 0;

            #endregion

            if (!string.IsNullOrEmpty(ddlCompetencyType.SelectedValue))
                typeid = Convert.ToInt32(ddlCompetencyType.SelectedValue);

            if (!string.IsNullOrEmpty(ddlCompetencyLevel.SelectedValue))
                levelid = Convert.ToInt32(ddlCompetencyLevel.SelectedValue);

            if (!string.IsNullOrEmpty(Session["BrandCategoryId"].ToString()))
                categoryid = Convert.ToInt32(Session["BrandCategoryId"].ToString());

            if (!string.IsNullOrEmpty(Session["ContinentId"].ToString()))
                continentid = Convert.ToInt32(Session["ContinentId"].ToString());

            if (!string.IsNullOrEmpty(ddlPerformanceContribution.SelectedValue))
                performanceContributionId = Convert.ToInt32(ddlPerformanceContribution.SelectedValue);

            competencies = bLayer.GetPerformanceContributionCompetencies(typeid, levelid, categoryid, continentid, performanceContributionId);

            ddlCompetency.DataSource = competencies;
            ddlCompetency.DataTextField = "Name";
            ddlCompetency.DataValueField = "ID";
            ddlCompetency.DataBind();
            ddlCompetency.Items.Insert(0, new ListItem("Select a Competency", ""));
        }

        /// <summary>
        /// Renders the formal course checkboxes as one HTML string into FormalCourseList. Two fixed
        /// headers split the courses by the online flag passed to GetFormalCourses; each header
        /// with courses adds the header template, one course template per course with [ID], [Title]
        /// and [Checked] filled in, and the bottom template. Boxes are pre-ticked from
        /// Session["CourseList"], which is how earlier choices for the same pair reappear.
        /// </summary>
        private void LoadFormalCourses()
        {
            #region variables

            BusinessLayer bLayer = new BusinessLayer();

            int typeid = 0;
            int levelid = 0;
            int categoryid = 0;
            int continentid = 0;
            int performanceContributionId = 0;
            int competencyId = 0;

            #endregion

            if (!string.IsNullOrEmpty(ddlCompetencyType.SelectedValue))
                typeid = Convert.ToInt32(ddlCompetencyType.SelectedValue);

            if (!string.IsNullOrEmpty(ddlCompetencyLevel.SelectedValue))
                levelid = Convert.ToInt32(ddlCompetencyLevel.SelectedValue);

            if (!string.IsNullOrEmpty(Session["BrandCategoryId"].ToString()))
                categoryid = Convert.ToInt32(Session["BrandCategoryId"]);

            if (!string.IsNullOrEmpty(Session["ContinentId"].ToString()))
                continentid = Convert.ToInt32(Session["ContinentId"]);

            if (!string.IsNullOrEmpty(ddlPerformanceContribution.SelectedValue))
                performanceContributionId = Convert.ToInt32(ddlPerformanceContribution.SelectedValue);

            if (!string.IsNullOrEmpty(ddlCompetency.SelectedValue))
                competencyId = Convert.ToInt32(ddlCompetency.SelectedValue);
            
            // Header IDs 1 and 2 become the first part of each box ID and the group argument of
            // the SelectAll and DeselectAll calls.
            List<DropDownListItem> formalCourseHeaders = new List<DropDownListItem>();

            DropDownListItem formalCourseHeader = new DropDownListItem();
            formalCourseHeader.ID = 1;
            formalCourseHeader.Name = "Instructor-Led Training";
            formalCourseHeaders.Add(formalCourseHeader);

            formalCourseHeader = new DropDownListItem();
            formalCourseHeader.ID = 2;
            formalCourseHeader.Name = "Online Learning";
            formalCourseHeaders.Add(formalCourseHeader);

            FormalCourseList.Text = "";
            string allItems = "";
            string courseItem = "";
            bool showLinkInformation = false;

            List<CourseItem> formalCourses = null;
            foreach (DropDownListItem header in formalCourseHeaders)
            {
                showLinkInformation = false;
                if (header.ID == 1)
                {
                    formalCourses = bLayer.GetFormalCourses(typeid, levelid, categoryid, continentid, performanceContributionId, competencyId, false);
                }
                else
                {
                    formalCourses = bLayer.GetFormalCourses(typeid, levelid, categoryid, continentid, performanceContributionId, competencyId, true);
                }

                // A header with no courses adds nothing, not even its heading or its bottom
                // template.
                if (formalCourses != null && formalCourses.Count > 0)
                {
                    allItems += Resources.FormalCourseHeader.Replace("[CourseHeader]", header.Name);
                    // Replace runs over the whole string built so far, but earlier headers'
                    // placeholders are already filled, so only this header's are left to replace.
                    allItems = allItems.Replace("[SelectAllClick]", "SelectAll('" + header.ID + "', true)");
                    allItems = allItems.Replace("[DeselectAllClick]", "DeselectAll('" + header.ID + "', true)");
                }

                foreach (CourseItem localItem in formalCourses)
                {
                    courseItem = Resources.FormalCourse;
                    // The box ID is the header ID and the course link ID joined by a pipe, the
                    // layout SaveChecked splits. Example: course 42 under the online header gives
                    // "2|42".
                    courseItem = courseItem.Replace("[ID]", header.ID + "|" + localItem.FormalOrInformalCourseId.ToString());
                    courseItem = courseItem.Replace("[Title]", localItem.Description);

                    // showLinkInformation is reset for each header, so the link notice is added
                    // only under a header whose own courses have a link.
                    if (localItem.Description.Contains("<a") && !showLinkInformation)
                        showLinkInformation = true;

                    // A box is ticked if its link is in the list for the pair being shown. The
                    // list's CourseId holds the link ID, so the kind is compared too: formal and
                    // informal link IDs overlap. An empty list choice shows the courses of every
                    // pair, and SaveChecked files the ticks under the Session pair alone.
                    List<UserCourseItem> userCourseItems = ((List<UserCourseItem>)Session["CourseList"])
                                               .Where(u => u.Formal && u.CourseId == localItem.FormalOrInformalCourseId && u.PerformanceContributionId == Convert.ToInt32(Session["PerformanceContributionId"]) && u.CompetencyId == Convert.ToInt32(Session["CompetencyId"]))
                                               .ToList();

                    bool foundItem = false;

                    // Any matching entry ticks the box; more than one match changes nothing.
                    if (userCourseItems != null && userCourseItems.Count > 0)
                    {
                        foundItem = true;
                    }

                    if (foundItem)
                        courseItem = courseItem.Replace("[Checked]", "checked=\"checked\"");
                    else
                        courseItem = courseItem.Replace("[Checked]", "");

                    allItems += courseItem;
                }

                if (formalCourses != null && formalCourses.Count > 0)
                {
                    string linkMessage = "";

                    if (showLinkInformation)
                        linkMessage = Resources.LinkInformation;

                    // The message placeholder must be filled before the next header is appended;
                    // otherwise the next header's Replace would fill this one too, with that
                    // header's message.
                    allItems = allItems.Replace("[LinksMessage]", linkMessage);
                    allItems = allItems + Resources.FormalCourseHeaderBottom;
                }
            }
            FormalCourseList.Text = allItems;
        }

        /// <summary>
        /// Renders the informal course checkboxes into InformalCourseList the same way
        /// LoadFormalCourses does, except that the headers come from the business layer for the
        /// current choices and each course may be followed by its bullet list. The header ID again
        /// forms the first part of each box ID.
        /// </summary>
        private void LoadInformalCourses()
        {
            #region variables

            BusinessLayer bLayer = new BusinessLayer();

            int typeid = 0;
            int levelid = 0;
            int categoryid = 0;
            int continentid = 0;
            int performanceContributionId = 0;
            int competencyId = 0;

            #endregion

            if (!string.IsNullOrEmpty(ddlCompetencyType.SelectedValue))
                typeid = Convert.ToInt32(ddlCompetencyType.SelectedValue);

            if (!string.IsNullOrEmpty(ddlCompetencyLevel.SelectedValue))
                levelid = Convert.ToInt32(ddlCompetencyLevel.SelectedValue);

            if (!string.IsNullOrEmpty(Session["BrandCategoryId"].ToString()))
                categoryid = Convert.ToInt32(Session["BrandCategoryId"]);

            if (!string.IsNullOrEmpty(Session["ContinentId"].ToString()))
                continentid = Convert.ToInt32(Session["ContinentId"]);

            if (!string.IsNullOrEmpty(ddlPerformanceContribution.SelectedValue))
                performanceContributionId = Convert.ToInt32(ddlPerformanceContribution.SelectedValue);

            if (!string.IsNullOrEmpty(ddlCompetency.SelectedValue))
                competencyId = Convert.ToInt32(ddlCompetency.SelectedValue);

            List<DropDownListItem> lstInformalCourseHeaders = bLayer.GetInformalCourseHeaders(typeid, levelid, categoryid, continentid, performanceContributionId, competencyId);
            InformalCourseList.Text = "";
            string allItems = "";
            string courseItem = "";
            bool showLinkInformation = false;

            List<CourseItem> informalCourses = null;
            List<DropDownListItem> informalBullets = null;

            foreach (DropDownListItem header in lstInformalCourseHeaders)
            {
                showLinkInformation = false;
                informalCourses = bLayer.GetInformalCourses(typeid, levelid, categoryid, continentid, performanceContributionId, competencyId, header.ID);
                if (informalCourses != null && informalCourses.Count > 0)
                {
                    allItems += Resources.InformalCourseHeader.Replace("[CourseHeader]", header.Name);
                    // The second argument is false here and true for the formal groups, so the two
                    // kinds' calls differ even when header IDs are equal.
                    allItems = allItems.Replace("[SelectAllClick]", "SelectAll('" + header.ID + "', false)");
                    allItems = allItems.Replace("[DeselectAllClick]", "DeselectAll('" + header.ID + "', false)");
                }
                foreach (CourseItem localItem in informalCourses)
                {
                    courseItem = Resources.InformalCourse;
                    courseItem = courseItem.Replace("[ID]", header.ID + "|" + localItem.FormalOrInformalCourseId.ToString());
                    courseItem = courseItem.Replace("[Title]", localItem.Description);

                    if (localItem.Description.Contains("<a") && !showLinkInformation)
                        showLinkInformation = true;

                    List<UserCourseItem> userCourseItems = ((List<UserCourseItem>)Session["CourseList"])
                                               .Where(u => !u.Formal && u.CourseId == localItem.FormalOrInformalCourseId && u.PerformanceContributionId == Convert.ToInt32(Session["PerformanceContributionId"]) && u.CompetencyId == Convert.ToInt32(Session["CompetencyId"]))
                                               .ToList();

                    bool foundItem = false;

                    if (userCourseItems != null && userCourseItems.Count > 0)
                    {
                        foundItem = true;
                    }

                    if (foundItem)
                        courseItem = courseItem.Replace("[Checked]", "checked=\"checked\"");
                    else
                        courseItem = courseItem.Replace("[Checked]", "");

                    allItems += courseItem;

                    // Bullets are fetched for each course and placed right after that course's
                    // box, wrapped in the bullet list templates; a course without bullets gets no
                    // empty list.
                    informalBullets = bLayer.GetInformalBullets(localItem.FormalOrInformalCourseId);
                    if (informalBullets != null && informalBullets.Count > 0)
                    {
                        allItems += Resources.InformalBulletList;
                        string informalBullet = "";
                        foreach (DropDownListItem bullet in informalBullets)
                        {
                            informalBullet = Resources.InformalBulletItem;
                            informalBullet = informalBullet.Replace("[BulletTitle]", bullet.Name);
                            allItems += informalBullet;
                        }
                        allItems += Resources.InformalBulletListBottom;
                    }
                }

                if (informalCourses != null && informalCourses.Count > 0)
                {
                    string linkMessage = "";

                    if (showLinkInformation)
                        linkMessage = Resources.LinkInformation;

                    allItems = allItems.Replace("[LinksMessage]", linkMessage);
                    allItems = allItems + Resources.InformalCourseHeaderBottom;
                }
            }
            InformalCourseList.Text = allItems;
        }

        /// <summary>
        /// Each count wrapper creates its own BusinessLayer and passes the ID through; the handlers
        /// call them with a chosen, non-empty value or with the fixed type 2 ids.
        /// </summary>
        private void InsertCompetencyTypeCount(int CompetencyTypeId)
        {
            BusinessLayer bLayer = new BusinessLayer();

            bLayer.InsertCompetencyTypeCount(CompetencyTypeId);            
        }

        private void InsertCompetencyLevelCount(int CompetencyLevelId)
        {
            BusinessLayer bLayer = new BusinessLayer();

            bLayer.InsertCompetencyLevelCount(CompetencyLevelId);            
        }

        private void InsertCompetencyCategoryCount(int CompetencyCategoryId)
        {
            BusinessLayer bLayer = new BusinessLayer();

            bLayer.InsertCompetencyCategoryCount(CompetencyCategoryId);
        }

        private void InsertContinentCount(int ContinentId)
        {
            BusinessLayer bLayer = new BusinessLayer();

            bLayer.InsertContinentCount(ContinentId);
        }

        #endregion

        #region events

        /// <summary>
        /// Checks for a timed-out session on every request, then on the first request checks the
        /// login flag and builds step one. Postbacks do not rebuild the lists here, so the handlers
        /// below work with the selections made before the postback.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (CheckForSessionTimeout(false))
            {
                Response.Redirect("SessionTimeout.aspx");
            }

            if (!this.Page.IsPostBack)
            {
                // Convert.ToInt64 turns a missing entry into 0, so a session without the flag is
                // redirected; Response.Redirect ends the response, so a first request reaches
                // LoadData only when the flag holds a value other than 0 and 1.
                if (Convert.ToInt64(Session["LoggedIn"]) == 0)
                {
                    Response.Redirect("SessionTimeout.aspx");
                }
                else if (Convert.ToInt64(Session["LoggedIn"]) == 1)
                {
                    Response.Redirect("SessionTimeout.aspx");
                }

                LoadData();
            }

            // Exactly one of the two literals gets text, chosen by Session["Mobile"]; a missing
            // flag converts to false and gives the non-mobile text.
            if (!Convert.ToBoolean(Session["Mobile"]))
            {
                NonMobileViewPortText.Text = Resources.NonMobileViewPort;
                MobileViewPortText.Text = "";
            }
            else
            {
                MobileViewPortText.Text = Resources.MobileViewPort;
                NonMobileViewPortText.Text = "";
            }
        }

        /// <summary>
        /// Restarts step one below the type: later steps are hidden first, then the loaders reload
        /// levels, categories, continents and performance contributions. The level loader runs
        /// first because the others read the level it leaves selected, which is the placeholder, or
        /// 14 for type 3.
        /// </summary>
        protected void ddlCompetencyType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // The empty first item is not counted, and the next step stays hidden until a real
            // choice is made.
            selectTwo.Visible = !string.IsNullOrEmpty(ddlCompetencyType.SelectedValue);
            selectThree.Visible = false;
            selectFour.Visible = false;
            continueBtn.Visible = false;

            // The count is taken before the dependent lists reload.
            if (!string.IsNullOrEmpty(ddlCompetencyType.SelectedValue))
                InsertCompetencyTypeCount(Convert.ToInt32(ddlCompetencyType.SelectedValue));

            LoadCompetencyLevel();
            LoadCompetencyCategory();
            LoadContinent();
            LoadPerformanceContribution();
        }

        /// <summary>
        /// A level change hides the steps below it, counts the level and reloads the lists that
        /// depend on it.
        /// </summary>
        protected void ddlCompetencyLevel_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            selectThree.Visible = !string.IsNullOrEmpty(ddlCompetencyLevel.SelectedValue);
            selectFour.Visible = false;
            continueBtn.Visible = false;

            if (!string.IsNullOrEmpty(ddlCompetencyLevel.SelectedValue))
                InsertCompetencyLevelCount(Convert.ToInt32(ddlCompetencyLevel.SelectedValue));

            // Type 2 has no category or continent choice, so its fixed ids 5 and 6, the same ones
            // LoadCompetencyCategory puts in Session, are counted here on each level change.
            if (Convert.ToInt32(ddlCompetencyType.SelectedValue) == 2)
            {
                //Insert Count Item for Admin Corporate Brand Category / Continent
                InsertCompetencyCategoryCount(5);
                InsertContinentCount(6);
            }

            LoadCompetencyCategory();
            LoadContinent();
            LoadPerformanceContribution();
        }

        /// <summary>
        /// The category goes into Session even when empty, since LoadCompetencies and the course
        /// loaders read it there; the lists below are then reloaded.
        /// </summary>
        protected void ddlCompetencyCategory_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            selectFour.Visible = !string.IsNullOrEmpty(ddlCompetencyCategory.SelectedValue);
            continueBtn.Visible = false;
            Session["BrandCategoryId"] = ddlCompetencyCategory.SelectedValue;

            if (!string.IsNullOrEmpty(ddlCompetencyCategory.SelectedValue))
                InsertCompetencyCategoryCount(Convert.ToInt32(ddlCompetencyCategory.SelectedValue));

            LoadContinent();
            LoadPerformanceContribution();
        }

        /// <summary>
        /// The continent goes into Session for step two, and Continue appears only once a real
        /// continent is chosen.
        /// </summary>
        protected void ddlContinent_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Session["ContinentId"] = ddlContinent.SelectedValue;

            if (!string.IsNullOrEmpty(ddlContinent.SelectedValue))
                InsertContinentCount(Convert.ToInt32(ddlContinent.SelectedValue));

            LoadPerformanceContribution();
            continueBtn.Visible = !string.IsNullOrEmpty(ddlContinent.SelectedValue);
        }

        /// <summary>
        /// Files the ticks posted from the course lists under the old pair first, then stores the
        /// new pair and rebinds the competencies. The competency id is read before LoadCompetencies
        /// rebinds that list, so it is the one chosen before this postback.
        /// </summary>
        protected void ddlPerformanceContribution_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            SaveChecked(false);

            if (!string.IsNullOrEmpty(ddlCompetency.SelectedValue))
                Session["CompetencyId"] = Convert.ToInt32(ddlCompetency.SelectedValue);

            if (!string.IsNullOrEmpty(ddlPerformanceContribution.SelectedValue))
                Session["PerformanceContributionId"] = Convert.ToInt32(ddlPerformanceContribution.SelectedValue);

            LoadCompetencies();

            compItems.Visible = true;
            buttonContainer.Visible = true;
            formalList.Visible = false;
            FooterImage.Visible = true;

            // Save and Choose Another stay in the markup and are hidden with CSS until the course
            // list has at least one entry, under any pair.
            if (((List<UserCourseItem>)Session["CourseList"]).Count > 0)
            {
                SaveExit.Style.Remove("display");
                ChooseAnother.Style.Remove("display");
            }
            else
            {
                SaveExit.Style.Remove("display");
                SaveExit.Style.Add("display", "none");

                ChooseAnother.Style.Remove("display");
                ChooseAnother.Style.Add("display", "none");
            }            
        }

        /// <summary>
        /// Files the ticks for the old pair, stores the new pair, then renders both course lists,
        /// which pre-tick the courses already stored for that pair.
        /// </summary>
        protected void ddlCompetency_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            SaveChecked(false);

            if (!string.IsNullOrEmpty(ddlCompetency.SelectedValue))
                Session["CompetencyId"] = Convert.ToInt32(ddlCompetency.SelectedValue);

            if (!string.IsNullOrEmpty(ddlPerformanceContribution.SelectedValue))
                Session["PerformanceContributionId"] = Convert.ToInt32(ddlPerformanceContribution.SelectedValue);

            LoadFormalCourses();
            LoadInformalCourses();

            formalList.Visible = true;
            FooterImage.Visible = false;

            if (((List<UserCourseItem>)Session["CourseList"]).Count > 0)
            {
                SaveExit.Style.Remove("display");
                ChooseAnother.Style.Remove("display");

                //display = none to "Choose another position type" for Admin Pro
                if (Convert.ToInt32(ddlCompetencyType.SelectedValue) == 3)
                {
                    ChooseAnother.Style.Add("display", "none");
                }
            }                
            else
            {
                SaveExit.Style.Remove("display");
                SaveExit.Style.Add("display", "none");

                ChooseAnother.Style.Remove("display");
                ChooseAnother.Style.Add("display", "none");
            }            
        }

        /// <summary>
        /// Clears the stored choices and course list before leaving for the start page; LoggedIn
        /// and Mobile are kept.
        /// </summary>
        protected void HomeLink_Click(object sender, EventArgs e)
        {
            Session["CourseList"] = new List<UserCourseItem>();
            Session["CompetencyType"] = string.Empty;
            Session["CompetencyLevel"] = string.Empty;
            Session["CompetencyCategory"] = string.Empty;
            Session["Continent"] = string.Empty;
            Session["CompetencyId"] = 0;
            Session["PerformanceContributionId"] = 0;

            Response.Redirect("Default.aspx");
        }

        /// <summary>
        /// Switches from step one to step two: shows the step-one choices as labels, copies their
        /// texts to Session, starts an empty course list with pair 0 and binds the step-two lists.
        /// Type 3 then skips the performance contribution choice.
        /// </summary>
        protected void ContinueLink_Click(object sender, EventArgs e)
        {
            two.Visible = true;
            one.Visible = false;            

            // Output the selected values on the next page load
            PositionTypeLabel.Text = "<strong>Position Type : </strong>";

            LeadershipLevelLabel.Visible = true;
            LeadershipLevelText.Visible = true;
            LeadershipLevelLabel.Text = "<strong>&nbsp;&nbsp;Leadership Level : </strong>";

            BrandCategoryLabel.Visible = true;
            BrandCategoryText.Visible = true;
            BrandCategoryLabel.Text = "<strong>&nbsp;&nbsp;Brand Category : </strong>";

            ContinentLabel.Visible = true;
            ContinentText.Visible = true;
            ContinentLabel.Text = "<strong>&nbsp;&nbsp;Continent : </strong>";

            PositionTypeText.Text = ddlCompetencyType.SelectedItem.Text;
            // For type 3 this is the fixed level item's text taken from the resources.
            LeadershipLevelText.Text = ddlCompetencyLevel.SelectedItem.Text;
            
            int typeid = 0;
            int levelid = 0;

            if (!string.IsNullOrEmpty(ddlCompetencyType.SelectedValue))
                typeid = Convert.ToInt32(ddlCompetencyType.SelectedValue);

            if (!string.IsNullOrEmpty(ddlCompetencyLevel.SelectedValue))
                levelid = Convert.ToInt32(ddlCompetencyLevel.SelectedValue);            

            // Output the selected values on the next page load
            if (typeid == 2)
            {
                BrandCategoryText.Text = "Corporate";
                ContinentText.Text = "Corporate";

            }
            else if (typeid == 3)
            {
                LeadershipLevelLabel.Visible = false;
                LeadershipLevelText.Visible = false;
                BrandCategoryLabel.Visible = false;
                BrandCategoryText.Visible = false;
                ContinentLabel.Visible = false;
                ContinentText.Visible = false;
            }
            else
            {
                BrandCategoryText.Text = ddlCompetencyCategory.SelectedItem.Text;
                ContinentText.Text = ddlContinent.SelectedItem.Text;
            }

            // Texts, not ids, go into these Session keys; HomeLink_Click and LogOffLink_Click
            // clear them.
            Session["CompetencyType"] = PositionTypeText.Text;
            Session["CompetencyLevel"] = LeadershipLevelText.Text;
            Session["CompetencyCategory"] = BrandCategoryText.Text;
            Session["Continent"] = ContinentText.Text;            
            // A fresh list and pair 0 mean no stored course matches the lists about to render.
            Session["CourseList"] = new List<UserCourseItem>();
            Session["CompetencyId"] = 0;
            Session["PerformanceContributionId"] = 0;

            buttonContainer.Visible = true;           

            // Performance contributions must be bound before the type 3 branch below selects value
            // 6 in that list.
            LoadPerformanceContribution();
            LoadCompetencies();

            SaveExit.Style.Remove("display");
            ChooseAnother.Style.Remove("display");

            SaveExit.Style.Add("display", "none");
            ChooseAnother.Style.Add("display", "none");

            lblValidateForm.Visible = false;
            formalList.Visible = false;
            FooterImage.Visible = true;

            if (typeid == 3)
            {
                // Auto set Performance Contribution for AdminPro
                ddlPerformanceContribution.SelectedValue = "6";
                // Calling the handler directly runs its SaveChecked on the course list just
                // emptied, stores performance contribution 6 in Session and binds its
                // competencies, so type 3 lands on the competency choice.
                ddlPerformanceContribution_OnSelectedIndexChanged(null, new EventArgs());
            }
        }

        /// <summary>
        /// Going back to step one drops every stored course.
        /// </summary>
        protected void BackLink_Click(object sender, EventArgs e)
        {
            Session["CourseList"] = new List<UserCourseItem>();
            two.Visible = false;
            one.Visible = true;           
        }

        /// <summary>
        /// SaveChecked with true writes the guide record and the counts for the current pair's
        /// ticks; then an empty course list shows the validation label, and otherwise the results
        /// page follows.
        /// </summary>
        protected void SaveLink_Click(object sender, EventArgs e)
        {
            SaveChecked(true);

            if (((List<UserCourseItem>)Session["CourseList"]).Count == 0)
            {
                lblValidateForm.Visible = true;
            }
            else
            { 
                Response.Redirect("results.aspx");
            }
        }

        /// <summary>
        /// Clears every Session key this page uses and sets LoggedIn to 0, which Page_Load
        /// redirects on a later first request, then leaves for the log-off page.
        /// </summary>
        protected void LogOffLink_Click(object sender, EventArgs e)
        {            
            Session["CourseList"] = new List<UserCourseItem>();
            Session["Mobile"] = false;
            Session["CompetencyType"] = string.Empty;
            Session["CompetencyLevel"] = string.Empty;
            Session["CompetencyCategory"] = string.Empty;
            Session["Continent"] = string.Empty;
            Session["CompetencyId"] = 0;
            Session["PerformanceContributionId"] = 0;
            Session["LoggedIn"] = 0;

            Response.Redirect("LogOff.aspx");
        }

        /// <summary>
        /// Keeps the current ticks, then resets the pair to 0 so step two starts again from the
        /// performance contribution list while earlier courses stay in Session["CourseList"].
        /// </summary>
        protected void ChooseAnotherLink_Click(object sender, EventArgs e)
        {
            SaveChecked(false);
            
            two.Visible = true;
            one.Visible = false;
            Session["CompetencyId"] = 0;
            Session["PerformanceContributionId"] = 0;

            buttonContainer.Visible = true;

            LoadPerformanceContribution();
            LoadCompetencies();

            if (((List<UserCourseItem>)Session["CourseList"]).Count > 0)
            {
                SaveExit.Style.Remove("display");
                ChooseAnother.Style.Remove("display");
            }
            else
            {
                SaveExit.Style.Remove("display");
                SaveExit.Style.Add("display", "none");

                ChooseAnother.Style.Remove("display");
                ChooseAnother.Style.Add("display", "none");
            }         

            lblValidateForm.Visible = false;
            formalList.Visible = false;
            FooterImage.Visible = true;
        }

        #endregion              
    }
}
