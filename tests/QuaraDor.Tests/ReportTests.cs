/*
 * Generates each admin report from rows the tests create first, mostly through the user and admin
 * pages, and compares the grids with counts read from the Db. Generate opens a report as admin and
 * posts its filter with one click. Row builds a regex for adjacent grid cells, and Export posts an
 * export button and reads the downloaded body. The link verifier works in the background, so
 * VerifyLinks posts its timer until the page reports completion. Courses made here are removed by
 * DeleteCourse, which clears the rows that point at a course before the course itself.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace QuaraDor.Tests
{
    /// <summary>The five admin reports, run by an admin on rows the tests make through the pages.</summary>
    public class ReportTests
    {
        /// <summary>
        /// Filter boxes take yyyy-MM-dd, while grids and hidden fields show MM/dd/yyyy. The
        /// invariant culture keeps both apart from machine settings. The values are set once when
        /// the class loads, so a run that crosses midnight still uses the earlier day.
        /// </summary>
        private static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        private static readonly string Yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        private static readonly string TodayShown = DateTime.Today.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

        private static string Tag()
        {
            // Eight hex digits of a new GUID, used to mark this run's course names and search
            // text.
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>A grid row holding these cells one after another.</summary>
        private static string Row(params object[] cells)
        {
            // Each cell is escaped, and the cells are joined by a boundary whose opening td may
            // carry attributes. Row("A", 2) gives >A</td><td[^>]*>2</td>, so the cells must appear
            // adjacent and in order. Numbers go through ToString, matching how the grid prints
            // counts.
            return ">" + string.Join("</td><td[^>]*>", cells.Select(c => Regex.Escape(c.ToString()))) + "</td>";
        }

        /// <summary>Opens a report and posts its filter with Generate (date fields "$StartDate"/"$EndDate").</summary>
        private static Browser Generate(string page, string button, params string[] fields)
        {
            Browser admin = Browser.Admin();
            admin.Get(page);
            // Fields come as name and value pairs. A name at an even position that starts with $
            // becomes the page's full field name through Field, and everything else passes through
            // unchanged. ("$Categories", "1") becomes [Field("$Categories"), "1"]. The Generate
            // button goes last as the clicked button.
            admin.PostBack("", fields.Select((f, i) => i % 2 == 0 && f.StartsWith("$") ? admin.Field(f) : f)
                .Concat(new[] { admin.Field(button), "Generate" }).ToArray());
            return admin;
        }

        private static void Export(Browser report, string kind, string contentType, string expected)
        {
            // The button id is $ExportTo plus the kind, for example $ExportToWord. The body is
            // decoded as UTF-8 for the text check.
            report.PostBack("", report.Field("$ExportTo" + kind), "Export");
            Assert.Contains(contentType, report.Response.Content.Headers.ContentType.MediaType);
            Assert.Contains(expected, System.Text.Encoding.UTF8.GetString(report.Body));
        }

        /// <summary>Adds a course through Manage Courses and returns its id.</summary>
        private static int CreateCourse(Browser admin, string description)
        {
            // Opening the add window and pressing Insert are separate postbacks.
            admin.Get("ManageCourses.aspx");
            admin.PostBack("", admin.Field("btnAddNew"), "Add New Course");
            admin.PostBack("", admin.Field("txtName"), description, admin.Field("btnInsertUpdate"), "Insert");
            // MAX picks the newest course if the description already exists.
            return Convert.ToInt32(Db.Scalar("SELECT MAX(CourseId) FROM Courses WHERE Description = @p0", description));
        }

        private static void DeleteCourse(int courseId)
        {
            // Deletes bullets first, joined through their InformalCourses rows, then the informal
            // and formal links, then the course, so each delete runs after the rows that refer to
            // it are gone.
            Db.Scalar("DELETE b FROM InformalCourseBullets b JOIN InformalCourses i ON i.InformalCourseId = b.InformalCourseId WHERE i.CourseId = @p0;" +
                " DELETE FROM InformalCourses WHERE CourseId = @p0; DELETE FROM FormalCourses WHERE CourseId = @p0; DELETE FROM Courses WHERE CourseId = @p0", courseId);
        }

        [Fact]
        public void UserLogOnReportShowsTheLogOnsPerDayUniqueAndTotalWithSumsAsGridAndChart()
        {
            // Signs on today, so the report has a row for today.
            Browser.SignedOn("token-carol");
            Browser report = Generate("UserLogOnReport.aspx", "btnGenerate", "$StartDate", Today, "$EndDate", Today);
            // Unique counts distinct UserId values and total counts all rows, both for today's
            // date only.
            long unique = Db.Count("SELECT COUNT(DISTINCT UserId) FROM UserLogOns WHERE DATE(UsageDate) = CURDATE()");
            long total = Db.Count("SELECT COUNT(*) FROM UserLogOns WHERE DATE(UsageDate) = CURDATE()");

            // The row holds the date, then the unique count, then the total, in adjacent cells.
            Assert.Matches(Row(TodayShown, unique, total), report.Html);
            // Column headers carry the sums over the period, which for a one-day range equal the
            // day's counts.
            Assert.Contains("Unique Count<br/>Total: " + unique, report.Html);
            Assert.Contains("Total Count<br/>Total: " + total, report.Html);
            Assert.Contains("Unique &amp; Total Log Ons for Entire Period", report.Html);
            Export(report, "Excel", "excel", TodayShown);
        }

        [Fact]
        public void UsageReportCountsEachNameChosenInTheCategoryAsGridAndChart()
        {
            Browser user = Browser.SignedOn();
            user.Get("Home.aspx");
            user.Choose("ddlCompetencyType", user.Option("ddlCompetencyType", "Administrative Professional"));

            Browser report = Generate("UsageReport.aspx", "btnGenerate", "$StartDate", Today, "$EndDate", Today, "$Categories", "1");
            long count = Db.Count("SELECT COUNT(*) FROM CompetencyTypeCounts WHERE CompetencyTypeId = 3 AND DATE(UsageDate) = CURDATE()");

            Assert.Matches(Row("Administrative Professional", count), report.Html);
            // The chart title sits in its title div, with any whitespace around it.
            Assert.Matches("rcTitle[^>]*>\\s*Position Types Usage\\s*</div>", report.Html);
            Export(report, "Word", "msword", "Position Types Usage");
        }

        [Fact]
        public void LearningActivityReportCountsTheSelectionsSavedInGuides()
        {
            Browser user = Browser.SignedOn("token-bob");
            user.Get("Home.aspx");
            user.Choose("ddlCompetencyType", user.Option("ddlCompetencyType", "Administrative Professional"));
            user.PostBack("ContinueLink");
            user.Choose("ddlCompetency", user.Option("ddlCompetency", "Planning and Organizing"));
            // Every checkbox named checkbox- or checkboxi- is posted as "on", so every listed
            // course is saved with the guide.
            user.PostBack("aSave", Regex.Matches(user.Html, "name=\"(checkboxi?-[^\"]*)\"").Cast<Match>().SelectMany(m => new[] { m.Groups[1].Value, "on" }).ToArray());
            // Compared without regard to case.
            Assert.EndsWith("/results.aspx", user.Url.AbsolutePath, StringComparison.OrdinalIgnoreCase);

            // One value per list: the Administrative Professional choice, self directed, header On-the-Job Experiences (1).
            Browser report = Generate("LearningActivityReport.aspx", "btnGenerate", "$StartDate", Today, "$EndDate", Today, "$rcbPositionTypes", "3",
                "$rcbLeadershipLevels", "14", "$rcbBrandCategories", "6", "$rcbContinents", "7", "$rcbPerformanceContributions", "6",
                "$rcbCompetencies", "5", "$rcbCourseTypes", "2", "$rcbCategories", "1");
            // The same eight ids as the filter, restricted to guides saved today. The grid row
            // must show this number.
            long count = Db.Count("SELECT COUNT(*) FROM UserGuideCounts n JOIN UserGuides g ON g.UserGuideId = n.UserGuideId WHERE DATE(g.UsageDate) = CURDATE()" +
                " AND n.CompetencyTypeId = 3 AND n.CompetencyLevelId = 14 AND n.CompetencyCategoryId = 6 AND n.ContinentId = 7 AND n.PerformanceContributionId = 6" +
                " AND n.CompetencyId = 5 AND n.CourseTypeId = 2 AND n.InformalCourseHeaderId = 1");

            // Above zero, so the save above reached the table and the row check is not matching an
            // empty result.
            Assert.True(count > 0);
            Assert.Matches(Row(TodayShown, "Administrative Professional", "Administrative Professional", "Administrative Professional", "Global",
                "Supports the Team", "Planning and Organizing", "Informal", "On-the-Job Experiences", count), report.Html);
            // No Instructor-Led Training row is shown for this filter.
            Assert.DoesNotContain("Instructor-Led Training</td>", report.Html);
            // Export leaves the PDF in report.Html as well, so the Tj check after it reads the
            // same download.
            Export(report, "Pdf", "pdf", "(Learning Activity " + TodayShown);
            Assert.Contains("(Supports the Team) Tj", report.Html);
        }

        [Fact]
        public void AssociationsReportCountsAndListsTheAssociationsOfACourseRangeOrOfTheFiltersWithTheirBullets()
        {
            string tag = Tag();
            Browser admin = Browser.Admin();
            // Made through the admin page. Its tag is also the search text used below.
            int course = CreateCourse(admin, "Report course " + tag);
            try
            {
                // Searching for the tag finds this course, and its Associations link opens its
                // association list.
                admin.Choose("ddlCourseTypes", "-1");
                admin.PostBack("", admin.Field("txtTitle"), tag, admin.Field("btnSearch"), "Search");
                admin.PostBack(Regex.Match(admin.Html, "__doPostBack\\(&#39;([^&]*lbAssociations)&#39;").Groups[1].Value);
                // Two associations with the same six filter ids, one per course type. Only type 2
                // changes the course type list before Insert, and type 1 keeps the list's starting
                // value.
                foreach (string type in new[] { "1", "2" })
                {
                    admin.PostBack("", admin.Field("btnAddNew"), "Add New Association");
                    if (type == "2")
                    {
                        admin.Choose("ddlCourseTypes", type);
                    }
                    // The choices travel in hidden fields. hdnCategories gets -1 for type 1 and 2
                    // for type 2, and the report later shows them as Formal with Instructor-Led
                    // Training and as Informal with Reading.
                    admin.PostBack("", admin.Field("hdnPositionTypes"), "3", admin.Field("hdnLeadershipLevels"), "14", admin.Field("hdnBrandCategories"), "6",
                        admin.Field("hdnContinents"), "7", admin.Field("hdnPerformanceContributions"), "6", admin.Field("hdnCompetencies"), "5",
                        admin.Field("hdnCategories"), type == "1" ? "-1" : "2", admin.Field("btnInsert"), "Insert");
                }
                // The first lblBullets link in the association grid opens its bullets page, where
                // one tagged bullet is added.
                admin.PostBack(Regex.Match(admin.Html, "__doPostBack\\(&#39;([^&]*lblBullets)&#39;").Groups[1].Value);
                admin.PostBack("", admin.Field("btnAddNew"), "Add New");
                admin.PostBack("", admin.Field("txtName"), "Bullet " + tag, admin.Field("txtSortOrder"), "1", admin.Field("btnInsertUpdate"), "Insert");

                // btnGenerate2 runs the course range mode. A range from this id to itself covers
                // only this course.
                Browser report = Generate("AssociationsReport.aspx", "btnGenerate2", "$rcbStartingCourses", course.ToString(), "$rcbEndingCourses", course.ToString());
                // The summary counts every row in Courses, not only those in the range.
                Assert.Contains("Courses:</td><td>" + Db.Count("SELECT COUNT(*) FROM Courses"), report.Html);
                Assert.Matches(Row("Formal", "Instructor-Led Training", "Report course " + tag, course), report.Html);
                Assert.Matches(Row("Informal", "Reading", "Report course " + tag, course), report.Html);
                // Bullets stay hidden until the row is expanded through its $exp postback.
                Assert.DoesNotContain("Bullet " + tag, report.Html);
                report.PostBack(Regex.Match(report.Html, "__doPostBack\\(&#39;([^&]*\\$exp)&#39;").Groups[1].Value);
                Assert.Contains("Bullet " + tag, report.Html);
                Export(report, "Word", "msword", "Report course " + tag);
                // The Word download of the details is named AssociationsReport_Details.doc.
                Assert.Contains("AssociationsReport_Details.doc", report.Response.Content.Headers.ContentDisposition.ToString());

                // The same choice through the filter lists, formal and instructor-led only: the formal row alone.
                report = Generate("AssociationsReport.aspx", "btnGenerate", "$rcbPositionTypes", "3", "$rcbLeadershipLevels", "14", "$rcbBrandCategories", "6",
                    "$rcbContinents", "7", "$rcbPerformanceContributions", "6", "$rcbCompetencies", "5", "$rcbCourseTypes", "1", "$rcbCategories", "-1");
                // Course type 1 with category -1 keeps the Formal row and drops the Informal one.
                Assert.Matches(Row("Formal", "Instructor-Led Training", "Report course " + tag, course), report.Html);
                Assert.DoesNotMatch(Row("Informal", "Reading", "Report course " + tag, course), report.Html);
            }
            finally
            {
                // Runs even if an assertion fails.
                DeleteCourse(course);
            }
        }

        [Fact]
        public void AssociationsReportAsksForEveryListAndBothCoursesAndFindsNothingInAReversedRange()
        {
            // Filter mode with a leadership level but no position type is refused with the
            // position type message.
            Browser report = Generate("AssociationsReport.aspx", "btnGenerate", "$rcbLeadershipLevels", "14");
            Assert.Contains("At least one position type is required.", report.Html);
            // Range mode without a starting id is refused.
            report = Generate("AssociationsReport.aspx", "btnGenerate2", "$rcbEndingCourses", "6");
            Assert.Contains("Starting course id is required.", report.Html);
            // Start 6 after end 5 finds nothing, and no grid table is rendered.
            report = Generate("AssociationsReport.aspx", "btnGenerate2", "$rcbStartingCourses", "6", "$rcbEndingCourses", "5");
            Assert.Contains("No associations were found for the selected criteria.", report.Html);
            Assert.DoesNotContain("rgMasterTable", report.Html);
        }

        /// <summary>Starts the link check (internal links only: the test courses' links are made
        /// internal by their query, and no outside address is called), then ticks until it is done.</summary>
        private static Browser VerifyLinks(bool invalidOnly)
        {
            // Must be zero before the check starts. It counts course links that name one of three
            // outside hosts but do not begin with the local test site's address, since the
            // verifier would call those hosts.
            Assert.Equal(0L, Db.Count("SELECT COUNT(*) FROM Courses WHERE Description LIKE '%href%' AND Description NOT LIKE '%href=\"http://127.0.0.1:8080/%'" +
                " AND (Description LIKE '%extranet.renmevik.com%' OR Description LIKE '%successfactors.com%' OR Description LIKE '%renmevik.plateau.com%')"));
            // null posts a box as unticked. CheckInvalidOnly is ticked only when invalidOnly is
            // set.
            Browser report = Generate("LinkVerifierReport.aspx", "btnGenerate", "$CheckExternal", null, "$CheckInvalidOnly", invalidOnly ? "on" : null);
            Assert.Contains("Verifying Links...", report.Html);
            // The timer's unique id is read from the page's client script data, and posting it
            // runs one tick.
            string timer = Regex.Match(report.Html, "\"uniqueID\":\"([^\"]*Timer1)\"").Groups[1].Value;
            // Up to 30 ticks half a second apart, about 15 seconds, ending early once Report
            // Complete shows.
            for (int i = 0; i < 30 && !report.Html.Contains("Report Complete"); i++)
            {
                Thread.Sleep(500);
                report.PostBack(timer);
            }
            // A disabled timer means polling stopped. This fails if the loop ran out first.
            Assert.Contains("\"enabled\":false", report.Html);
            return report;
        }

        [Fact]
        public void LinkVerifierChecksTheCourseLinksInTheBackgroundAndListsTheInvalidOnesOnRequest()
        {
            string tag = Tag();
            Browser admin = Browser.Admin();
            // Both links start with the local site's address, so the guard in VerifyLinks passes
            // them. The outside host name appears only later in the URL. The good link targets
            // SessionTimeout.aspx, and the bad one a page name that does not exist.
            int good = CreateCourse(admin, "<a href=\"http://127.0.0.1:8080/SessionTimeout.aspx?" + tag + "=extranet.renmevik.com\">Good " + tag + "</a>");
            int bad = CreateCourse(admin, "<a href=\"http://127.0.0.1:8080/NoSuchPage-" + tag + ".aspx?extranet.renmevik.com\">Bad " + tag + "</a>");
            // A link in single quotes is not read, and the check still ends.
            int quoted = CreateCourse(admin, "<a href='http://127.0.0.1:8080/SessionTimeout.aspx'>Quoted " + tag + "</a>");
            try
            {
                Browser report = VerifyLinks(true);
                Assert.Contains("Report Complete", report.Html);
                // The bad link's URL cell is followed by a dark red cell with the 404 message.
                Assert.Matches(Row("http://127.0.0.1:8080/NoSuchPage-" + tag + ".aspx?extranet.renmevik.com") + "<td[^>]*color:DarkRed[^>]*>[^<]*\\(404\\) Not Found", report.Html);
                // With invalid only, the good course is left out.
                Assert.DoesNotContain("Good " + tag, report.Html);

                report = VerifyLinks(false);
                // The full run lists the good link with OK.
                Assert.Matches(Row("http://127.0.0.1:8080/SessionTimeout.aspx?" + tag + "=extranet.renmevik.com", "OK"), report.Html);
                Assert.Contains("Bad " + tag, report.Html);
                Export(report, "Excel", "excel", "Good " + tag);
            }
            finally
            {
                DeleteCourse(good);
                DeleteCourse(bad);
                DeleteCourse(quoted);
            }
        }

        [Fact]
        public void LinkVerifierNeedsALinkKindAndCancelStopsThePolling()
        {
            // With both link kinds off, the page shows a message and no timer is running.
            Browser report = Generate("LinkVerifierReport.aspx", "btnGenerate", "$CheckExternal", null, "$CheckInternal", null);
            Assert.Contains("Please select an option to verify external and/or internal websites.", report.Html);
            Assert.DoesNotContain("\"enabled\":true", report.Html);

            // No course has an internal link: the check ends at once.
            report = Generate("LinkVerifierReport.aspx", "btnGenerate", "$CheckExternal", null);
            // With nothing to check, one tick completes the report and disables the timer.
            report.PostBack(Regex.Match(report.Html, "\"uniqueID\":\"([^\"]*Timer1)\"").Groups[1].Value);
            Assert.Contains("Report Complete", report.Html);
            Assert.Contains("\"enabled\":false", report.Html);

            report = Generate("LinkVerifierReport.aspx", "btnGenerate", "$CheckExternal", null);
            // Cancel shows Cancelling and removes its own button. The next tick then completes the
            // report.
            report.PostBack("", report.Field("CancelButton"), "Cancel");
            Assert.Contains("Cancelling...", report.Html);
            Assert.DoesNotContain("CancelButton", report.Html);
            report.PostBack(Regex.Match(report.Html, "\"uniqueID\":\"([^\"]*Timer1)\"").Groups[1].Value);
            Assert.Contains("Report Complete", report.Html);
            Assert.Contains("\"enabled\":false", report.Html);
        }

        [Theory]
        [InlineData("UsageReport.aspx", "Please select both a start date and an end date.")]
        [InlineData("UserLogOnReport.aspx", "Please select both a start date and an end date.")]
        [InlineData("LearningActivityReport.aspx", "Both Start Date & End Date must be selected")]
        public void AnEmptyDateRangeIsRefusedAndAReversedOneIsSwapped(string page, string message)
        {
            // An empty start date with an end date set is refused with the page's own message, and
            // no grid is drawn.
            Browser report = Generate(page, "btnGenerate", "$StartDate", "", "$EndDate", Today);
            Assert.Contains(message, report.Html);
            Assert.DoesNotContain("rgMasterTable", report.Html);

            // With the start after the end, both boxes come back swapped. The hidden Selected
            // fields hold the swapped dates in MM/dd/yyyy.
            report = Generate(page, "btnGenerate", "$StartDate", Today, "$EndDate", Yesterday);
            Assert.Matches("name=\"[^\"]*\\$StartDate\" value=\"" + Yesterday + "\"", report.Html);
            Assert.Matches("name=\"[^\"]*\\$EndDate\" value=\"" + Today + "\"", report.Html);
            Assert.Matches("SelectedStartDate\" value=\"" + DateTime.Today.AddDays(-1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture), report.Html);
            Assert.Matches("SelectedEndDate\" value=\"" + TodayShown, report.Html);
        }
    }
}
