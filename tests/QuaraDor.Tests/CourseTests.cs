/*
 * Drives the admin course pages end to end through Browser, which gets pages and posts WebForms
 * postbacks, and checks the results both in the returned HTML and in the database through Db. Each
 * instance makes its own competency and a random tag. Every course a test creates carries the tag,
 * and Dispose deletes the tagged courses before the competency their links point to. The helpers
 * build up from each other: Insert returns new ids, Link writes link rows directly, RowLink finds
 * a row's postback target, Search and Associations reach pages through the UI, and Save posts what
 * the page's script would. The tests cover adding, editing, deleting and exporting courses, the
 * validation of associations, sort orders, and keeping search state across the trip to the
 * associations page.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace QuaraDor.Tests
{
    /// <summary>The admin course pages: manage courses, their associations, and their order.</summary>
    public class CourseTests : IDisposable
    {
        // Every course a test makes carries the tag; the links use a competency of the test's own,
        // so they show in no other guide. Deleting the courses deletes their links and bullets.
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// The id of the competency created for this instance. Every link the tests make through
        /// Link or the pages uses it, except the informal search in the order test.
        /// </summary>
        private readonly int competency;

        public CourseTests()
        {
            competency = Insert("INSERT INTO Competencies (Description) VALUES (@p0)", "Competency " + tag);
        }

        public void Dispose()
        {
            // LIKE '%tag%' catches every course named from the tag, including the "A tag n" filler
            // courses. Courses go before the competency so that their links no longer refer to it.
            Db.Scalar("DELETE FROM Courses WHERE Description LIKE @p0", "%" + tag + "%");
            Db.Scalar("DELETE FROM Competencies WHERE CompetencyId = @p0", competency);
        }

        private static int Insert(string sql, params object[] values)
        {
            // Appending SELECT LAST_INSERT_ID() to the same command returns the new auto-increment
            // id in one round trip on the same connection. Convert.ToInt32 narrows the integer
            // type the driver hands back.
            return Convert.ToInt32(Db.Scalar(sql + "; SELECT LAST_INSERT_ID()", values));
        }

        /// <summary>A formal (Property, Manager or another level, Luxury, North America, Delivers Results) or informal link of the course.</summary>
        private void Link(int courseId, bool formal, int sortOrder, int level = 3)
        {
            // The values bind by position: @p0 is the course, @p1 the competency, @p2 the sort
            // order and @p3 the level. Every other id is fixed at 1, formal links get
            // OnlineLearning 0, and informal links go under header 2.
            Db.Scalar(formal ? "INSERT INTO FormalCourses (CourseId, CompetencyTypeId, CompetencyLevelId, CompetencyCategoryId, ContinentId, PerformanceContributionId, CompetencyId, OnlineLearning, SortOrder) VALUES (@p0, 1, @p3, 1, 1, 1, @p1, 0, @p2)"
                : "INSERT INTO InformalCourses (InformalCourseHeaderId, CourseId, CompetencyTypeId, CompetencyLevelId, PerformanceContributionId, CompetencyId, SortOrder) VALUES (2, @p0, 1, @p3, 1, @p1, @p2)", courseId, competency, sortOrder, level);
        }

        /// <summary>The __doPostBack target of the control with that id in the table row holding the text.</summary>
        private static string RowLink(Browser b, string text, string id)
        {
            // Splits the HTML into <tr>…</tr> blocks; the match is non-greedy and Singleline, so a
            // row may span lines. Of the rows containing the text, the first with a __doPostBack
            // call whose target ends in the id wins, and the quote may be literal or HTML-encoded
            // as &#39;. If no row matches, First throws and the test fails there.
            return Regex.Matches(b.Html, "<tr[^>]*>.*?</tr>", RegexOptions.Singleline).Cast<Match>().Where(row => row.Value.Contains(text))
                .Select(row => Regex.Match(row.Value, "__doPostBack\\((?:'|&#39;)([^'&]*" + Regex.Escape(id) + ")")).First(m => m.Success).Groups[1].Value;
        }

        /// <summary>Manage Courses searched for the tag under a course type ("1", "2", "-1" Unassigned).</summary>
        private Browser Search(Browser b, string courseType)
        {
            // Drop-down choices are made before the search is posted. An empty event target plus
            // the button's field and caption posts the search as a button click.
            b.Get("/Admin/ManageCourses.aspx");
            b.Choose("ddlCourseTypes", courseType);
            b.PostBack("", b.Field("txtTitle"), tag, b.Field("btnSearch"), "Search");
            return b;
        }

        /// <summary>The associations page of the course, reached from its row in Manage Courses.</summary>
        private Browser Associations(string course)
        {
            // A new course has no links, so it is found under Unassigned (-1). After checking that
            // the associations page shows the course, Add New opens the form that Save fills in.
            Browser b = Search(Browser.Admin(), "-1");
            b.PostBack(RowLink(b, course, "lbAssociations"));
            Assert.EndsWith("/Admin/ManageAssociations.aspx", b.Url.AbsolutePath);
            Assert.Contains(course, b.Html);
            b.PostBack(b.Field("btnAddNew"));
            return b;
        }

        /// <summary>What the page's script posts on Insert/Update: the checked values (position types,
        /// levels, brand categories, continents, contributions, competencies, categories) and the save request.</summary>
        private static void Save(Browser b, string action, string values, params string[] fields)
        {
            string[] hidden = { "hdnPositionTypes", "hdnLeadershipLevels", "hdnBrandCategories", "hdnContinents", "hdnPerformanceContributions", "hdnCompetencies", "hdnCategories" };
            // The comma list is zipped by position with the hidden fields. For example,
            // "1,3,,,1,c,-1" sets types 1, levels 3, no brand category or continent, contribution
            // 1, competency c and category -1. In these tests -1 saves a formal link with
            // OnlineLearning 0, -2 one with OnlineLearning 1, and a positive category becomes the
            // informal header id.
            b.PostBack("", hidden.Zip(values.Split(','), (h, v) => new[] { b.Field(h), v }).SelectMany(p => p).Concat(new[] { b.Field("hdnFormAction"), action }).Concat(fields).ToArray());
        }

        [Fact]
        public void ManageCoursesAddsEditsDeletesAndExportsCoursesAndItsSearchSurvivesTheAssociationsTrip()
        {
            string course = "Course " + tag;
            Browser b = Browser.Admin();
            b.Get("/Admin/ManageCourses.aspx");
            b.PostBack(b.Field("btnAddNew"));
            Assert.Contains(">Add Course<", b.Html);
            b.PostBack(b.Field("btnInsertUpdate"), b.Field("txtName"), Uri.EscapeDataString(course));
            Assert.Contains("Course&nbsp;successfully&nbsp;added", b.Html);
            int id = Convert.ToInt32(Db.Scalar("SELECT CourseId FROM Courses WHERE Description = @p0", course));

            // Ten more unassigned courses sort before it, so it is on page 2 of the search.
            for (int i = 0; i < 10; i++)
            {
                Insert("INSERT INTO Courses (Description) VALUES (@p0)", "A " + tag + " " + i);
            }
            // The ten filler courses and the new course make two result pages. The pager link
            // ending "$p2" sits in the row holding "Page 1 of 2".
            Search(b, "-1");
            b.PostBack(RowLink(b, "Page 1 of 2", "$p2"));
            b.PostBack(RowLink(b, course, "lbAssociations"));
            b.PostBack("", b.Field("btnReturn"), "Return to Courses");
            // After the round trip the list has to come back on page 2, with Unassigned still
            // selected and the tag back in the title box. The regex reads the value attribute of
            // the input whose name ends in txtTitle.
            Assert.EndsWith("/Admin/ManageCourses.aspx", b.Url.AbsolutePath);
            Assert.Contains("Page 2 of 2", b.Html);
            Assert.Contains("selected=\"selected\" value=\"-1\"", b.Html);
            Assert.Equal(tag, Regex.Match(b.Html, "value=\"([^\"]*)\" name=\"[^\"]*txtTitle\"").Groups[1].Value);

            // Edit and delete work from the restored page. c3 is the id of the row's delete
            // control.
            b.PostBack(RowLink(b, course, "lbEdit"));
            Assert.Contains(">Edit Course<", b.Html);
            b.PostBack(b.Field("btnInsertUpdate"), b.Field("txtName"), Uri.EscapeDataString(course + " edited"));
            Assert.Contains("Course&nbsp;successfully&nbsp;updated", b.Html);
            Assert.Equal(course + " edited", Db.Scalar("SELECT Description FROM Courses WHERE CourseId = @p0", id));

            b.PostBack(RowLink(b, course, "c3"));
            Assert.Contains("Course&nbsp;successfully&nbsp;deleted", b.Html);
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM Courses WHERE CourseId = @p0", id));

            // The export answers with the Excel media type and holds exactly the ten filler rows;
            // \d matches their single digit 0–9. The deleted course and the Associations link are
            // gone.
            b.PostBack("", b.Field("ExportToExcel"), "Export to Excel");
            Assert.Equal("application/vnd.ms-excel", b.Response.Content.Headers.ContentType.MediaType);
            Assert.Equal(10, Regex.Matches(b.Html, "<td>A " + tag + " \\d</td>").Count);
            Assert.DoesNotContain(course, b.Html);
            Assert.DoesNotContain("Associations", b.Html);
        }

        [Fact]
        public void ManageAssociationsAddsFormalAndInformalLinksThatShowOnHomeEditsAndDeletesThem()
        {
            string course = "Linked " + tag;
            int id = Insert("INSERT INTO Courses (Description) VALUES (@p0)", course);
            Browser b = Associations(course);

            // The script asks for the levels of the checked position types with the cascade key.
            b.PostBack(b.Field("rcbLeadershipLevels$text").Replace("$text", ""), "__EVENTARGUMENT", "ItemsRequested",
                b.Field("rcbPositionTypes"), "1", b.Field("rcbLeadershipLevels$text"), "1|1|P|1");
            // The cascade request returns the levels of position type 1, and the new course is
            // expected to be offered level 3, Manager.
            Assert.Matches("value=\"3\"[^>]*> Manager", b.Html);

            // Category -1 saves a formal link, which the database shows with CompetencyCategoryId
            // 1 and OnlineLearning 0.
            Save(b, "PerformInsert", "1,3,1,1,1," + competency + ",-1");
            Assert.Contains("Associations&nbsp;successfully&nbsp;added", b.Html);
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM FormalCourses WHERE CourseId = @p0 AND CompetencyId = @p1 AND CompetencyCategoryId = 1 AND OnlineLearning = 0", id, competency));

            // A second association of the same course, this time informal. Brand category and
            // continent stay empty, and category 2 becomes InformalCourseHeaderId 2.
            b.PostBack(b.Field("btnAddNew"));
            b.Choose("ddlCourseTypes", "2");
            Save(b, "PerformInsert", "1,3,,,1," + competency + ",2");
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM InformalCourses WHERE CourseId = @p0 AND CompetencyId = @p1 AND InformalCourseHeaderId = 2", id, competency));

            string home = Browser.Guide(competency.ToString()).Html;
            // The guide for the test's own competency lists the course once for each of its two
            // links.
            Assert.Equal(2, Regex.Matches(home, course).Count);

            // Rows on the associations list are told apart by the words "Formal" and "Informal".
            // Category -2 turns the formal link into OnlineLearning 1.
            b.PostBack(RowLink(b, "Formal", "lbEdit"));
            Assert.Contains(">Edit Association<", b.Html);
            Save(b, "PerformUpdate", "1,3,1,1,1," + competency + ",-2", b.Field("rcbCategories"), "-2");
            Assert.Contains("Associations&nbsp;successfully&nbsp;updated", b.Html);
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM FormalCourses WHERE CourseId = @p0 AND OnlineLearning = 1", id));

            // c10 is the id of the row's delete control.
            b.PostBack(RowLink(b, "Formal", "c10"));
            Assert.Contains("Association&nbsp;successfully&nbsp;deleted", b.Html);
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM FormalCourses WHERE CourseId = @p0", id));

            b.PostBack(RowLink(b, "Informal", "lbEdit"));
            Save(b, "PerformUpdate", "1,3,,,1,,3");
            // Without a competency the update is refused, and the form still offers the test's
            // competency by id and name.
            Assert.Contains("Please select a one competency", b.Html);
            Assert.Contains("value=\"" + competency + "\">Competency " + tag + "<", b.Html);
            // The resubmission sets both the hidden fields and the combo boxes, and it moves the
            // informal link under header 3.
            Save(b, "PerformUpdate", "1,3,,,1," + competency + ",3", b.Field("rcbCategories"), "3", b.Field("rcbCompetencies"), competency.ToString());
            Assert.Contains("Associations&nbsp;successfully&nbsp;updated", b.Html);
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM InformalCourses WHERE CourseId = @p0 AND InformalCourseHeaderId = 3", id));

            // The bullets link leads to ManageBullets.aspx for this course.
            b.PostBack(RowLink(b, "Informal", "lblBullets"));
            Assert.EndsWith("/Admin/ManageBullets.aspx", b.Url.AbsolutePath);
            Assert.Contains(course, b.Html);
        }

        [Fact]
        public void OrderCoursesChangesAndAddsSortOrdersAndHomeListsInThatOrder()
        {
            int first = Insert("INSERT INTO Courses (Description) VALUES (@p0)", "First " + tag);
            int second = Insert("INSERT INTO Courses (Description) VALUES (@p0)", "Second " + tag);
            Link(first, true, 1);

            Browser b = Browser.Admin();
            b.Get("/Admin/OrderCourses.aspx");
            b.PostBack("", b.Field("btnSearch"), "Search");
            // Searching with no filters chosen is refused with the position type message.
            Assert.Contains("Position Type required", b.Html);
            foreach (string id in new[] { "ddlPositionTypes", "ddlLeadershipLevels", "ddlBrandCategories", "ddlContinents", "ddlPerformanceContributions" })
            {
                // These filter values match the fixed ids Link uses, with level 3, so the search
                // finds "First".
                b.Choose(id, id == "ddlLeadershipLevels" ? "3" : "1");
            }
            b.PostBack("", b.Field("ddlCompetencies"), competency.ToString(), b.Field("ddlTypes"), "2", b.Field("btnSearch"), "Search");
            Assert.Contains("First " + tag, b.Html);

            b.PostBack(b.Field("btnAddNew"));
            b.PostBack("", b.Field("txtCourseName"), tag, b.Field("btnSearchCourses"), "Find");
            b.PostBack("", b.Field("ddlCourses"), second.ToString(), b.Field("txtSortOrder2"), "", b.Field("btnSaveCourse"), "Save");
            // An empty sort order is refused with the 1–1000 range message.
            Assert.Contains("Please enter a sort order (1 - 1000)", b.Html);
            // The link goes under the searched filter, whatever the drop-downs show by now.
            b.PostBack("", b.Field("ddlCourses"), second.ToString(), b.Field("txtSortOrder2"), "2", b.Field("ddlTypes"), "1", b.Field("btnSaveCourse"), "Save");
            Assert.Contains("Course association successfully saved", b.Html);
            // Db.Count returns the scalar here, so the selected SortOrder itself is compared, not
            // a row count.
            Assert.Equal(2, Db.Count("SELECT SortOrder FROM FormalCourses WHERE CourseId = @p0 AND CompetencyId = @p1 AND OnlineLearning = 0", second, competency));

            // The sort order box rounds to whole numbers.
            b.PostBack(RowLink(b, "First " + tag, "lbEdit"));
            b.PostBack(b.Field("btnInsertUpdate"), b.Field("txtSortOrder"), "4.6");
            Assert.Contains("Course&nbsp;successfully&nbsp;updated", b.Html);
            // 4.6 is stored as 5, so "Second" (2) now sorts before "First" (5), both in the list
            // and in the guide below.
            Assert.Equal(5, Db.Count("SELECT SortOrder FROM FormalCourses WHERE CourseId = @p0", first));
            Assert.True(b.Html.IndexOf("Second " + tag) < b.Html.IndexOf("First " + tag));

            string home = Browser.Guide(competency.ToString()).Html;
            // The index above 0 makes sure "Second" appears at all before its position is
            // compared.
            Assert.True(home.IndexOf("Second " + tag) > 0 && home.IndexOf("Second " + tag) < home.IndexOf("First " + tag));

            // Deleting removes only Second's association; First's stays in the list.
            b.PostBack(RowLink(b, "Second " + tag, "lbDelete"));
            Assert.Contains("Course association successfully deleted", b.Html);
            Assert.DoesNotContain("Second " + tag, b.Html);
            Assert.Contains("First " + tag, b.Html);

            // A self-directed course under Communication: no brand category or continent.
            b.Choose("ddlCourseTypes", "2");
            // Only three filters because informal links carry no brand category or continent.
            foreach (string id in new[] { "ddlPositionTypes", "ddlLeadershipLevels", "ddlPerformanceContributions" })
            {
                b.Choose(id, id == "ddlLeadershipLevels" ? "3" : "1");
            }
            // This search uses competency 1 rather than the test's own. Dispose still removes the
            // link because the course carries the tag.
            b.PostBack("", b.Field("ddlCompetencies"), "1", b.Field("ddlHeaders"), "1", b.Field("btnSearch"), "Search");
            b.PostBack(b.Field("btnAddNew"));
            b.PostBack("", b.Field("txtCourseName"), tag, b.Field("btnSearchCourses"), "Find");
            // The save posts header 2, yet the row lands under the searched header 1, as the
            // earlier rule about the searched filter holds.
            b.PostBack("", b.Field("ddlCourses"), second.ToString(), b.Field("txtSortOrder2"), "1", b.Field("ddlHeaders"), "2", b.Field("btnSaveCourse"), "Save");
            Assert.Contains("Course association successfully saved", b.Html);
            Assert.Equal(1, Db.Count("SELECT SortOrder FROM InformalCourses WHERE CourseId = @p0 AND CompetencyId = 1 AND InformalCourseHeaderId = 1", second));
            // The sort order cell "1" appears before the course name in the listing.
            Assert.Matches("<td>1</td>.*Second " + tag, b.Html);
        }

        [Fact]
        public void TheCourseTypeSplitsFormalSelfDirectedAndUnassignedCourses()
        {
            Link(Insert("INSERT INTO Courses (Description) VALUES (@p0)", "Formal " + tag), true, 1);
            Link(Insert("INSERT INTO Courses (Description) VALUES (@p0)", "Informal " + tag), false, 1);
            Insert("INSERT INTO Courses (Description) VALUES (@p0)", "Loose " + tag);
            Browser b = Browser.Admin();
            foreach (string[] type in new[] { new[] { "1", "Formal " }, new[] { "2", "Informal " }, new[] { "-1", "Loose " } })
            {
                Search(b, type[0]);
                // The regex picks out single-word names followed by the tag. Each course type has
                // to list exactly one of the three courses: the formal, the informal, or the
                // unlinked one.
                Assert.Equal(new[] { type[1] + tag }, Regex.Matches(b.Html, "<td>(\\w+ " + tag + ")</td>").Cast<Match>().Select(m => m.Groups[1].Value));
            }
        }

        [Fact]
        public void TheAssociationsTripKeepsTheCascadedFiltersOfTheSearch()
        {
            Link(Insert("INSERT INTO Courses (Description) VALUES (@p0)", "Manager " + tag), true, 1);
            // "Manager" is linked at the default level 3 and "Senior" at level 2, so the level
            // filter tells them apart.
            Link(Insert("INSERT INTO Courses (Description) VALUES (@p0)", "Senior " + tag), true, 1, 2);
            Browser b = Browser.Admin();
            b.Get("/Admin/ManageCourses.aspx");
            b.Choose("ddlPositionTypes", "1");
            b.Choose("ddlLeadershipLevels", "3");
            b.PostBack("", b.Field("txtTitle"), tag, b.Field("btnSearch"), "Search");
            b.PostBack(RowLink(b, "Manager " + tag, "lbAssociations"));
            b.PostBack("", b.Field("btnReturn"), "Return to Courses");
            Assert.Contains("Manager " + tag, b.Html);
            Assert.DoesNotContain("Senior " + tag, b.Html);
            // The regex isolates the leadership level drop-down, so the check that 3 is selected
            // cannot match another select.
            Assert.Contains("selected=\"selected\" value=\"3\"", Regex.Match(b.Html, "<select[^>]*ddlLeadershipLevels\".*?</select>", RegexOptions.Singleline).Value);

            // A second trip, with no search in between, comes back to the same list.
            b.PostBack(RowLink(b, "Manager " + tag, "lbAssociations"));
            b.PostBack("", b.Field("btnReturn"), "Return to Courses");
            Assert.Contains("Manager " + tag, b.Html);
            Assert.DoesNotContain("Senior " + tag, b.Html);
        }

        [Fact]
        public void AnAssociationNeedsEveryLevelButBrandAndContinentOnlyWhenFormal()
        {
            string course = "Checked " + tag;
            int id = Insert("INSERT INTO Courses (Description) VALUES (@p0)", course);
            Browser b = Associations(course);
            // Checks go in cascade order: no position type, then no level, then, for a formal
            // link, no brand category. None of the refused saves writes a row.
            Save(b, "PerformInsert", ",,,,,,");
            Assert.Contains("Please select at least one position type", b.Html);
            Save(b, "PerformInsert", "1,,,,,,");
            Assert.Contains("Please select at least one leadership level", b.Html);
            Save(b, "PerformInsert", "1,3,,,1," + competency + ",-1");
            Assert.Contains("Please select at least one brand category", b.Html);
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM FormalCourses WHERE CourseId = @p0", id));

            b.Choose("ddlCourseTypes", "2");
            // An informal link with empty brand category and continent gets past those checks but
            // still needs a category, and category 1 then saves it.
            Save(b, "PerformInsert", "1,3,,,1," + competency + ",");
            Assert.Contains("Please select at least one category", b.Html);
            Save(b, "PerformInsert", "1,3,,,1," + competency + ",1");
            Assert.Contains("Associations&nbsp;successfully&nbsp;added", b.Html);
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM InformalCourses WHERE CourseId = @p0", id));
        }
    }
}
