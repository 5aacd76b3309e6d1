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

        private void LoadReport()
        {
            ReportDate.Text = DateTime.Now.ToLongDateString();

            PositionTypeLabel.Text = "<strong>Position Type : </strong>";
            LeadershipLevelLabel.Text = "<strong>&nbsp;&nbsp;Leadership Level : </strong>";
            BrandCategoryLabel.Text = "<strong>&nbsp;&nbsp;Brand Category : </strong>";
            ContinentLabel.Text = "<strong>&nbsp;&nbsp;Continent : </strong>";

            PositionTypeText.Text = Session["CompetencyType"].ToString();
            LeadershipLevelText.Text = Session["CompetencyLevel"].ToString();
            BrandCategoryText.Text = Session["CompetencyCategory"].ToString();
            ContinentText.Text = Session["Continent"].ToString();

            if (PositionTypeText.Text == Resources.AdminProPositionText)
            {
                LeadershipLevelLabel.Visible = false;
                LeadershipLevelText.Visible = false;
                BrandCategoryLabel.Visible = false;
                BrandCategoryText.Visible = false;
                ContinentLabel.Visible = false;
                ContinentText.Visible = false;
            }

            List<UserCourseItem> list = null;

            list = ((List<UserCourseItem>)Session["CourseList"]).
                    Select(u => new
                    {
                        u1 = u
                    }).
                    Select(t => t.u1).
                    OrderBy(u => u.PerformanceContribution).
                    ThenBy(u => u.Competency).
                    ThenByDescending(u => u.Formal).
                    ToList();


            long lastPerformanceContributionId = 0;
            long lastCompetencyId = 0;
            bool lastFormal = true;
            
            bool newTable = false;
            bool newPerformanceContribution = false;
            bool formal = false;
            /****************/
            /* INFORMAL BLOCK*/
            /****************/
            long lastFormalHeaderID = 0;

            /****************/
            /* FORMAL BLOCK*/
            /****************/
            long lastFormalType = 0;
            string formalType = string.Empty;

            CourseItem crs = null;
            DropDownListItem headerItem = null;
            DropDownListItem header = null;
            long formalTypeId = 0;

            BusinessLayer b = new BusinessLayer();
            List<DropDownListItem> bullets = null;

            string stringBuilder = string.Empty;

            if (list != null)
            {
                if (list.Count > 0)
                {
                    ViewPDFLink.Visible = true;
                }

                foreach (UserCourseItem u in list)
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

                        if ((u.PerformanceContributionId == lastPerformanceContributionId) &&
                            (u.CompetencyId == lastCompetencyId) &&
                            (u.Formal != lastFormal))
                        {
                            newPerformanceContribution = true;
                        }
                    }
                    else
                    {
                        newTable = true;
                    }

                    if (newTable)
                    {
                        newTable = false;

                        if (lastPerformanceContributionId != 0)
                        {
                            stringBuilder += "</table>";

                            if (!newPerformanceContribution)
                            {
                                stringBuilder += "</div><br /><br />";
                            }
                            
                            stringBuilder += "<br />";
                        }

                        if (!newPerformanceContribution)
                        {
                            stringBuilder = stringBuilder + "<div style=\"border: 2px solid #cac8c9;width:768px;\" align=\"left\"><br /><strong>" + u.PerformanceContribution + "</strong>: " + u.Competency + "<br /><br />";
                        }

                        newPerformanceContribution = false;

                        lastPerformanceContributionId = u.PerformanceContributionId;
                        lastCompetencyId = u.CompetencyId;
                        lastFormal = u.Formal;

                        lastFormalHeaderID = 0;

                        lastFormalType = 0;
                        
                        if (lastFormal)
                        {
                            formal = true;

                            stringBuilder += Resources.FormalTableHeader;
                        }
                        else
                        {
                            formal = false;

                            stringBuilder += Resources.InformalTableHeader;
                        }
                    }

                    if (formal)
                    {
                        crs = b.GetFormalCourse(u.CourseId);
                        if (crs != null)
                        {
                            if (crs.OnlineLearning)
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

                                stringBuilder = stringBuilder + "<tr><td colspan=\"2\" align=\"left\">" + lineBreak + "<strong>" + formalType + "</strong><br /><br /></td></tr>";
                            }
                        }

                        stringBuilder = stringBuilder + "<tr><td style=\"width:16px;vertical-align:top;\"><img src=\"sysimages/EmptyCheckbox.png\" /></td><td align=\"left\">" + u.Course;
                        stringBuilder += "<br /><br /></td></tr>";
                    }
                    else
                    {
                        headerItem = b.GetInformalCourse(u.CourseId);
                        if (headerItem != null)
                        {
                            header = b.GetInformalCourseHeader(headerItem.ID);

                            if (header.ID != lastFormalHeaderID)
                            {
                                string lineBreak = "";
                                if (lastFormalHeaderID != 0)
                                {
                                    lineBreak = "<br />";
                                }

                                lastFormalHeaderID = header.ID;

                                stringBuilder = stringBuilder + "<tr><td colspan=\"2\" align=\"left\">" + lineBreak + "<strong>" + header.Name + "</strong><br /><br /></td></tr>";
                            }
                        }

                        // Bullets 
                        bool anyBullets = false;

                        bullets = b.GetInformalBullets(u.CourseId);
                        if (bullets != null)
                        {
                            if (bullets.Count > 0)
                            {
                                anyBullets = true;
                            }
                        }

                        if (!anyBullets)
                        {
                            stringBuilder = stringBuilder + "<tr><td style=\"width:16px;vertical-align:top;\"><img src=\"sysimages/EmptyCheckbox.png\" /></td><td align=\"left\">" + u.Course;
                        }
                        else
                        {
                            stringBuilder = stringBuilder + "<tr><td>&nbsp;</td><td align=\"left\">" + u.Course;
                        }

                        if (bullets != null)
                        {
                            if (bullets.Count > 0)
                            {
                                stringBuilder += "<ul>";
                                foreach (DropDownListItem bu in bullets)
                                {
                                    stringBuilder = stringBuilder + "<li>" + bu.Name + "</li>";
                                }
                                stringBuilder += "</ul>";
                            }
                        }

                        if (!anyBullets)
                        {
                            stringBuilder += "<br /><br />";
                        }

                        stringBuilder += "</td></tr>";
                    }
                }
            }

            if (!string.IsNullOrEmpty(stringBuilder))
            {
                stringBuilder += "</table></div>";
            }

            CourseTableText.Text = stringBuilder;
        }

        #endregion

        #region "Event Handlers"
        protected void Page_Load(object sender, EventArgs e)
        {
            if (CheckForSessionTimeout(false))
            {
                Response.Redirect("SessionTimeout.aspx");
            }

            if (!IsPostBack)
            {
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
