/*
 * Builds a printable report page from values that an earlier page stored in session: the selection
 * labels and a list of user course items. LoadReport sorts that list and walks it once, opening a
 * bordered block for each contribution and competency pair. Inside a block it starts a separate
 * table when the formal flag changes. Formal rows are grouped under an Online Learning or
 * Instructor-Led Training subheading, and informal rows under their course header, with any
 * bullets listed beneath. Page_Load builds the report only on a first load that passes the login
 * checks, and ReturnLink_Click resets the session values before going home.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using QuaraDor.Business;
using QuaraDor.Properties;

namespace QuaraDor
{
    public class Results : WebpageBase
    {
        #region "Variables"

        /// <summary>
        /// The page binds controls from its markup to these protected fields by matching control
        /// ids.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.HtmlControls.HtmlAnchor ViewPDFLink;
        protected System.Web.UI.HtmlControls.HtmlAnchor ReturnLink;
        protected Literal ReportDate;
        protected Literal PositionTypeLabel;
        protected Literal PositionTypeText;
        protected Literal LeadershipLevelLabel;
        protected Literal LeadershipLevelText;
        protected Literal BrandCategoryLabel;
        protected Literal BrandCategoryText;
        protected Literal ContinentLabel;
        protected Literal ContinentText;
        protected Literal CourseTableText;

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Writes the report header values and then builds the course tables as one HTML string,
        /// which is assigned to CourseTableText at the end.
        /// </summary>
        private void LoadReport()
        {
            ReportDate.Text = DateTime.Now.ToLongDateString();

            PositionTypeLabel.Text = "<strong>Position Type : </strong>";
            LeadershipLevelLabel.Text = "<strong>&nbsp;&nbsp;Leadership Level : </strong>";
            BrandCategoryLabel.Text = "<strong>&nbsp;&nbsp;Brand Category : </strong>";
            ContinentLabel.Text = "<strong>&nbsp;&nbsp;Continent : </strong>";

            // Requires all four session keys to hold values before this page loads.
            PositionTypeText.Text = Session["CompetencyType"].ToString();
            LeadershipLevelText.Text = Session["CompetencyLevel"].ToString();
            BrandCategoryText.Text = Session["CompetencyCategory"].ToString();
            ContinentText.Text = Session["Continent"].ToString();

            // When the position type equals the AdminProPositionText resource, only the position
            // type is shown, and the level, category and continent labels and values are hidden.
            if (PositionTypeText.Text == Resources.AdminProPositionText)
            {
                LeadershipLevelLabel.Visible = false;
                LeadershipLevelText.Visible = false;
                BrandCategoryLabel.Visible = false;
                BrandCategoryText.Visible = false;
                ContinentLabel.Visible = false;
                ContinentText.Visible = false;
            }

            // The sort keeps each contribution and competency together, with formal items (true)
            // ahead of informal ones, which the grouping below relies on; for example
            // (A,X,informal),(A,X,formal),(B,Y,formal) becomes
            // (A,X,formal),(A,X,informal),(B,Y,formal).
            List<UserCourseItem> courseItems = ((List<UserCourseItem>)Session["CourseList"]).
                    OrderBy(u => u.PerformanceContribution).
                    ThenBy(u => u.Competency).
                    ThenByDescending(u => u.Formal).
                    ToList();


            // A last contribution id of 0 marks the first item, so real contribution ids are
            // expected to be nonzero.
            long lastPerformanceContributionId = 0;
            long lastCompetencyId = 0;
            bool lastFormal = true;
            
            // newTable asks for the open table to be closed and a new one begun; sameGroup keeps
            // the new table inside the current bordered block; formal records which kind of rows
            // the open table holds.
            bool newTable = false;
            bool sameGroup = false;
            bool formal = false;
            /****************/
            /* INFORMAL BLOCK*/
            /****************/
            long lastInformalHeaderID = 0;

            /****************/
            /* FORMAL BLOCK*/
            /****************/
            long lastFormalType = 0;
            string formalType = string.Empty;

            CourseItem formalCourse = null;
            DropDownListItem informalCourse = null;
            DropDownListItem header = null;
            long formalTypeId = 0;

            BusinessLayer businessLayer = new BusinessLayer();
            List<DropDownListItem> bullets = null;

            string table = string.Empty;

            if (courseItems != null)
            {
                if (courseItems.Count > 0)
                {
                    ViewPDFLink.Visible = true;
                }

                foreach (UserCourseItem u in courseItems)
                {
                    // Check if this is the first iteration
                    if (lastPerformanceContributionId != 0)
                    {
                        // If this is a different type of course component
                        // value, we need to end the table
                        if (u.PerformanceContributionId != lastPerformanceContributionId)
                        {
                            newTable = true;
                        }

                        if (u.CompetencyId != lastCompetencyId)
                        {
                            newTable = true;
                        }

                        if (u.Formal != lastFormal)
                        {
                            newTable = true;
                        }

                        // When only the formal flag changed, the new table stays inside the
                        // current block, so the border div is not closed.
                        if ((u.PerformanceContributionId == lastPerformanceContributionId) &&
                            (u.CompetencyId == lastCompetencyId) &&
                            (u.Formal != lastFormal))
                        {
                            sameGroup = true;
                        }
                    }
                    else
                    {
                        newTable = true;
                    }

                    if (newTable)
                    {
                        newTable = false;

                        // In the example above, the second item closes just the table because
                        // sameGroup is true, while the third item closes both the table and the
                        // div and then opens a new block.
                        if (lastPerformanceContributionId != 0)
                        {
                            table += "</table>";

                            if (!sameGroup)
                            {
                                table += "</div><br /><br />";
                            }
                            
                            table += "<br />";
                        }

                        if (!sameGroup)
                        {
                            table = table + "<div style=\"border: 2px solid #cac8c9;width:768px;\" align=\"left\"><br /><strong>" + u.PerformanceContribution + "</strong>: " + u.Competency + "<br /><br />";
                        }

                        // sameGroup is reset once it has been used, so it affects only this one
                        // change of table.
                        sameGroup = false;

                        lastPerformanceContributionId = u.PerformanceContributionId;
                        lastCompetencyId = u.CompetencyId;
                        lastFormal = u.Formal;

                        // The subheading trackers are reset, so the first formal type or informal
                        // header in the new table is always written, with no leading break.
                        lastInformalHeaderID = 0;

                        lastFormalType = 0;
                        
                        if (lastFormal)
                        {
                            formal = true;

                            table += Resources.FormalTableHeader;
                        }
                        else
                        {
                            formal = false;

                            table += Resources.InformalTableHeader;
                        }
                    }

                    if (formal)
                    {
                        // Each formal item is looked up to choose its subheading: OnlineLearning
                        // gives type 1 and anything else type 2. A subheading row is written only
                        // when the type differs from the previous row's, with a break before it
                        // unless it is the first one in the table.
                        formalCourse = businessLayer.GetFormalCourse(u.CourseId);
                        if (formalCourse != null)
                        {
                            if (formalCourse.OnlineLearning)
                            {
                                formalTypeId = 1;
                                formalType = "Online Learning";
                            }
                            else
                            {
                                formalTypeId = 2;
                                formalType = "Instructor-Led Training";
                            }

                            if (formalTypeId != lastFormalType)
                            {
                                string lineBreak = "";
                                if (lastFormalType != 0)
                                {
                                    lineBreak = "<br />";
                                }

                                lastFormalType = formalTypeId;

                                table = table + "<tr><td colspan=\"2\" align=\"left\">" + lineBreak + "<strong>" + formalType + "</strong><br /><br /></td></tr>";
                            }
                        }

                        // The course row is written even when the lookup returns null; it then has
                        // no subheading.
                        table = table + "<tr><td style=\"width:16px;vertical-align:top;\"><img src=\"sysimages/EmptyCheckbox.png\" /></td><td align=\"left\">" + u.Course;
                        table += "<br /><br /></td></tr>";
                    }
                    else
                    {
                        informalCourse = businessLayer.GetInformalCourse(u.CourseId);
                        if (informalCourse != null)
                        {
                            // A header row is written when this header's ID differs from the last
                            // one written in the current table.
                            header = businessLayer.GetInformalCourseHeader(informalCourse.ID);

                            if (header.ID != lastInformalHeaderID)
                            {
                                string lineBreak = "";
                                if (lastInformalHeaderID != 0)
                                {
                                    lineBreak = "<br />";
                                }

                                lastInformalHeaderID = header.ID;

                                table = table + "<tr><td colspan=\"2\" align=\"left\">" + lineBreak + "<strong>" + header.Name + "</strong><br /><br /></td></tr>";
                            }
                        }

                        // Bullets 
                        bool anyBullets = false;

                        // Bullets are looked up by the item's course id and decide the row layout
                        // below.
                        bullets = businessLayer.GetInformalBullets(u.CourseId);
                        if (bullets != null)
                        {
                            if (bullets.Count > 0)
                            {
                                anyBullets = true;
                            }
                        }

                        // A course without bullets gets a checkbox image and trailing breaks; a
                        // course with bullets gets an empty first cell and its bullet names as
                        // list items under the course name.
                        if (!anyBullets)
                        {
                            table = table + "<tr><td style=\"width:16px;vertical-align:top;\"><img src=\"sysimages/EmptyCheckbox.png\" /></td><td align=\"left\">" + u.Course;
                        }
                        else
                        {
                            table = table + "<tr><td>&nbsp;</td><td align=\"left\">" + u.Course;
                        }

                        if (bullets != null)
                        {
                            if (bullets.Count > 0)
                            {
                                table += "<ul>";
                                foreach (DropDownListItem bullet in bullets)
                                {
                                    table = table + "<li>" + bullet.Name + "</li>";
                                }
                                table += "</ul>";
                            }
                        }

                        if (!anyBullets)
                        {
                            table += "<br /><br />";
                        }

                        table += "</td></tr>";
                    }
                }
            }

            // The last table and its block are never closed inside the loop, so they are closed
            // here; an empty course list leaves the literal empty.
            if (!string.IsNullOrEmpty(table))
            {
                table += "</table></div>";
            }

            CourseTableText.Text = table;
        }

        #endregion

        #region "Event Handlers"
        /// <summary>
        /// The session timeout is checked before the login state, and the report is built only on
        /// the first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (CheckForSessionTimeout(false))
            {
                Response.Redirect("SessionTimeout.aspx");
            }

            if (!IsPostBack)
            {
                // A missing LoggedIn converts to 0 and goes to Default.aspx, and a value of 1 goes
                // to LogOff.aspx; only other values reach LoadReport.
                if (Convert.ToInt64(Session["LoggedIn"]) == 0)
                {
                    Response.Redirect("Default.aspx");
                }
                else if (Convert.ToInt64(Session["LoggedIn"]) == 1)
                {
                    Response.Redirect("LogOff.aspx");
                }

                LoadReport();
            }
        }

        /// <summary>
        /// Replaces the report's session inputs with empty values rather than removing them, so
        /// later reads of these keys still find a value.
        /// </summary>
        protected void ReturnLink_Click(object sender, EventArgs e)
        {
            Session["CourseList"] = new List<UserCourseItem>();
            Session["CompetencyType"] = String.Empty;
            Session["CompetencyLevel"] = String.Empty;
            Session["CompetencyCategory"] = String.Empty;
            Session["Continent"] = String.Empty;

            Session["CompetencyId"] = 0;
            Session["PerformanceContributionId"] = 0;

            Response.Redirect("Home.aspx");
        }
        #endregion
    }
}
