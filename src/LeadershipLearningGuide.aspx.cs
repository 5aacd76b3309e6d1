/*
 * Builds a PDF of the course list held in session and sends it as a download. Page_Load checks
 * session state and redirects if needed, then calls LoadPDF. LoadPDF fills the placeholders of an
 * HTML template resource from session values and inserts the HTML built by GetReport.
 * ConvertHTMLToPDF then renders the page with EvoPdf, writes the bytes to the response and ends
 * it. GetReport sorts the courses into bordered sections by performance contribution and
 * competency, filling their rows from BusinessLayer lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using QuaraDor.Business;
using QuaraDor.Properties;
using Telerik.Web.UI;

namespace QuaraDor
{
    public partial class LeadershipLearningGuide : QuaraDor.WebpageBase
    {
        /// <summary>
        /// When the course list is empty nothing is written here, and the request carries on
        /// without a PDF being sent.
        /// </summary>
        private void LoadPDF()
        {
            if (((List<UserCourseItem>)Session["CourseList"]).Count > 0)
            {
                // string.Replace substitutes every occurrence of a bracketed placeholder, so a
                // placeholder may appear several times in the template; any the template lacks are
                // simply not matched.
                string html = global::QuaraDor.Properties.Resources.PDFPage2;
                html = html.Replace("[PositionType]", Session["CompetencyType"].ToString());
                // When the competency type equals the AdminProPositionText resource, the level,
                // category and continent labels and values are replaced with nothing. For any
                // other type they are filled from session, so those three session values must then
                // be present.
                if (Session["CompetencyType"].ToString() == global::QuaraDor.Properties.Resources.AdminProPositionText)
                {
                    html = html.Replace("[LeadershipLevelLabel]", string.Empty);
                    html = html.Replace("[LeadershipLevel]", string.Empty);

                    html = html.Replace("[BrandCategoryLabel]", string.Empty);
                    html = html.Replace("[BrandCategory]", string.Empty);
                    html = html.Replace("[ContinentLabel]", string.Empty);
                    html = html.Replace("[Continent]", string.Empty);
                }
                else
                {
                    html = html.Replace("[LeadershipLevelLabel]", "<strong>&nbsp;&nbsp;Leadership Level : </strong>");
                    html = html.Replace("[LeadershipLevel]", Session["CompetencyLevel"].ToString());

                    html = html.Replace("[BrandCategoryLabel]", "<strong>&nbsp;&nbsp;Brand Category : </strong>");
                    html = html.Replace("[BrandCategory]", Session["CompetencyCategory"].ToString());

                    html = html.Replace("[ContinentLabel]", "<strong>&nbsp;&nbsp;Continent : </strong>");
                    html = html.Replace("[Continent]", Session["Continent"].ToString());
                }

                // The date uses the server clock and the current thread culture.
                html = html.Replace("[ReportDate]", DateTime.Now.ToLongDateString());

                html = html.Replace("[CourseList]", GetReport());
                html = html.Replace("[WebBase]", SecureBase.GetSecureBase());

                ConvertHTMLToPDF(html);
            }
        }

        /// <summary>
        /// Renders the HTML as an A4 portrait PDF with margins of 36 and no header or footer. It
        /// then replaces any buffered output with the PDF as an attachment and ends the response,
        /// so nothing runs after it on this request.
        /// </summary>
        private void ConvertHTMLToPDF(String htmlInput)
        {
            // Create the PDF converter.
            EvoPdf.HtmlToPdf.PdfConverter pdfConverter = new EvoPdf.HtmlToPdf.PdfConverter();
            pdfConverter.LicenseKey = "YOUR-EVOPDF-LICENSE-KEY";

            // set the PDF page size
            // default A4
            pdfConverter.PdfDocumentOptions.PdfPageSize = EvoPdf.HtmlToPdf.PdfPageSize.A4;

            ////set PDF compression level
            pdfConverter.PdfDocumentOptions.PdfCompressionLevel = EvoPdf.HtmlToPdf.PdfCompressionLevel.Normal;

            // set the PDF page orientation
            // default is Portrait
            pdfConverter.PdfDocumentOptions.PdfPageOrientation = EvoPdf.HtmlToPdf.PdfPageOrientation.Portrait;

            ////set the PDF margins
            pdfConverter.PdfDocumentOptions.LeftMargin = 36;
            pdfConverter.PdfDocumentOptions.RightMargin = 36;
            pdfConverter.PdfDocumentOptions.TopMargin = 36;
            // disable header
            pdfConverter.PdfDocumentOptions.ShowHeader = false;
            pdfConverter.PdfDocumentOptions.ShowFooter = false;
            pdfConverter.PdfFooterOptions.FooterHeight = 36f;

            // FitWidth scales wide content to fit the page width rather than clipping it.
            pdfConverter.PdfDocumentOptions.FitWidth = true;

            // embed fonts in PDF
            pdfConverter.PdfDocumentOptions.EmbedFonts = true;
            pdfConverter.PdfDocumentOptions.LiveUrlsEnabled = true;

            // Disable javascript
            pdfConverter.JavaScriptEnabled = false;

            // option to compress images from PDF
            pdfConverter.PdfDocumentOptions.JpegCompressionEnabled = false;


            // convert the HTML string to a PDF memory buffer
            byte[] downloadBytes = pdfConverter.GetPdfBytesFromHtmlString(htmlInput);

            //return the response to the browser
            HttpResponse response = HttpContext.Current.Response;
            // Clearing discards any page output already buffered, so the client receives only the
            // PDF bytes.
            response.Clear();
            response.AddHeader("Content-Type", "binary/octet-stream");

            // The attachment disposition makes the browser download the file under this name, and
            // the size parameter carries the byte count.
            response.AddHeader("Content-Disposition",
                            "attachment; filename=" + "LeadershipLearningGuide.pdf; size=" +
                            downloadBytes.Length.ToString());

            response.Flush();
            response.BinaryWrite(downloadBytes);
            response.Flush();
            // Response.End stops all further page processing, so no page markup is added after the
            // PDF.
            response.End();
        }

        private string GetReport()
        {
            // The checkbox image URL is built by plain concatenation, so BaseUrl is expected to
            // end with a slash.
            string pathToImage = Session["BaseUrl"].ToString() + "sysimages/EmptyCheckbox.png";

            // Sorting by contribution, then competency, then Formal descending puts formal courses
            // (true) before informal ones for each pair. This keeps each pair's rows next to each
            // other, which the grouping below relies on when it compares ids.
            List<UserCourseItem> courseItems =
                (from u in (List<UserCourseItem>)Session["CourseList"] select u).OrderBy(u => u.PerformanceContribution).
                    ThenBy(u => u.Competency).ThenByDescending(u => u.Formal).ToList();

            // A contribution id of 0 means no table has been opened yet, so the first course
            // always starts a new section.
            long performanceContributionId = 0;
            long competencyId = 0;
            bool formal = true;
            bool newTable = false;
            bool sameGroup = false;
            bool formalTable = false;
            long formalTypeId = 0;
            long lastInformalHeaderId = 0;
            string formalType = string.Empty;
            CourseItem formalCourse = null;
            DropDownListItem informalCourse = null;
            DropDownListItem informalSectionHeader = null;
            long lastFormalType = 0;

            BusinessLayer bl = new BusinessLayer();

            List<DropDownListItem> informalBullets = null;

            string table = string.Empty;

            if (courseItems != null)
            {
                foreach (UserCourseItem ci in courseItems)
                {
                    if (performanceContributionId != 0)
                    {
                        if (ci.PerformanceContributionId != performanceContributionId)
                        {
                            newTable = true;
                        }
                        if (ci.CompetencyId != competencyId)
                        {
                            newTable = true;
                        }
                        if (ci.Formal != formal)
                        {
                            newTable = true;
                        }
                        // This holds when only the Formal flag changes within the same pair. The
                        // informal table then goes inside the already open bordered div with no
                        // new heading. For example, (A,X,formal) then (A,X,informal) gives one
                        // div, one heading and two tables.
                        if (ci.PerformanceContributionId == performanceContributionId &&
                            ci.CompetencyId == competencyId &&
                            ci.Formal != formal)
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
                        // This closes the previous table. The enclosing div is closed with spacing
                        // only when the next table starts a different contribution/competency
                        // pair.
                        if (performanceContributionId != 0)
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
                            table += "<div style=\"border: 2px solid #cac8c9;\" align=\"left\">" +
                                     "<br />" +
                                     "<span style=\"font-weight:bold;font-size:16px;\">" +
                                     ci.PerformanceContribution +
                                     "</span>" +
                                     "<span style=\"font-size:16px;\">: " +
                                     ci.Competency +
                                     "</span>" +
                                     "<br /><br />";
                        }
                        // Clearing the last sub-heading markers makes the first sub-heading of
                        // each new table print again, even if it matches the last one in the
                        // previous table.
                        sameGroup = false;
                        performanceContributionId = ci.PerformanceContributionId;
                        competencyId = ci.CompetencyId;
                        formal = ci.Formal;
                        lastFormalType = 0;
                        lastInformalHeaderId = 0;
                        if (formal)
                        {
                            // formalTable only records whether the current table is formal;
                            // it picks the formal or informal row layout for every row until the
                            // next group starts.
                            formalTable = true;
                            table += global::QuaraDor.Properties.Resources.FormalTableHeaderPDF;
                        }
                        else
                        {
                            formalTable = false;
                            table += global::QuaraDor.Properties.Resources.InformalTableHeaderPDF;
                        }
                    }

                    if (formalTable)
                    {
                        // formal courses
                        formalCourse = bl.GetFormalCourse(ci.CourseId);
                        // If the formal lookup returns null, no sub-heading is written, but the
                        // course row below is still added using ci.Course.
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
                            // A sub-heading is written only when the delivery type differs from
                            // the previous row's. Rows are not sorted by type, so a run of Online,
                            // Instructor-Led, Online gives three sub-headings.
                            if (formalTypeId != lastFormalType)
                            {
                                lastFormalType = formalTypeId;
                                string lineBreak = string.Empty;
                                // lastFormalType was already set to 1 or 2 just above, so
                                // this test always holds and every formal sub-heading gets a
                                // leading break.
                                if (lastFormalType != 0)
                                {
                                    lineBreak = "<br />";
                                }
                                table += "<tr style='page-break-inside:avoid'>" +
                                         "<td align=\"left\">" +
                                         lineBreak +
                                         "<strong>" + formalType + "</strong><br /><br />" +
                                         "</td>" +
                                         "</tr>";
                            }
                        }
                        table += "<tr style='page-break-inside:avoid'>" +
                                 "<td align=\"left\">" +
                                 "<img src=\"" + pathToImage + "\" />&nbsp;&nbsp;" + ci.Course +
                                 "<br /><br />";
                        table += "</td>" +
                                 "</tr>";
                    }

                    else
                    {
                        // informal courses
                        informalCourse = bl.GetInformalCourse(ci.CourseId);
                        if (informalCourse != null)
                        {
                            informalSectionHeader = bl.GetInformalCourseHeader(informalCourse.ID);
                            // The informal section header is repeated only when its id differs
                            // from the previous row's header id within this table.
                            if (informalSectionHeader.ID != lastInformalHeaderId)
                            {
                                lastInformalHeaderId = informalSectionHeader.ID;
                                string lineBreak = string.Empty;
                                if (lastInformalHeaderId != 0)
                                {
                                    lineBreak = "<br />";
                                }
                                table += "<tr style='page-break-inside:avoid'>" +
                                         "<td align=\"left\">" +
                                         lineBreak +
                                         "<strong>" + informalSectionHeader.Name + "</strong><br /><br />" +
                                         "</td>" +
                                         "</tr>";
                            }
                        }

                        // Informal courses that have bullets show their name followed by a bullet
                        // list and no checkbox image. Courses with no bullets get the checkbox and
                        // trailing breaks instead.
                        bool anyBullets = false;
                        informalBullets = bl.GetInformalBullets(ci.CourseId);
                        if (informalBullets != null && informalBullets.Count > 0)
                        {
                            anyBullets = true;
                        }

                        if (!anyBullets)
                        {
                            table += "<tr style='page-break-inside:avoid'>" +
                                 "<td align=\"left\">" +
                                 "<img src=\"" + pathToImage + "\" />&nbsp;&nbsp;" + ci.Course;
                        }
                        else
                        {
                            table += "<tr style='page-break-inside:avoid'>" +
                                 "<td align=\"left\">" + ci.Course;
                        }
                        // add the bullets for informal courses
                        if (informalBullets != null && informalBullets.Count > 0)
                        {
                            table += "<ul>";
                            foreach (DropDownListItem bullet in informalBullets)
                            {
                                table += "<li>" + bullet.Name + "</li>";
                            }
                            table += "</ul>";
                        }

                        if (!anyBullets)
                        {
                            table += "<br /><br />";
                        }
                        table += "</td>" +
                                 "</tr>";
                    }
                }
            }
            // The last table and its div are closed only if something was written, so an empty
            // list yields an empty string.
            if (!string.IsNullOrEmpty(table))
            {
                table += "</table></div>";
            }
            return table;
        }

        protected void Page_Load(object sender, EventArgs e)
    {
            // Response.Redirect with only a URL ends the request, so LoadPDF runs only when none
            // of these checks redirect.
            if (CheckForSessionTimeout(false))
            {
                Response.Redirect("SessionTimeout.aspx");
            }

            // Convert.ToInt64 turns a missing session value into 0, so an absent LoggedIn value
            // also redirects, as do the values 0 and 1.
            if (Convert.ToInt64(Session["LoggedIn"]) == 0)
            {
                Response.Redirect("SessionTimeout.aspx");
            }
            else if (Convert.ToInt64(Session["LoggedIn"]) == 1)
            {
                Response.Redirect("SessionTimeout.aspx");
            }
            LoadPDF();
        }
    }
}
