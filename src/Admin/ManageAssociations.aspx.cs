/*
 * Lets an admin list, add, edit and delete the associations that link one course, identified by
 * Session["TableId1"], to position types, leadership levels, brand categories, continents,
 * performance contributions, competencies and categories, stored as formal or informal rows. The
 * grid shows informal rows followed by formal rows. A pop-up window holds cascading combo boxes,
 * and each Load method fills one of them by parsing a pipe-separated key built from the choices
 * above it. An insert reads pipe-separated id lists from hidden fields and writes one row per
 * combination, while an edit changes one existing row. Session keys carry the course, the row
 * being edited and the page the user came from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using QuaraDor.Business;
using System.Web.Services.Protocols;
using System.Security.Principal;
using Telerik.Web.UI;

namespace QuaraDor.Admin
{
    public partial class ManageAssociations : WebpageBase
    {
        /// <summary>
        /// Pipe-separated id lists copied from the hidden fields during an insert or update.
        /// SaveAssociations parses these fields rather than the hidden fields. Because a page
        /// instance lives for one request, they only hold values in the request that assigned them.
        /// </summary>
        string _PositionTypes = String.Empty;
        string _LeadershipLevels = String.Empty;
        string _BrandCategories = String.Empty;
        string _Continents = String.Empty;
        string _PerformanceContributions = String.Empty;
        string _Competencies = String.Empty;
        string _Categories = String.Empty;
        string FormalOrInformal = String.Empty;
        /// <summary>
        /// Does first-request setup and also replays insert or update submissions. When
        /// hdnFormAction holds PerformInsert or PerformUpdate, the matching branch of
        /// AddEdit_Command runs from here rather than from a button event, and the window, grid and
        /// dropdown setup of the first load is skipped.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The AjaxRequest handler is attached on every request, AJAX ones included, because
            // event wiring done in code is not kept between requests.
            RadAjaxManager ajaxManager = RadAjaxManager.GetCurrent(Page);
            ajaxManager.AjaxRequest += new RadAjaxControl.AjaxRequestDelegate(RadAjaxManager_AjaxRequest);
            // Callbacks and RadAjax requests skip everything below, so the grid styling, the
            // message reset, the window state and the form replay only happen on full page
            // requests.
            if ((!Page.IsCallback) && (!RadAjaxManager.GetCurrent(Page).IsAjaxRequest))
            {
                // With text selection and custom text turned off, these three combo boxes only
                // take values from their item lists, so the ids read later from SelectedValue are
                // list values rather than typed text.
                rcbPositionTypes.EnableTextSelection = false;
                rcbPositionTypes.AllowCustomText = false;
                rcbLeadershipLevels.EnableTextSelection = false;
                rcbLeadershipLevels.AllowCustomText = false;
                rcbBrandCategories.EnableTextSelection = false;
                rcbBrandCategories.AllowCustomText = false;

                //Check for Session Timeout
                if (CheckForSessionTimeout(true))
                {
                    // CheckForSessionTimeout is passed true. On a timed-out session the user is
                    // sent to Default.aspx with refAction=Timeout, and the return stops the rest
                    // of Page_Load from reading the expired session values.
                    Response.Redirect("Default.aspx?refAction=Timeout");
                    return;
                }

                // Both message literals are blanked at the start of every full request so an
                // earlier message is not shown twice. Event handlers run after Page_Load and can
                // set them again in the same request.
                ValidationMessage.Text = "";
                ValidationMessageWindow.Text = "";

                // One BusinessLayer instance serves the whole load. Every other method creates its
                // own instance as needed.
                BusinessLayer dBOps = new BusinessLayer();

                // styles gridview and steup state
                CustomControlStyles.ChangeAddEditGridStyle(rgMain, "AssociationList");
                // The grid's look and saved state are set up before the grouping options. Grouping
                // lets users drag columns into the group panel, and group footers stay visible
                // when groups are collapsed.
                CustomControlStyles.SetupGridViewState(rgMain);
                this.rgMain.ExportSettings.Pdf.PageTitle = "Associations";
                rgMain.ShowGroupPanel = true;
                rgMain.GroupingEnabled = true;
                rgMain.GroupingSettings.RetainGroupFootersVisibility = true;
                rgMain.ClientSettings.AllowDragToGroup = true;
                rgMain.GroupingSettings.ShowUnGroupButton = true;
                rgMain.MasterTableView.ShowGroupFooter = true;

                // hdnFormAction lets a form submission arrive as a plain postback. AddEdit_Command
                // blanks the field first, so the next postback does not repeat the insert or
                // update. The sender passed here is a dummy object that AddEdit_Command never
                // reads.
                if (hdnFormAction.Value == "PerformInsert")
                {
                    AddEdit_Command(new object(), new CommandEventArgs("PerformInsert", null));
                }
                else if (hdnFormAction.Value == "PerformUpdate")
                {
                    AddEdit_Command(new object(), new CommandEventArgs("PerformUpdate", null));
                }
                else if (this.Page.IsPostBack == false)
                {
                    // Set Window Style Attributes
                    rwAddEdit.AutoSize = true;
                    rwAddEdit.AutoSizeBehaviors = WindowAutoSizeBehaviors.Height;

                    // Each button disables itself on click and then posts back through the
                    // generated postback reference. A disabled button does not submit itself, so
                    // the explicit call is needed, and the disable keeps a double click from
                    // sending two inserts.
                    btnAddNew.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnAddNew, ""));
                    btnInsert.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnInsert, ""));
                    btnUpdate.Attributes.Add("onclick", "this.disabled=true;" + ClientScript.GetPostBackEventReference(btnUpdate, ""));

                    // The page only opens when the caller set FromPage to "AddEditAssociation".
                    // The flag is cleared below, so a refresh or a direct visit is sent back
                    // to Home.aspx.
                    if (Convert.ToString(Session["FromPage"]) == "AddEditAssociation")
                    {
                        //Show the course we are viewing
                        CourseItem selectedCourse = dBOps.GetCourse(Convert.ToInt32(Session["TableId1"]));
                        // If the course lookup returns null, the title literal keeps its markup
                        // default and the grid still loads.
                        if (selectedCourse != null)
                        {
                            this.CourseTitle.Text = "<div style=\"text-align:left;\"><div style=\"display:inline-block;\"><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Black;\">" + selectedCourse.Description + "</span></div></div></div><br />";
                        }

                        //Set the header for the grid
                        rgMain.MasterTableView.Caption = "<span style=\"font-weight:bold;font-size:16px;color:Maroon;\">Associations</span>";

                        // Informal and formal rows for the course are merged into one list,
                        // informal first, and a null from either query counts as no rows. For
                        // example, 2 informal and 3 formal rows give 5 grid rows with the informal
                        // ones on top. rgMain_NeedDataSource builds the same list, so any change
                        // to the grid's contents has to be made in both places.
                        List<CourseText> informalList = dBOps.GetInformalCoursesByCourseIDWithText(Convert.ToInt32(Session["TableId1"]));
                        List<CourseText> formalList = dBOps.GetFormalCoursesByCourseIDWithText(Convert.ToInt32(Session["TableId1"]));

                        if (informalList == null)
                        {
                            informalList = new List<CourseText>();
                        }

                        if (formalList != null)
                        {
                            foreach (CourseText item in formalList)
                            {
                                informalList.Add(item);
                            }
                        }

                        rgMain.DataSource = informalList;
                        rgMain.DataBind();

                        // Clearing the flag after the first render means a browser refresh lands
                        // in the else branch and goes to Home.aspx.
                        Session["FromPage"] = "";
                    }
                    else
                    {
                        // Response.Redirect with one argument ends the request. Because of that,
                        // the dropdown setup below only takes effect on the allowed path.
                        Response.Redirect("Home.aspx");
                    }

                    // Initially set dropdowns
                    ddlAssociationTypes.SelectedIndex = 0;

                    // Only position types are filled on first load. Every later combo box stays
                    // disabled and empty until the level above it has a choice.
                    rcbPositionTypes.DataSource = dBOps.GetAllPositionTypes();
                    rcbPositionTypes.DataTextField = "Name";
                    rcbPositionTypes.DataValueField = "ID";
                    rcbPositionTypes.DataBind();

                    rcbLeadershipLevels.Enabled = false;

                    rcbBrandCategories.Enabled = false;

                    rcbContinents.Enabled = false;

                    rcbPerformanceContributions.Enabled = false;

                    rcbCompetencies.Enabled = false;

                    rcbCategories.Enabled = false;

                    //Check any querystring parameters
                    if (Request.QueryString["refAction"] == "SaveSuccess")
                    {
                        ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Association successfully saved</span><br /><br />";
                    }
                }
                else
                {
                    // On other full postbacks the window starts hidden. Handlers that need it
                    // open, such as failed validation or a dropdown change, set VisibleOnPageLoad
                    // back to true later in the same request.
                    rwAddEdit.VisibleOnPageLoad = false;
                }
            }
        }

        /// <summary>
        /// Gives the grid its rows whenever it rebinds itself, for example after Rebind, paging,
        /// sorting or grouping, always for the course in Session["TableId1"]. It only assigns
        /// DataSource, and the grid binds afterwards.
        /// </summary>
        protected void rgMain_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            BusinessLayer dBOps = new BusinessLayer();

            List<CourseText> informalList = dBOps.GetInformalCoursesByCourseIDWithText(Convert.ToInt32(Session["TableId1"]));
            List<CourseText> formalList = dBOps.GetFormalCoursesByCourseIDWithText(Convert.ToInt32(Session["TableId1"]));

            if (informalList == null)
            {
                informalList = new List<CourseText>();
            }

            if (formalList != null)
            {
                foreach (CourseText item in formalList)
                {
                    informalList.Add(item);
                }
            }

            rgMain.DataSource = informalList;
        }

        /// <summary>
        /// Returning to the first page after a page size change keeps the current index from
        /// pointing past the last page of the new size. For example, page 5 of 10-row pages would
        /// not exist with 50-row pages and 30 rows.
        /// </summary>
        protected void rgMain_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            this.rgMain.CurrentPageIndex = 0;
        }

        /// <summary>
        /// Handles the grid's delete and export commands. Only Delete touches stored data, and the
        /// export cases just change column visibility before the grid writes its output.
        /// </summary>
        protected void rgMain_ItemCommand(object source, GridCommandEventArgs e)
        {
            BusinessLayer dBOps = new BusinessLayer();

            int associationId = 0;
            string CourseType;

            switch (e.CommandName)
            {
                case "Delete":
                    // CourseId and CourseType come from the grid's data keys, so both must be
                    // declared as data key names in the markup. The cast requires CourseId to be
                    // held as an int.
                    associationId = (int)(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["CourseId"]);
                    CourseType = (string)(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["CourseType"]);

                    // A non-positive id skips the delete entirely, so no message is shown and the
                    // window state is left alone.
                    if (associationId > 0)
                    {
                        bool deleted = false;

                        // Any CourseType other than exactly "Formal" is deleted as informal, and a
                        // missing key value takes the informal path as well.
                        if (CourseType != "Formal")
                        {
                            deleted = dBOps.DeleteInformalCourse(associationId);
                        }
                        else
                        {
                            deleted = dBOps.DeleteFormalCourse(associationId);
                        }
                        
                        // On success the grid is rebound so the deleted row disappears. The
                        // failure path still rebinds below, so the grid shows current data either
                        // way.
                        if (deleted)
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Association&nbsp;successfully&nbsp;deleted</span></div></div></div><br />";
                            rgMain.Rebind();
                        }
                        else
                        {
                            ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Association&nbsp;failed&nbsp;to&nbsp;delete</span></div></div></div><br />";
                        }
                        
                        rgMain.Rebind();
                        rwAddEdit.VisibleOnPageLoad = false;
                    }
                    break;
                // The columns are hidden by index, 9 and 10. If columns are added or reordered in
                // the markup, different columns are dropped from Excel, Word and PDF exports.
                case "ExportToExcel":
                    // hide last 2 columns
                    this.rgMain.MasterTableView.Columns[9].Visible = false;
                    this.rgMain.MasterTableView.Columns[10].Visible = false;
                    break;
                case "ExportToWord":
                    // hide last 2 columns
                    this.rgMain.MasterTableView.Columns[9].Visible = false;
                    this.rgMain.MasterTableView.Columns[10].Visible = false;
                    break;
                case "ExportToPdf":
                    // hide last 2 columns
                    this.rgMain.MasterTableView.Columns[9].Visible = false;
                    this.rgMain.MasterTableView.Columns[10].Visible = false;
                    break;                    
            }
        }

        /// <summary>
        /// Prepares the add/edit window or leaves for the bullets page. Add mode resets every
        /// control to an empty multi-select state. Edit mode reloads the cascade from one stored
        /// row and selects its values. The window is then shown through VisibleOnPageLoad, and the
        /// actual save happens later in AddEdit_Command.
        /// </summary>
        protected void SetupAddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer dBOps = new BusinessLayer();

            switch (e.CommandName)
            {
                // Add mode starts with formal course type, the first association type and no
                // position types checked, so the cascade is rebuilt from scratch on the client.
                case "SetupAddItem":

                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";

                    ddlCourseTypes.SelectedIndex = 0;

                    ddlAssociationTypes.SelectedIndex = 0;

                    // Unchecking position types rather than reloading them keeps the list bound on
                    // the first load and clears choices left from a previous add.
                    foreach (RadComboBoxItem item in rcbPositionTypes.Items)
                    {
                        if (item.Checked) item.Checked = false;
                    }

                    // Both the server Visible flag and the CSS display rule are reset, because an
                    // earlier informal edit hides these rows with display:none.
                    trBrandCategory.Visible = true;
                    trContinent.Visible = true;
                    // An informal edit hides the two rows with CSS, which view state keeps.
                    trBrandCategory.Style.Remove("display");
                    trContinent.Style.Remove("display");

                    rcbBrandCategories.Visible = true;
                    rcbContinents.Visible = true;
                    // Checkboxes turn every combo box into a multi-select for adding.
                    // SaveAssociations writes one row for each combination of the checked ids.
                    rcbPositionTypes.CheckBoxes = true;

                    //Disable and clear the combo boxes
                    rcbLeadershipLevels.Items.Clear();
                    rcbLeadershipLevels.Enabled = false;
                    rcbLeadershipLevels.CheckBoxes = true;

                    rcbBrandCategories.Items.Clear();
                    rcbBrandCategories.Enabled = false;
                    rcbBrandCategories.CheckBoxes = true;

                    rcbContinents.Items.Clear();
                    rcbContinents.Enabled = false;
                    rcbContinents.CheckBoxes = true;

                    rcbPerformanceContributions.Items.Clear();
                    rcbPerformanceContributions.Enabled = false;
                    rcbPerformanceContributions.CheckBoxes = true;

                    rcbCompetencies.Items.Clear();
                    rcbCompetencies.Enabled = false;
                    rcbCompetencies.CheckBoxes = true;

                    rcbCategories.Items.Clear();
                    rcbCategories.Enabled = false;
                    rcbCategories.CheckBoxes = true;

                    // Only the insert button is shown in add mode. hdnAddOrEdit tells the page
                    // markup which mode the window is in.
                    btnInsert.Visible = true;
                    btnUpdate.Visible = false;

                    ddlAssociationTypes.Enabled = true;
                    ddlCourseTypes.Enabled = true;

                    rwAddEdit.Title = "Add Association";
                    rwAddEdit.VisibleOnPageLoad = true;
                    hdnAddOrEdit.Value = "Add";
                    break;

                // Edit mode locks the course and association type dropdowns, because an existing
                // row keeps its kind. The row's own values are then loaded into each level in
                // cascade order.
                case "SetupEditItem":

                    ValidationMessageWindow.Text = "";
                    ValidationMessage.Text = "";

                    ddlAssociationTypes.Enabled = false;
                    ddlAssociationTypes.SelectedValue = "2"; //Set to Extra Association

                    ddlCourseTypes.Enabled = false;
                    ddlCourseTypes.SelectedIndex = 0;

                    // Checked flags left from an add are cleared before the stored position type
                    // is selected, so exactly one item ends up selected.
                    foreach (RadComboBoxItem item in rcbPositionTypes.Items)
                    {
                        if (item.Checked) item.Checked = false;
                    }

                    trBrandCategory.Visible = true;
                    trContinent.Visible = true;

                    rcbBrandCategories.Visible = true;
                    rcbContinents.Visible = true;

                    //Disable and clear the combo boxes
                    rcbLeadershipLevels.Items.Clear();
                    rcbLeadershipLevels.Enabled = false;

                    rcbBrandCategories.Items.Clear();
                    rcbBrandCategories.Enabled = false;

                    rcbContinents.Items.Clear();
                    rcbContinents.Enabled = false;

                    rcbPerformanceContributions.Items.Clear();
                    rcbPerformanceContributions.Enabled = false;

                    rcbCompetencies.Items.Clear();
                    rcbCompetencies.Enabled = false;

                    rcbCategories.Items.Clear();
                    rcbCategories.Enabled = false;

                    btnInsert.Visible = false;
                    btnUpdate.Visible = true;

                    rwAddEdit.Title = "Edit Association";

                    // The sender must be the LinkButton inside a grid row. Its NamingContainer is
                    // that GridDataItem, whose data keys give the row id and type.
                    LinkButton lb = (LinkButton)sender;
                    Telerik.Web.UI.GridDataItem dataItem = lb.NamingContainer as GridDataItem;

                    int associationId = Convert.ToInt32(dataItem.GetDataKeyValue("CourseId").ToString());
                    // The row id and type go into session because UpdateAssociation runs on a
                    // later postback and has no other way to know which row, or which table, to
                    // update.
                    Session["FormalOrInformalCourseId"] = associationId.ToString();

                    string courseType = dataItem.GetDataKeyValue("CourseType").ToString();
                    Session["FormalOrInformal"] = courseType;

                    if (courseType == "Formal")
                    {
                        //Lookup the formal course association information
                        List<CourseText> formalList = dBOps.GetFormalCoursesByCourseIDWithText(Convert.ToInt32(Session["TableId1"]));

                        CourseText formalAssociation = formalList.Where(x => x.CourseId == associationId).FirstOrDefault();

                        if (formalAssociation != null)
                        {
                            foreach (RadComboBoxItem item in rcbPositionTypes.Items)
                            {
                                // Ids are compared as strings against the item values. When a
                                // match is found, checkboxes are turned off so the combo box acts
                                // as a single select for the edit.
                                if (item.Value == formalAssociation.PositionTypeId.ToString())
                                {
                                    item.Selected = true;
                                    rcbPositionTypes.CheckBoxes = false;
                                }
                            }

                            //Load and set leadership level drop down
                            rcbLeadershipLevels.Enabled = true;
                            // The key "1|1|P|" plus the stored id, for example "1|1|P|4", asks
                            // LoadLeadershipLevels for the formal core levels of position type 4.
                            // The stored level has to be among those items to be found and
                            // selected.
                            LoadLeadershipLevels("1" + "|" + "1" + "|" + "P" + "|" + formalAssociation.PositionTypeId.ToString());
                            foreach (RadComboBoxItem item in rcbLeadershipLevels.Items)
                            {
                                if (item.Value == formalAssociation.LeadershipLevelId.ToString())
                                {
                                    item.Selected = true;
                                    rcbLeadershipLevels.CheckBoxes = false;
                                }
                            }

                            //Load and set brand category drop down
                            rcbBrandCategories.Enabled = true;
                            // Each level adds its marker and id to the key. For example,
                            // "1|1|P|4|L|7" asks for formal brand categories that fit position
                            // type 4 and leadership level 7.
                            LoadBrandCategories("1" + "|" + "1" + "|" + "P" + "|" + formalAssociation.PositionTypeId.ToString() + "|" + "L" + "|" + formalAssociation.LeadershipLevelId.ToString());
                            foreach (RadComboBoxItem item in rcbBrandCategories.Items)
                            {
                                if (item.Value == formalAssociation.BrandCategoryId.ToString())
                                {
                                    item.Selected = true;
                                    rcbBrandCategories.CheckBoxes = false;
                                }
                            }
                            
                            //Load and set continent drop down
                            rcbContinents.Enabled = true;
                            // The continents key appends "B" and the brand category, for example
                            // "1|1|P|4|L|7|B|2", which LoadContinents splits at each marker.
                            LoadContinents("1" + "|" + "1" + "|" + "P" + "|" + formalAssociation.PositionTypeId.ToString() + "|" + "L" + "|" + formalAssociation.LeadershipLevelId.ToString() + "|" + "B" + "|" + formalAssociation.BrandCategoryId.ToString());
                            foreach (RadComboBoxItem item in rcbContinents.Items)
                            {
                                if (item.Value == formalAssociation.ContinentId.ToString())
                                {
                                    item.Selected = true;
                                    rcbContinents.CheckBoxes = false;
                                }
                            }
                            
                            //Load and set performance contribution drop down
                            rcbPerformanceContributions.Enabled = true;
                            // "CO" marks the start of the continent ids. For example,
                            // "1|1|P|4|L|7|B|2|CO|3" gives LoadPerformanceContributions positions
                            // [4], levels [7], brands [2] and continents [3].
                            LoadPerformanceContributions("1" + "|" + "1" + "|" + "P" + "|" + formalAssociation.PositionTypeId.ToString() + "|" + "L" + "|" + formalAssociation.LeadershipLevelId.ToString() + "|" + "B" + "|" + formalAssociation.BrandCategoryId.ToString() + "|" + "CO" + "|" + formalAssociation.ContinentId.ToString());
                            foreach (RadComboBoxItem item in rcbPerformanceContributions.Items)
                            {
                                if (item.Value == formalAssociation.PerformanceContributionId.ToString())
                                {
                                    item.Selected = true;
                                    rcbPerformanceContributions.CheckBoxes = false;
                                }
                            }
                            
                            //Load and set competency drop down
                            rcbCompetencies.Enabled = true;
                            // The full formal key, for example "1|1|P|4|L|7|B|2|CO|3|PC|5", gives
                            // LoadCompetencies one id in each of its five lists.
                            LoadCompetencies("1" + "|" + "1" + "|" + "P" + "|" + formalAssociation.PositionTypeId.ToString() + "|" + "L" + "|" + formalAssociation.LeadershipLevelId.ToString() + "|" + "B" + "|" + formalAssociation.BrandCategoryId.ToString() + "|" + "CO" + "|" + formalAssociation.ContinentId.ToString() + "|" + "PC" + "|" + formalAssociation.PerformanceContributionId.ToString());
                            foreach (RadComboBoxItem item in rcbCompetencies.Items)
                            {
                                if (item.Value == formalAssociation.CompetencyId.ToString())
                                {
                                    item.Selected = true;
                                    rcbCompetencies.CheckBoxes = false;
                                }
                            }
                            
                            //Load and set category drop down
                            rcbCategories.Enabled = true;
                            // Only the first part of "1|1" matters to LoadCategories. A formal row
                            // stores only an online-learning flag, so the second item is selected
                            // when the flag is set and the first when it is not. This depends on
                            // GetFormalHeaderCategories returning those two items in that order.
                            LoadCategories("1" + "|" + "1");
                            rcbCategories.CheckBoxes = false;
                            if (formalAssociation.OnlineLearning)
                            {
                                rcbCategories.Items[1].Selected = true;
                            }
                            else
                            {
                                rcbCategories.Items[0].Selected = true;
                            }
                        }
                    }
                    else if (courseType == "Informal")
                    {
                        // An informal edit turns checkboxes off on every combo box up front, so
                        // each level behaves as a single select.
                        rcbPositionTypes.CheckBoxes = false;
                        rcbLeadershipLevels.CheckBoxes = false;
                        rcbBrandCategories.CheckBoxes = false;
                        rcbContinents.CheckBoxes = false;
                        rcbPerformanceContributions.CheckBoxes = false;
                        rcbCompetencies.CheckBoxes = false;
                        rcbCategories.CheckBoxes = false;

                        // Course type "2" is informal, matching the test in SaveAssociations. The
                        // brand and continent rows are hidden with CSS, and SetupAddItem removes
                        // that style again.
                        ddlCourseTypes.SelectedValue = "2";
                        rcbCategories.Enabled = true;
                        trBrandCategory.Style["display"] = "none";
                        trContinent.Style["display"] = "none";
                        ddlAssociationTypes.Enabled = false;
                        ddlAssociationTypes.SelectedValue = "2"; //Set to Extra Association

                        ddlCourseTypes.Enabled = false;
                        //Lookup the informal course association information
                        List<CourseText> informalList = dBOps.GetInformalCoursesByCourseIDWithText(Convert.ToInt32(Session["TableId1"]));

                        // The informal row is found by CourseId among the course's informal rows.
                        // If none matches, only the category combo box is left enabled.
                        CourseText informalAssociation = informalList.Where(x => x.CourseId == associationId).FirstOrDefault();

                        if (informalAssociation != null)
                        {
                            foreach (RadComboBoxItem item in rcbPositionTypes.Items)
                            {
                                if (item.Value == informalAssociation.PositionTypeId.ToString())
                                {
                                    item.Selected = true;
                                }
                            }

                            //Load and set leadership level drop down
                            rcbLeadershipLevels.Enabled = true;
                            // Informal keys start with "2", so LoadLeadershipLevels uses the
                            // informal query for the position type, for example "2|1|P|4".
                            LoadLeadershipLevels("2" + "|" + "1" + "|" + "P" + "|" + informalAssociation.PositionTypeId.ToString());
                            foreach (RadComboBoxItem item in rcbLeadershipLevels.Items)
                            {
                                if (item.Value == informalAssociation.LeadershipLevelId.ToString())
                                {
                                    item.Selected = true;
                                }
                            }

                            //Load and set performance contribution drop down
                            rcbPerformanceContributions.Enabled = true;
                            // Informal keys have no B or CO segments, for example "2|1|P|4|L|7".
                            // LoadPerformanceContributions parses these in its course-type 2
                            // branch.
                            LoadPerformanceContributions("2" + "|" + "1" + "|" + "P" + "|" + informalAssociation.PositionTypeId.ToString() + "|" + "L" + "|" + informalAssociation.LeadershipLevelId.ToString());
                            foreach (RadComboBoxItem item in rcbPerformanceContributions.Items)
                            {
                                if (item.Value == informalAssociation.PerformanceContributionId.ToString())
                                {
                                    item.Selected = true;
                                }
                            }

                            //Load and set competency drop down
                            rcbCompetencies.Enabled = true;
                            // The informal competency key jumps from levels straight to "PC", for
                            // example "2|1|P|4|L|7|PC|5", matching the informal branch of
                            // LoadCompetencies.
                            LoadCompetencies("2" + "|" + "1" + "|" + "P" + "|" + informalAssociation.PositionTypeId.ToString() + "|" + "L" + "|" + informalAssociation.LeadershipLevelId.ToString() + "|" + "PC" + "|" + informalAssociation.PerformanceContributionId.ToString());
                            foreach (RadComboBoxItem item in rcbCompetencies.Items)
                            {
                                if (item.Value == informalAssociation.CompetencyId.ToString())
                                {
                                    item.Selected = true;
                                    rcbCompetencies.CheckBoxes = false;
                                }
                            }

                            //Load and set category drop down
                            rcbCategories.Enabled = true;
                            // Informal categories are real header categories, so the stored
                            // CourseHeaderId is matched against item values rather than chosen by
                            // position.
                            LoadCategories("2" + "|" + "1");
                            foreach (RadComboBoxItem item in rcbCategories.Items)
                            {
                                if (item.Value == informalAssociation.CourseHeaderId.ToString())
                                {
                                    item.Selected = true;
                                }
                            }
                        }
                    }
                    // The window is shown and hdnAddOrEdit is set to Edit for both course types,
                    // even when no stored row was found.
                    rwAddEdit.VisibleOnPageLoad = true;
                    hdnAddOrEdit.Value = "Edit";
                    break;
                // The row's CommandArgument is handed to ManageBullets.aspx through
                // Session["TableId2"], and FromPage is set to the value that page is given before
                // the redirect.
                case "SetupBulletItem":
                    Session["FromPage"] = "AddEditBullet";
                    Session["TableId2"] = e.CommandArgument.ToString();
                    Response.Redirect("ManageBullets.aspx");
                    break;
            }
        }

        /// <summary>
        /// Performs the insert or update chosen in the window. Insert validates the hidden-field id
        /// lists in cascade order and then writes every combination through SaveAssociations.
        /// Update hands validation and saving to UpdateAssociation. Page_Load can call this
        /// directly with a dummy sender when hdnFormAction carries the command.
        /// </summary>
        protected void AddEdit_Command(object sender, CommandEventArgs e)
        {
            BusinessLayer dBOps = new BusinessLayer();

            bool saved = false;
            // Blanking hdnFormAction before anything else keeps a later postback from replaying
            // this command through Page_Load.
            hdnFormAction.Value = "";

            switch (e.CommandName)
            {
                case "PerformInsert":
                    // The hidden fields are copied into the class fields before validation because
                    // SaveAssociations reads the fields. Calling SaveAssociations without this
                    // step would insert nothing.
                    _PositionTypes = hdnPositionTypes.Value;
                    _LeadershipLevels = hdnLeadershipLevels.Value;
                    _BrandCategories = hdnBrandCategories.Value;
                    _Continents = hdnContinents.Value;
                    _PerformanceContributions = hdnPerformanceContributions.Value;
                    _Competencies = hdnCompetencies.Value;
                    _Categories = hdnCategories.Value;

                    // The checks run in cascade order and stop at the first empty list. Each
                    // failure shows its message inside the window, re-enables the buttons that
                    // client script disabled, and keeps the window open so the choices can be
                    // corrected.
                    if (string.IsNullOrEmpty(_PositionTypes))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select at least one position type</span></div></div></div><br />";

                        btnAddNew.Enabled = true;
                        btnInsert.Enabled = true;

                        rwAddEdit.VisibleOnPageLoad = true;
                        return;
                    }

                    if (string.IsNullOrEmpty(_LeadershipLevels))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select at least one leadership level</span></div></div></div><br />";

                        btnAddNew.Enabled = true;
                        btnInsert.Enabled = true;

                        rwAddEdit.VisibleOnPageLoad = true;
                        return;
                    }

                    // Brand category and continent are only required when the course type is at
                    // index 0, the formal choice, because informal rows do not store them.
                    if (ddlCourseTypes.SelectedIndex == 0) //Formal
                    {
                        if (string.IsNullOrEmpty(_BrandCategories))
                        {
                            ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select at least one brand category</span></div></div></div><br />";

                            btnAddNew.Enabled = true;
                            btnInsert.Enabled = true;

                            rwAddEdit.VisibleOnPageLoad = true;
                            return;
                        }

                        if (string.IsNullOrEmpty(_Continents))
                        {
                            ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select at least one continent</span></div></div></div><br />";

                            btnAddNew.Enabled = true;
                            btnInsert.Enabled = true;

                            rwAddEdit.VisibleOnPageLoad = true;
                            return;
                        }
                    }

                    // Performance contribution, competency and category are required for both
                    // course types.
                    if (string.IsNullOrEmpty(_PerformanceContributions))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select at least one performance contribution</span></div></div></div><br />";

                        btnAddNew.Enabled = true;
                        btnInsert.Enabled = true;

                        rwAddEdit.VisibleOnPageLoad = true;
                        return;
                    }

                    if (string.IsNullOrEmpty(_Competencies))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select at least one competency</span></div></div></div><br />";

                        btnAddNew.Enabled = true;
                        btnInsert.Enabled = true;

                        rwAddEdit.VisibleOnPageLoad = true;
                        return;
                    }

                    if (string.IsNullOrEmpty(_Categories))
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select at least one category</span></div></div></div><br />";

                        btnAddNew.Enabled = true;
                        btnInsert.Enabled = true;

                        rwAddEdit.VisibleOnPageLoad = true;
                        return;
                    }

                    // The course in Session["TableId1"] is the one every new association row
                    // points to.
                    saved = SaveAssociations(Convert.ToInt32(Session["TableId1"]));

                    // On success the grid rebinds to show the new rows and the window closes. On
                    // failure a page-level message is shown and the window still closes.
                    if (saved)
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Associations&nbsp;successfully&nbsp;added</span></div></div></div><br />";

                        //Return to the listing screen
                        rgMain.Rebind();
                    }
                    else
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Associations&nbsp;failed&nbsp;to&nbsp;save</span></div></div></div><br />";
                    }

                    // The buttons are re-enabled after either result because client script
                    // disabled them when they were clicked.
                    btnAddNew.Enabled = true;
                    btnInsert.Enabled = true;

                    rwAddEdit.VisibleOnPageLoad = false;
                    break;

                // On failure UpdateAssociation has already set the window message and kept the
                // window open. Only success closes it and rebinds the grid.
                case "PerformUpdate":

                    //Perform update operations
                    saved = UpdateAssociation();

                    if (saved)
                    {
                        ValidationMessage.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/check.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Green;\">Associations&nbsp;successfully&nbsp;updated</span></div></div></div><br />";

                        //Return to the listing screen
                        rgMain.Rebind();

                        btnAddNew.Enabled = true;
                        btnUpdate.Enabled = true;

                        rwAddEdit.VisibleOnPageLoad = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets FromPage to the same value this page requires on entry, then returns to
        /// ManageCourses.aspx.
        /// </summary>
        protected void btnReturn_Click(object sender, EventArgs e)
        {
            Session["FromPage"] = "AddEditAssociation";
            Response.Redirect("ManageCourses.aspx");
        }
        
        /// <summary>
        /// Adjusts the HTML that Excel and Word exports are built from, based on the response
        /// content type. Excel gets a landscape page style and workbook print options. Word gets a
        /// 297 by 210 mm page section that rgMain_GridExporting wraps around the body.
        /// </summary>
        protected void rgMain_HTMLExporting(object sender, GridHTMLExportingEventArgs e)
        {
            if (Response.ContentType.Contains("excel"))
            {
                e.Styles.Append("<!--table @page { mso-page-orientation:landscape;} -->");
                // These workbook options contain a print element with ValidPrinterInfo and are
                // passed to the grid as XmlOptions for the Excel export.
                e.XmlOptions = @"<xml><x:ExcelWorkbook><x:ExcelWorksheets><x:ExcelWorksheet><x:WorksheetOptions><x:Print><x:ValidPrinterInfo/></x:Print></x:WorksheetOptions></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>";
            }
            else if (Response.ContentType.Contains("word"))
            {
                // The named page WordSection1 is 297 mm wide and 210 mm tall, a landscape page. It
                // only applies to content inside a div with class WordSection1, which
                // rgMain_GridExporting adds.
                e.Styles.Append("<!-- @page WordSection1 "
                          + "{ size: 297mm 210mm; }" + "div.WordSection1 {page:WordSection1;} -->");
            }
        }

        /// <summary>
        /// Wraps the Word output body in the WordSection1 div, so the page style from
        /// rgMain_HTMLExporting applies to the whole document. Other export types pass through
        /// unchanged.
        /// </summary>
        protected void rgMain_GridExporting(object sender, GridExportingArgs e)
        {
            if (e.ExportType == ExportType.Word)
            {
                // String replacement only works if the output contains the exact tags "<body>" and
                // "</body>". A body tag carrying attributes would not be wrapped.
                e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
                e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
            }
        }

        /// <summary>
        /// Validates and saves the edit of a single row chosen in SetupEditItem, using
        /// Session["FormalOrInformal"] and Session["FormalOrInformalCourseId"]. Each empty level
        /// has its list reloaded from the level above, so the user can pick again. Only the first
        /// missing level's message is shown. Returns true only when the business layer reports the
        /// row updated.
        /// </summary>
        bool UpdateAssociation()
        {
            BusinessLayer dBOps = new BusinessLayer();

            bool updated = false;

            int PositionTypeId = 0;
            int LeadershipLevelId = 0;
            int BrandCategoryId = 0;
            int ContinentId = 0;
            int PerformanceContributionId = 0;
            int CompetencyId = 0;
            int categoryId = 0;

            // The hidden-field values are copied into the class fields as in insert. Here they
            // only drive validation and the reload keys, while the saved ids come from the combo
            // boxes.
            _PositionTypes = hdnPositionTypes.Value;
            _LeadershipLevels = hdnLeadershipLevels.Value;
            _BrandCategories = hdnBrandCategories.Value;
            _Continents = hdnContinents.Value;
            _PerformanceContributions = hdnPerformanceContributions.Value;
            _Competencies = hdnCompetencies.Value;
            _Categories = hdnCategories.Value;

            bool HasErrors = false;

            // The stored course type decides which checks run and which table is updated. Brand
            // category, continent and online learning apply to formal rows only.
            if (Session["FormalOrInformal"].ToString() == "Formal")
            {
                // An empty position type is reported first. Every later check only sets its
                // message when HasErrors is still false.
                if (string.IsNullOrEmpty(_PositionTypes))
                {
                    ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select a position type</span></div></div></div><br />";

                    HasErrors = true;
                }

                // The leadership list is reloaded from the position type ids, for example
                // "1|1|P|4", and its selection cleared. If position types are empty too, the list
                // is simply emptied.
                if (string.IsNullOrEmpty(_LeadershipLevels))
                {
                    if (!string.IsNullOrEmpty(_PositionTypes))
                    {
                        LoadLeadershipLevels("1" + "|" + "1" + "|" + "P" + "|" + _PositionTypes);
                    }
                    else
                    {
                        rcbLeadershipLevels.Items.Clear();
                    }
                    
                    rcbLeadershipLevels.SelectedIndex = -1;

                    if (!HasErrors)
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select a leadership level</span></div></div></div><br />";

                        HasErrors = true;
                    }
                }

                // Brand categories reload from both levels above, for example "1|1|P|4|L|7". They
                // are emptied when leadership levels are missing, and the typed text is cleared as
                // well.
                if (string.IsNullOrEmpty(_BrandCategories))
                {
                    if (!string.IsNullOrEmpty(_LeadershipLevels))
                    {
                        LoadBrandCategories("1" + "|" + "1" + "|" + "P" + "|" + _PositionTypes + "|" + "L" + "|" + _LeadershipLevels);
                    }
                    else
                    {
                        rcbBrandCategories.Items.Clear();
                    }
                    
                    rcbBrandCategories.ClearSelection();
                    rcbBrandCategories.Text = "";

                    if (!HasErrors)
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select a brand category</span></div></div></div><br />";

                        HasErrors = true;
                    }
                }

                // Continents reload from the brand categories key when brands were chosen,
                // otherwise the list is emptied. Either way the selection and the text are
                // cleared.
                if (string.IsNullOrEmpty(_Continents))
                {
                    if (!string.IsNullOrEmpty(_BrandCategories))
                    {
                        LoadContinents("1" + "|" + "1" + "|" + "P" + "|" + _PositionTypes + "|" + "L" + "|" + _LeadershipLevels + "|" + "B" + "|" + _BrandCategories);
                    }
                    else
                    {
                        rcbContinents.Items.Clear();
                    }
                    
                    rcbContinents.ClearSelection();
                    rcbContinents.Text = "";
                    
                    if (!HasErrors)
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select a continent</span></div></div></div><br />";

                        HasErrors = true;
                    }
                }

                // Performance contributions reload from the full formal key up to continents, for
                // example "1|1|P|4|L|7|B|2|CO|3", when continents are present.
                if (string.IsNullOrEmpty(_PerformanceContributions))
                {
                    if (!string.IsNullOrEmpty(_Continents))
                    {
                        LoadPerformanceContributions("1" + "|" + "1" + "|" + "P" + "|" + _PositionTypes + "|" + "L" + "|" + _LeadershipLevels + "|" + "B" + "|" + _BrandCategories + "|" + "CO" + "|" + _Continents);
                    }
                    else
                    {
                        rcbPerformanceContributions.Items.Clear();
                    }
                    
                    rcbPerformanceContributions.ClearSelection();
                    rcbPerformanceContributions.Text = "";

                    if (!HasErrors)
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select a performance contribution</span></div></div></div><br />";

                        HasErrors = true;
                    }
                }

                // Competencies reload from the key through performance contributions when those
                // are present. This keeps every level below the first gap consistent with the
                // levels above it.
                if (string.IsNullOrEmpty(_Competencies))
                {
                    if (!string.IsNullOrEmpty(_PerformanceContributions))
                    {
                        LoadCompetencies("1" + "|" + "1" + "|" + "P" + "|" + _PositionTypes + "|" + "L" + "|" + _LeadershipLevels + "|" + "B" + "|" + _BrandCategories + "|" + "CO" + "|" + _Continents + "|" + "PC" + "|" + _PerformanceContributions);
                    }
                    else
                    {
                        rcbCompetencies.Items.Clear();
                    }
                    
                    rcbCompetencies.ClearSelection();
                    rcbCompetencies.Text = "";

                    if (!HasErrors)
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select a one competency</span></div></div></div><br />";

                        HasErrors = true;
                    }
                }

                // Categories do not depend on the other ids, so their list is only emptied when
                // competencies are missing. Otherwise the loaded categories stay and just lose
                // their selection.
                if (string.IsNullOrEmpty(_Categories))
                {
                    if (string.IsNullOrEmpty(_Competencies))
                    {
                        rcbCategories.Items.Clear();
                    }

                    if (!HasErrors)
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select a category</span></div></div></div><br />";

                        HasErrors = true;
                    }

                    rcbCategories.ClearSelection();
                }

                // Any missing level ends the update without saving. The window stays open showing
                // the first message, and the lists below it have been reloaded or cleared.
                if (HasErrors)
                {
                    btnAddNew.Enabled = true;
                    btnInsert.Enabled = true;

                    rwAddEdit.VisibleOnPageLoad = true;

                    return false;
                }

                // The saved ids come from each combo box's selected value rather than the hidden
                // fields, so one id per level is saved even if a hidden field held several.
                // Convert.ToInt32 throws on text that is not a whole number.
                PositionTypeId = Convert.ToInt32(rcbPositionTypes.SelectedValue);
                LeadershipLevelId = Convert.ToInt32(rcbLeadershipLevels.SelectedValue);
                BrandCategoryId = Convert.ToInt32(rcbBrandCategories.SelectedValue);
                ContinentId = Convert.ToInt32(rcbContinents.SelectedValue);
                PerformanceContributionId = Convert.ToInt32(rcbPerformanceContributions.SelectedValue);
                CompetencyId = Convert.ToInt32(rcbCompetencies.SelectedValue);
                categoryId = Convert.ToInt32(rcbCategories.SelectedValue);

                // A formal row has no category id of its own. A selected category of -2 becomes
                // the online-learning flag, and any other category becomes false.
                bool onlineLearning = categoryId == -2;

                // The row id comes from session, as stored by SetupEditItem, and is parsed again
                // from its string form.
                updated = dBOps.UpdateFormalCourse(Convert.ToInt32(Session["FormalOrInformalCourseId"].ToString()), PositionTypeId, LeadershipLevelId, BrandCategoryId, ContinentId, PerformanceContributionId, CompetencyId, onlineLearning);

                // A failed update keeps the window open with its own message and returns false, so
                // AddEdit_Command does not rebind or close it.
                if (!updated)
                {
                    ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Association failed to update</span></div></div></div><br />";

                    btnAddNew.Enabled = true;
                    btnUpdate.Enabled = true;

                    rwAddEdit.VisibleOnPageLoad = true;
                    return false;
                }
            }
            else if (Session["FormalOrInformal"].ToString() == "Informal")
            {
                // Informal rows have no brand category or continent, so only position type,
                // leadership level, performance contribution and competency are checked, and they
                // are saved with the chosen category.
                if (string.IsNullOrEmpty(_PositionTypes))
                {
                    ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select a position type</span></div></div></div><br />";

                    HasErrors = true;
                }

                // The informal leadership reload uses course type "2", for example "2|1|P|4", so
                // the informal level list is shown.
                if (string.IsNullOrEmpty(_LeadershipLevels))
                {
                    if (!string.IsNullOrEmpty(_PositionTypes))
                    {
                        LoadLeadershipLevels("2" + "|" + "1" + "|" + "P" + "|" + _PositionTypes);
                    }
                    else
                    {
                        rcbLeadershipLevels.Items.Clear();
                    }

                    rcbLeadershipLevels.SelectedIndex = -1;

                    if (!HasErrors)
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select a leadership level</span></div></div></div><br />";

                        HasErrors = true;
                    }
                }

                // Informal performance contributions reload directly from positions and levels,
                // for example "2|1|P|4|L|7". There is no brand or continent segment.
                if (string.IsNullOrEmpty(_PerformanceContributions))
                {
                    if (!string.IsNullOrEmpty(_LeadershipLevels))
                    {
                        LoadPerformanceContributions("2" + "|" + "1" + "|" + "P" + "|" + _PositionTypes + "|" + "L" + "|" + _LeadershipLevels);
                    }
                    else
                    {
                        rcbPerformanceContributions.Items.Clear();
                    }
                    
                    rcbPerformanceContributions.ClearSelection();
                    rcbPerformanceContributions.Text = "";
                    
                    if (!HasErrors)
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select a performance contribution</span></div></div></div><br />";

                        HasErrors = true;
                    }
                }

                // Informal competencies reload from "2|1|P|4|L|7|PC|5" when contributions are
                // present, otherwise the list is emptied.
                if (string.IsNullOrEmpty(_Competencies))
                {
                    if (!string.IsNullOrEmpty(_PerformanceContributions))
                    {
                        LoadCompetencies("2" + "|" + "1" + "|" + "P" + "|" + _PositionTypes + "|" + "L" + "|" + _LeadershipLevels + "|" + "PC" + "|" + _PerformanceContributions);
                    }
                    else
                    {
                        rcbCompetencies.Items.Clear();
                    }
                    
                    rcbCompetencies.ClearSelection();
                    rcbCompetencies.Text = "";
                    
                    if (!HasErrors)
                    {
                        ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Please select a one competency</span></div></div></div><br />";

                        HasErrors = true;
                    }
                }

                if (HasErrors)
                {
                    btnAddNew.Enabled = true;
                    btnInsert.Enabled = true;

                    rwAddEdit.VisibleOnPageLoad = true;

                    return false;
                }

                PositionTypeId = Convert.ToInt32(rcbPositionTypes.SelectedValue);
                LeadershipLevelId = Convert.ToInt32(rcbLeadershipLevels.SelectedValue);
                PerformanceContributionId = Convert.ToInt32(rcbPerformanceContributions.SelectedValue);
                CompetencyId = Convert.ToInt32(rcbCompetencies.SelectedValue);

                // The informal row saves the selected category's id as its header category. That
                // value is not checked above, and Convert.ToInt32 throws if it is not numeric.
                updated = dBOps.UpdateInformalCourse(Convert.ToInt32(Session["FormalOrInformalCourseId"].ToString()), PositionTypeId, LeadershipLevelId, PerformanceContributionId, CompetencyId, Convert.ToInt32(rcbCategories.SelectedValue));

                if (!updated)
                {
                    ValidationMessageWindow.Text = "<div style=\"text-align:center;\"><div style=\"display:inline-block;\"><div style=\"float:left; width:24px; padding: 2px;\"><img src=\"../sysimages/error.png\" /></div><div style=\"float:left; padding: 2px;\" align=\"left\"><span style=\"font-weight:bold; color:Maroon;\">Association failed to update</span></div></div></div><br />";

                    btnAddNew.Enabled = true;
                    btnUpdate.Enabled = true;

                    rwAddEdit.VisibleOnPageLoad = true;
                    return false;
                }
            }
            
            // If the session type is neither "Formal" nor "Informal", no branch runs and false is
            // returned without a message.
            return updated;
        }

        /// <summary>
        /// Turns the pipe-separated id lists in the class fields into int lists and inserts one
        /// association row for every combination not already linked to CourseId. Each new row goes
        /// to the end of its combination's sort order. Returns false at the first insert that
        /// reports no id, and true otherwise, including when every combination already existed.
        /// </summary>
        bool SaveAssociations(int CourseId)
        {
            BusinessLayer dBOps = new BusinessLayer();

            //Build the list of checked items
            string[] PositionTypeArray = null;
            string[] LeadershipLevelArray = null;
            string[] BrandArray = null;
            string[] ContinentArray = null;
            string[] PerformanceContributionArray = null;
            string[] CompetencyArray = null;
            string[] CategoryArray = null;

            List<int> iPositionTypes = new List<int>();
            List<int> iLeadershipLevels = new List<int>();
            List<int> iBrandCategories = new List<int>();
            List<int> iContinents = new List<int>();
            List<int> iPerformanceContributions = new List<int>();
            List<int> iCompetencies = new List<int>();
            List<int> iCategories = new List<int>();

            // Each list is split on '|', so "3|5" gives [3, 5]. An empty field leaves its list
            // empty, and any empty list produces no combinations at all. Convert.ToInt32 throws on
            // a part such as the empty one in "3||5".
            if (!String.IsNullOrEmpty(_PositionTypes))
            {
                PositionTypeArray = _PositionTypes.Split(new char[] { '|' });
                foreach (string item in PositionTypeArray)
                {
                    iPositionTypes.Add(Convert.ToInt32(item));
                }

            }

            if (!String.IsNullOrEmpty(_LeadershipLevels))
            {
                LeadershipLevelArray = _LeadershipLevels.Split(new char[] { '|' });
                foreach (string item in LeadershipLevelArray)
                {
                    iLeadershipLevels.Add(Convert.ToInt32(item));
                }

            }

            if (!String.IsNullOrEmpty(_BrandCategories))
            {
                BrandArray = _BrandCategories.Split(new char[] { '|' });
                foreach (string item in BrandArray)
                {
                    iBrandCategories.Add(Convert.ToInt32(item));
                }
            }

            if (!String.IsNullOrEmpty(_Continents))
            {
                ContinentArray = _Continents.Split(new char[] { '|' });
                foreach (string item in ContinentArray)
                {
                    iContinents.Add(Convert.ToInt32(item));
                }
            }

            if (!String.IsNullOrEmpty(_PerformanceContributions))
            {
                PerformanceContributionArray = _PerformanceContributions.Split(new char[] { '|' });
                foreach (string item in PerformanceContributionArray)
                {
                    iPerformanceContributions.Add(Convert.ToInt32(item));
                }
            }

            if (!String.IsNullOrEmpty(_Competencies))
            {
                CompetencyArray = _Competencies.Split(new char[] { '|' });
                foreach (string item in CompetencyArray)
                {
                    iCompetencies.Add(Convert.ToInt32(item));
                }
            }

            if (!String.IsNullOrEmpty(_Categories))
            {
                CategoryArray = _Categories.Split(new char[] { '|' });
                foreach (string item in CategoryArray)
                {
                    iCategories.Add(Convert.ToInt32(item));
                }
            }

            // The informal choice is read as the value "2", while AddEdit_Command tests index 0
            // for formal. Every other value is saved as formal.
            if (ddlCourseTypes.SelectedValue == "2" /*Informal*/) 
            {
                //Add the new association as an informal
                
                foreach (int PositionTypeId in iPositionTypes)
                {
                    foreach (int LeadershipLevelId in iLeadershipLevels)
                    {
                        foreach(int PerformanceContributionId in iPerformanceContributions)
                        {
                            foreach(int CompetencyId in iCompetencies)
                            {
                                foreach(int CategoryHeaderId in iCategories)
                                {
                                    // Brand category and continent are passed as 0 because
                                    // informal rows do not use them. The query returns the links
                                    // already stored for this exact combination.
                                    var informalLinks = dBOps.GetInformalCourses(PositionTypeId, LeadershipLevelId, 0, 0, PerformanceContributionId, CompetencyId, CategoryHeaderId);

                                    // The new link goes after the highest existing sort order in
                                    // its combination. For example, existing orders 1, 2 and 4
                                    // give 5, and no existing links give 1.
                                    var lastInformalLink = informalLinks.OrderByDescending(x => x.SortOrder).Take(1).FirstOrDefault();
                                    
                                    // A combination that already links this course is skipped, so
                                    // saving the same choices twice adds nothing.
                                    var existingInformalLink = informalLinks.Where(x => x.CourseId == CourseId).FirstOrDefault();

                                    if (existingInformalLink == null)
                                    {
                                        int nextSortOrder = 1;

                                        if (lastInformalLink != null)
                                        {
                                            nextSortOrder = lastInformalLink.SortOrder + 1;
                                        }

                                        // InsertInformalCourse is treated as failed when it
                                        // returns an id of zero or less.
                                        int newId = dBOps.InsertInformalCourse(CategoryHeaderId, CourseId, PositionTypeId, LeadershipLevelId, PerformanceContributionId, CompetencyId, nextSortOrder, true);
                                        if (newId <= 0)
                                        {
                                            // The first failure stops the loops and returns false.
                                            // Rows inserted earlier in the same call are not
                                            // removed here.
                                            ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Course failed to save</span><br /><br />";
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else //Formal
            {
                //Add the new association as a formal

                foreach (int PositionTypeId in iPositionTypes)
                {
                    foreach (int LeadershipLevelId in iLeadershipLevels)
                    {
                        foreach (int BrandCategoryId in iBrandCategories)
                        {
                            foreach (int ContinentId in iContinents)
                            {
                                foreach (int PerformanceContributionId in iPerformanceContributions)
                                {
                                    foreach (int CompetencyId in iCompetencies)
                                    {
                                        foreach (int CategoryId in iCategories)
                                        {
                                            // Category -2 becomes online learning and every other
                                            // category becomes false, so two non -2 categories map
                                            // to the same formal combination.
                                            bool onlineLearning = false;

                                            if (CategoryId == -2)
                                            {
                                                onlineLearning = true;
                                            }
                                            else
                                            {
                                                onlineLearning = false;
                                            }
                                            // Existing links are looked up for the exact
                                            // combination, including the online-learning flag,
                                            // both for the duplicate check and for the next sort
                                            // order.
                                            var formalLinks = dBOps.GetFormalCourses(PositionTypeId, LeadershipLevelId, BrandCategoryId, ContinentId, PerformanceContributionId, CompetencyId, onlineLearning);

                                            var lastFormalLink = formalLinks.OrderByDescending(x => x.SortOrder).Take(1).FirstOrDefault();

                                            var existingFormalLink = formalLinks.Where(x => x.CourseId == CourseId).FirstOrDefault();

                                            if (existingFormalLink == null) //Not already Found
                                            {
                                                int nextSortOrder = 1;

                                                if (lastFormalLink != null)
                                                {
                                                    nextSortOrder = lastFormalLink.SortOrder + 1;
                                                }

                                                // The formal insert takes the same next sort order
                                                // rule and the same id check as the informal one.
                                                int newId = dBOps.InsertFormalCourse(CourseId, PositionTypeId, LeadershipLevelId, BrandCategoryId, ContinentId, PerformanceContributionId, CompetencyId, onlineLearning, nextSortOrder, true);
                                                if (newId <= 0)
                                                {
                                                    ValidationMessage.Text = "<span style=\"font-weight:bold; color:Maroon;\">Course failed to save</span><br /><br />";
                                                    return false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reaching the end means every combination was inserted or already present.
            return true;
        }

        /// <summary>
        /// Shows the bullets link only on rows whose CourseType data key is not "Formal". This runs
        /// as each grid item is created, header and footer items excluded.
        /// </summary>
        protected void rgMain_ItemCreated(object sender, GridItemEventArgs e)
        {
            int Count = 0;
            string CourseType = "";

            if (e.Item is GridDataItem)
            {
                Count = Count + 1;

                // Count starts at zero in each call, so this branch runs for every data item, and
                // each row reads the CourseType key at its own index.
                if (Count == 1) //Only need to check once
                {
                    CourseType = (string)(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["CourseType"]);
                }

                // Rows without a control named lblBullets are left unchanged. Informal rows, and
                // rows with no CourseType, keep the link visible.
                LinkButton lb = (LinkButton)e.Item.FindControl("lblBullets");
                if (lb != null)
                {
                    if (CourseType == "Formal")
                    {
                        lb.Visible = false;
                    }
                    else
                    {
                        lb.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Switching course type shows the brand and continent rows only for formal, through the
        /// server Visible flag. The association type is reset, position types are reloaded, and
        /// every dependent list is emptied and disabled, so no choice from the other type survives.
        /// </summary>
        protected void ddlCourseTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlCourseTypes.SelectedIndex == 0) //Formal
            {
                trBrandCategory.Visible = true;
                trContinent.Visible = true;

                rcbBrandCategories.Visible = true;
                rcbContinents.Visible = true;
            }
            else //Informal
            {
                trBrandCategory.Visible = false;
                trContinent.Visible = false;

                rcbBrandCategories.Visible = false;
                rcbContinents.Visible = false;
            }

            // Reloading position types rebinds them from the business layer, which drops any
            // checks made before the switch.
            ddlAssociationTypes.SelectedIndex = 0;
            LoadPositionTypes();

            rcbLeadershipLevels.Items.Clear();
            rcbLeadershipLevels.Enabled = false;

            rcbBrandCategories.Items.Clear();
            rcbBrandCategories.Enabled = false;

            rcbContinents.Items.Clear();
            rcbContinents.Enabled = false;

            rcbPerformanceContributions.Items.Clear();
            rcbPerformanceContributions.Enabled = false;

            rcbCompetencies.Items.Clear();
            rcbCompetencies.Enabled = false;

            rcbCategories.Items.Clear();
            rcbCategories.Enabled = false;

            // The dropdown postback would otherwise leave the window hidden by Page_Load, so it is
            // kept open.
            rwAddEdit.VisibleOnPageLoad = true;
        }

        /// <summary>
        /// Changing the association type resets the cascade the same way as a course type change,
        /// without touching row visibility or the course type.
        /// </summary>
        protected void ddlAssociationTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPositionTypes();

            rcbLeadershipLevels.Items.Clear();
            rcbLeadershipLevels.Enabled = false;

            rcbBrandCategories.Items.Clear();
            rcbBrandCategories.Enabled = false;

            rcbContinents.Items.Clear();
            rcbContinents.Enabled = false;

            rcbPerformanceContributions.Items.Clear();
            rcbPerformanceContributions.Enabled = false;

            rcbCompetencies.Items.Clear();
            rcbCompetencies.Enabled = false;

            rcbCategories.Items.Clear();
            rcbCategories.Enabled = false;

            rwAddEdit.VisibleOnPageLoad = true;
        }

        /// <summary>
        /// Fills the position type combo box with every position type, using Name as text and ID as
        /// value, the same binding Page_Load does on first load.
        /// </summary>
        void LoadPositionTypes()
        {
            BusinessLayer dBOps = new BusinessLayer();

            rcbPositionTypes.DataSource = dBOps.GetAllPositionTypes();
            rcbPositionTypes.DataTextField = "Name";
            rcbPositionTypes.DataValueField = "ID";
            rcbPositionTypes.DataBind();
        }

        /// <summary>
        /// Parses a key of the form courseType|assocType|P|id|id... Everything from the fourth part
        /// on is read as a position type id, so the key must end after those ids. For example,
        /// "1|1|P|4|6" gives [4, 6].
        /// </summary>
        void LoadLeadershipLevels(string itemsChecked)
        {
            List<int> iSelectedPositionTypes = new List<int>();

            string[] keyParts = itemsChecked.Split(new char[] { '|' });

            string strCourseType = keyParts[0];

            string strAssocType = keyParts[1];

            // Starting at index 3 skips the course type, the association type and the "P" marker.
            int i = 3;

            for (; i <= keyParts.GetUpperBound(0); i++)
            {
                iSelectedPositionTypes.Add(Convert.ToInt32(keyParts[i]));
                // Session["SelectedPositionTypes"] holds this list after the loop. With no ids the
                // loop body never runs, and the session keeps its previous value.
                Session["SelectedPositionTypes"] = iSelectedPositionTypes;
            }

            BusinessLayer dBOps = new BusinessLayer();

            // Association type "1" filters levels by the chosen positions and course type. Any
            // other association type lists every leadership level without using the ids.
            if (strAssocType == "1")  //Core
            {
                if (strCourseType == "1") //Formal
                {
                    rcbLeadershipLevels.DataSource = dBOps.GetFormalLeadershipLevels(iSelectedPositionTypes);
                    rcbLeadershipLevels.DataTextField = "Name";
                    rcbLeadershipLevels.DataValueField = "ID";
                    rcbLeadershipLevels.DataBind();
                }
                else //Informal
                {
                    rcbLeadershipLevels.DataSource = dBOps.GetInformalLeadershipLevels(iSelectedPositionTypes);
                    rcbLeadershipLevels.DataTextField = "Name";
                    rcbLeadershipLevels.DataValueField = "ID";
                    rcbLeadershipLevels.DataBind();
                }
            }
            else
            {
                rcbLeadershipLevels.DataSource = dBOps.GetAllLeadershipLevels();
                rcbLeadershipLevels.DataTextField = "Name";
                rcbLeadershipLevels.DataValueField = "ID";
                rcbLeadershipLevels.DataBind();

            }
        }

        /// <summary>
        /// Reads position ids up to the "L" marker, then leadership level ids to the end. For
        /// example, "1|1|P|4|L|7|8" gives positions [4] and levels [7, 8]. The course type part is
        /// not read.
        /// </summary>
        void LoadBrandCategories(string itemsChecked)
        {
            List<int> iSelectedPositionTypes = new List<int>();
            List<int> iSelectedLeadershipLevels = new List<int>();

            string[] keyParts = itemsChecked.Split(new char[] { '|' });

            string strAssocType = keyParts[1];

            int i = 3;
            for (; i <= keyParts.GetUpperBound(0); i++)
            {
                // If no "L" marker is present, every remaining part is read as a position id and
                // the level list stays empty.
                if (keyParts[i] == "L") { break; }
                iSelectedPositionTypes.Add(Convert.ToInt32(keyParts[i]));
                Session["SelectedPositionTypes"] = iSelectedPositionTypes;
            }

            int levelIndex = i + 1;
            for (; levelIndex <= keyParts.GetUpperBound(0); levelIndex++)
            {
                iSelectedLeadershipLevels.Add(Convert.ToInt32(keyParts[levelIndex]));
                Session["SelectedLeadershipLevels"] = iSelectedLeadershipLevels;
            }

            BusinessLayer dBOps = new BusinessLayer();

            // With association type "1", brand categories are always filtered with the formal
            // query, since only formal rows have them. Otherwise all brand categories are listed.
            if (strAssocType == "1")  //Core
            {
                rcbBrandCategories.DataSource = dBOps.GetFormalBrandCategories(iSelectedPositionTypes, iSelectedLeadershipLevels);
                rcbBrandCategories.DataTextField = "Name";
                rcbBrandCategories.DataValueField = "ID";
                rcbBrandCategories.DataBind();
            }
            else
            {
                rcbBrandCategories.DataSource = dBOps.GetAllBrandCategories();
                rcbBrandCategories.DataTextField = "Name";
                rcbBrandCategories.DataValueField = "ID";
                rcbBrandCategories.DataBind();

            }
        }

        /// <summary>
        /// Splits the key at "L" and "B" into position, level and brand id lists. For example,
        /// "1|1|P|4|L|7|B|2|5" gives [4], [7] and [2, 5]. Each list is also stored in its own
        /// session key.
        /// </summary>
        void LoadContinents(string itemsChecked)
        {
            List<int> iSelectedPositionTypes = new List<int>();
            List<int> iSelectedLeadershipLevels = new List<int>();
            List<int> iSelectedBrandCategories = new List<int>();

            string[] keyParts = itemsChecked.Split(new char[] { '|' });

            string strAssocType = keyParts[1];

            //Build the checked items lists for each item type

            int i = 3;
            for (; i <= keyParts.GetUpperBound(0); i++)
            {
                if (keyParts[i] == "L") { break; }
                iSelectedPositionTypes.Add(Convert.ToInt32(keyParts[i]));
                Session["SelectedPositionTypes"] = iSelectedPositionTypes;
            }

            int levelIndex = i + 1;
            for (; levelIndex <= keyParts.GetUpperBound(0); levelIndex++)
            {
                if (keyParts[levelIndex] == "B") { break; }
                iSelectedLeadershipLevels.Add(Convert.ToInt32(keyParts[levelIndex]));
                Session["SelectedLeadershipLevels"] = iSelectedLeadershipLevels;
            }

            int brandIndex = levelIndex + 1;
            for (; brandIndex <= keyParts.GetUpperBound(0); brandIndex++)
            {
                iSelectedBrandCategories.Add(Convert.ToInt32(keyParts[brandIndex]));
                Session["SelectedBrandCategories"] = iSelectedBrandCategories;
            }

            BusinessLayer dBOps = new BusinessLayer();

            // Association type "1" filters continents by the three lists. Any other type lists all
            // continents.
            if (strAssocType == "1")  //Core
            {
                rcbContinents.DataSource = dBOps.GetFormalContinents(iSelectedPositionTypes, iSelectedLeadershipLevels, iSelectedBrandCategories);
                rcbContinents.DataTextField = "Name";
                rcbContinents.DataValueField = "ID";
                rcbContinents.DataBind();
            }
            else
            {
                rcbContinents.DataSource = dBOps.GetAllContinents();
                rcbContinents.DataTextField = "Name";
                rcbContinents.DataValueField = "ID";
                rcbContinents.DataBind();
            }
        }

        /// <summary>
        /// Fills performance contributions from a key whose shape depends on the course type.
        /// Formal keys carry P, L, B and CO segments. Informal keys stop after L. The parsed lists
        /// are also written to the matching session keys.
        /// </summary>
        void LoadPerformanceContributions(string itemsChecked)
        {
            List<int> iSelectedPositionTypes = new List<int>();
            List<int> iSelectedLeadershipLevels = new List<int>();
            List<int> iSelectedBrandCategories = new List<int>();
            List<int> iSelectedContinents = new List<int>();

            string[] keyParts = itemsChecked.Split(new char[] { '|' });

            string strCourseType = keyParts[0];

            string strAssocType = keyParts[1];

            // Formal key example: "1|1|P|4|L|7|B|2|CO|3" gives positions [4], levels [7], brands
            // [2] and continents [3], each loop starting one past the marker that stopped the
            // previous loop.
            if (strCourseType == "1") //Formal Only
            {
                //if strCourseType = "1"
                //we need to build the selected arrays for location (across the continents where we display items) 
                //and position (across which position types have been specified)
                int i = 3;
                for (; i <= keyParts.GetUpperBound(0); i++)
                {
                    if (keyParts[i] == "L") { break; }
                    iSelectedPositionTypes.Add(Convert.ToInt32(keyParts[i]));
                    Session["SelectedPositionTypes"] = iSelectedPositionTypes;
                }

                int levelIndex = i + 1;
                for (; levelIndex <= keyParts.GetUpperBound(0); levelIndex++)
                {
                    if (keyParts[levelIndex] == "B") { break; }
                    iSelectedLeadershipLevels.Add(Convert.ToInt32(keyParts[levelIndex]));
                    Session["SelectedLeadershipLevels"] = iSelectedLeadershipLevels;
                }

                int brandIndex = levelIndex + 1;
                for (; brandIndex <= keyParts.GetUpperBound(0); brandIndex++)
                {
                    if (keyParts[brandIndex] == "CO") { break; }
                    iSelectedBrandCategories.Add(Convert.ToInt32(keyParts[brandIndex]));
                    Session["SelectedBrandCategories"] = iSelectedBrandCategories;
                }

                int continentIndex = brandIndex + 1;
                for (; continentIndex <= keyParts.GetUpperBound(0); continentIndex++)
                {
                    iSelectedContinents.Add(Convert.ToInt32(keyParts[continentIndex]));
                    Session["SelectedContinents"] = iSelectedContinents;
                }
            }
            else
            //This means strCourseType = "2" so we build the position types and leadership levels
            {
                // Informal key example: "2|1|P|4|L|7" gives positions [4] and levels [7]. The
                // brand and continent lists stay empty.
                int i = 3;
                for (; i <= keyParts.GetUpperBound(0); i++)
                {
                    if (keyParts[i] == "L") { break; }
                    iSelectedPositionTypes.Add(Convert.ToInt32(keyParts[i]));
                    Session["SelectedPositionTypes"] = iSelectedPositionTypes;
                }

                int levelIndex = i + 1;
                for (; levelIndex <= keyParts.GetUpperBound(0); levelIndex++)
                {
                    iSelectedLeadershipLevels.Add(Convert.ToInt32(keyParts[levelIndex]));
                    Session["SelectedLeadershipLevels"] = iSelectedLeadershipLevels;
                }
            }

            BusinessLayer dBOps = new BusinessLayer();

            // Only association type "1" uses the parsed lists, through the formal or informal
            // query. Other types list every performance contribution.
            if (strAssocType == "1")  //Core
            {
                if (strCourseType == "1") //Formal
                {
                    rcbPerformanceContributions.DataSource = dBOps.GetFormalPerformanceContributions(iSelectedPositionTypes, iSelectedLeadershipLevels, iSelectedBrandCategories, iSelectedContinents);
                    rcbPerformanceContributions.DataTextField = "Name";
                    rcbPerformanceContributions.DataValueField = "ID";
                    rcbPerformanceContributions.DataBind();
                }
                else //Informal
                {
                    rcbPerformanceContributions.DataSource = dBOps.GetInformalPerformanceContributions(iSelectedPositionTypes, iSelectedLeadershipLevels);
                    rcbPerformanceContributions.DataTextField = "Name";
                    rcbPerformanceContributions.DataValueField = "ID";
                    rcbPerformanceContributions.DataBind();
                }
            }
            else
            {
                rcbPerformanceContributions.DataSource = dBOps.GetAllPerformanceContributions();
                rcbPerformanceContributions.DataTextField = "Name";
                rcbPerformanceContributions.DataValueField = "ID";
                rcbPerformanceContributions.DataBind();
            }
        }

        /// <summary>
        /// Fills competencies from a key like the performance contribution key with a final "PC"
        /// segment. Formal keys run P, L, B, CO and PC. Informal keys run P, L and PC.
        /// </summary>
        void LoadCompetencies(string itemsChecked)
        {
            List<int> iSelectedPositionTypes = new List<int>();
            List<int> iSelectedLeadershipLevels = new List<int>();
            List<int> iSelectedBrandCategories = new List<int>();
            List<int> iSelectedContinents = new List<int>();
            List<int> iSelectedPerformanceContributions = new List<int>();

            string[] keyParts = itemsChecked.Split(new char[] { '|' });

            string strCourseType = keyParts[0];

            string strAssocType = keyParts[1];

            // Formal example: "1|1|P|4|L|7|B|2|CO|3|PC|5|6" gives contributions [5, 6] after
            // filling the four earlier lists.
            if (strCourseType == "1") //Formal Only selections
            {
                int i = 3;
                for (; i <= keyParts.GetUpperBound(0); i++)
                {
                    if (keyParts[i] == "L") { break; }
                    iSelectedPositionTypes.Add(Convert.ToInt32(keyParts[i]));
                    Session["SelectedPositionTypes"] = iSelectedPositionTypes;
                }

                int levelIndex = i + 1;
                for (; levelIndex <= keyParts.GetUpperBound(0); levelIndex++)
                {
                    if (keyParts[levelIndex] == "B") { break; }
                    iSelectedLeadershipLevels.Add(Convert.ToInt32(keyParts[levelIndex]));
                    Session["SelectedLeadershipLevels"] = iSelectedLeadershipLevels;
                }

                int brandIndex = levelIndex + 1;
                for (; brandIndex <= keyParts.GetUpperBound(0); brandIndex++)
                {
                    if (keyParts[brandIndex] == "CO") { break; }
                    iSelectedBrandCategories.Add(Convert.ToInt32(keyParts[brandIndex]));
                    Session["SelectedBrandCategories"] = iSelectedBrandCategories;
                }

                int continentIndex = brandIndex + 1;
                for (; continentIndex <= keyParts.GetUpperBound(0); continentIndex++)
                {
                    if (keyParts[continentIndex] == "PC") { break; }
                    iSelectedContinents.Add(Convert.ToInt32(keyParts[continentIndex]));
                    Session["SelectedContinents"] = iSelectedContinents;
                }

                int contributionIndex = continentIndex + 1;
                for (; contributionIndex <= keyParts.GetUpperBound(0); contributionIndex++)
                {
                    iSelectedPerformanceContributions.Add(Convert.ToInt32(keyParts[contributionIndex]));
                    Session["SelectedPerformanceContributions"] = iSelectedPerformanceContributions;
                }
            }
            else //Informal Only Selections
            {
                // Informal example: "2|1|P|4|L|7|PC|5" stops the level loop at "PC", so levels are
                // [7] and contributions [5].
                int i = 3;
                for (; i <= keyParts.GetUpperBound(0); i++)
                {
                    if (keyParts[i] == "L") { break; }
                    iSelectedPositionTypes.Add(Convert.ToInt32(keyParts[i]));
                    Session["SelectedPositionTypes"] = iSelectedPositionTypes;
                }

                int levelIndex = i + 1;
                for (; levelIndex <= keyParts.GetUpperBound(0); levelIndex++)
                {
                    if (keyParts[levelIndex] == "PC") { break; }
                    iSelectedLeadershipLevels.Add(Convert.ToInt32(keyParts[levelIndex]));
                    Session["SelectedLeadershipLevels"] = iSelectedLeadershipLevels;
                }

                int contributionIndex = levelIndex + 1;
                for (; contributionIndex <= keyParts.GetUpperBound(0); contributionIndex++)
                {
                    iSelectedPerformanceContributions.Add(Convert.ToInt32(keyParts[contributionIndex]));
                    Session["SelectedPerformanceContributions"] = iSelectedPerformanceContributions;
                }
            }

            BusinessLayer dBOps = new BusinessLayer();

            // Association type "1" filters competencies by the parsed lists for the given course
            // type. Other types list all competencies.
            if (strAssocType == "1")  //Core
            {
                if (strCourseType == "1") //Formal
                {
                    rcbCompetencies.DataSource = dBOps.GetFormalCompetencies(iSelectedPositionTypes, iSelectedLeadershipLevels, iSelectedBrandCategories, iSelectedContinents, iSelectedPerformanceContributions);
                    rcbCompetencies.DataTextField = "Name";
                    rcbCompetencies.DataValueField = "ID";
                    rcbCompetencies.DataBind();
                }
                else //Informal
                {
                    rcbCompetencies.DataSource = dBOps.GetInformalCompetencies(iSelectedPositionTypes, iSelectedLeadershipLevels, iSelectedPerformanceContributions);
                    rcbCompetencies.DataTextField = "Name";
                    rcbCompetencies.DataValueField = "ID";
                    rcbCompetencies.DataBind();
                }
            }
            else
            {
                rcbCompetencies.DataSource = dBOps.GetAllCompetencies();
                rcbCompetencies.DataTextField = "Name";
                rcbCompetencies.DataValueField = "ID";
                rcbCompetencies.DataBind();
            }
        }

        /// <summary>
        /// Only the course type part of the key is read. "1" loads the formal header categories and
        /// anything else loads the informal ones.
        /// </summary>
        void LoadCategories(string itemsChecked)
        {
            string[] keyParts = itemsChecked.Split(new char[] { '|' });
            string strCourseType = keyParts[0];

            BusinessLayer dBOps = new BusinessLayer();

            if (strCourseType == "1") //Formal
            {
                rcbCategories.DataSource = dBOps.GetFormalHeaderCategories();
                rcbCategories.DataTextField = "Name";
                rcbCategories.DataValueField = "ID";
                rcbCategories.DataBind();
            }
            else //Informal
            {
                rcbCategories.DataSource = dBOps.GetInformalHeaderCategories();
                rcbCategories.DataTextField = "Name";
                rcbCategories.DataValueField = "ID";
                rcbCategories.DataBind();
            }
        }

        /// <summary>
        /// Attached in Page_Load for every request. It does nothing, so AJAX requests only run the
        /// page's normal events.
        /// </summary>
        protected void RadAjaxManager_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
        }

        /// <summary>
        /// Load-on-demand handlers for the combo boxes. Each passes the request text straight to
        /// its Load method, so that text must follow the pipe key format the method parses. A null
        /// argument is ignored.
        /// </summary>
        protected void rcbPositionTypes_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            if (e == null) return;
            LoadPositionTypes();
        }

        protected void rcbLeadershipLevels_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            if (e == null) return;
            // The request text is treated as a full key such as "1|1|P|4". Text in any other shape
            // fails in the parser's Convert.ToInt32 calls.
            LoadLeadershipLevels(e.Text);
        }

        protected void rcbBrandCategories_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            if (e == null) return;
            LoadBrandCategories(e.Text);
        }

        protected void rcbContinents_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            if (e == null) return;
            LoadContinents(e.Text);
        }

        protected void rcbPerformanceContributions_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            if (e == null) return;
            LoadPerformanceContributions(e.Text);
        }

        protected void rcbCompetencies_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            if (e == null) return;
            LoadCompetencies(e.Text);
        }

        protected void rcbCategories_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            if (e == null) return;
            LoadCategories(e.Text);
        }
    }
}
