/*
 * Runs the admin list pages through the site as an admin and checks each action in three places:
 * the HTML that comes back, the table behind the page, and, for some lists, the user pages that
 * read the list. AddEditDelete is the round trip most facts share. On one Browser it posts Add,
 * Export to Excel, Edit and Delete in that order, so each step starts from the page the previous
 * postback left. RowTarget finds a postback target by the text its grid row shows, so no test
 * depends on row positions. Rows a test inserts are deleted in finally blocks, so they go even
 * when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace QuaraDor.Tests
{
    /// <summary>
    /// The admin list pages (issue 8) through the started site, as an admin runs them. Rows made here
    /// start with "0List" or "0Bullet" (so they come first in the grids) and are removed afterwards.
    /// </summary>
    public class ListTests
    {
        /// <summary>
        /// Compared with EndsWith against the URL the request ends on, so the host and any leading
        /// path do not matter.
        /// </summary>
        private const string Timeout = "Default.aspx?refAction=Timeout";

        private static string Unique(string prefix)
        {
            // Eight hex digits of a new GUID follow the prefix, for example "0List " plus eight
            // digits. This keeps the names of one run apart from rows left by another, so the
            // exact-name counts match only this run's row.
            return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static Browser Open(string page)
        {
            // The page is fetched on the admin's Browser, so the caller can read or post back from
            // its HTML at once.
            Browser b = Browser.Admin();
            b.Get(page);
            return b;
        }

        /// <summary>The __doPostBack target, matching idPattern, in the grid row that shows text.</summary>
        private static string RowTarget(Browser b, string text, string idPattern)
        {
            // Matches one grid item or alternating item row that contains the escaped text. The
            // tempered (?:(?!</tr>).)* parts keep the match inside that row's own </tr>, and
            // Singleline lets the dot cross line breaks. If several rows contain the text, the
            // first one is taken.
            Match row = Regex.Match(b.Html, "<tr[^>]*rg(?:Alternating)?Item[^>]*>(?:(?!</tr>).)*" + Regex.Escape(text) + "(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
            Assert.True(row.Success, "no row " + text);
            // The postback argument may be quoted with ' or with its encoded form &#39;. Group 1
            // captures the control id ending in idPattern, for example one ending in lbEdit, or $c
            // followed by digits for the delete column.
            Match target = Regex.Match(row.Value, "__doPostBack\\((?:'|&#39;)([^'&]*" + idPattern + ")(?:'|&#39;)");
            Assert.True(target.Success, "no " + idPattern + " in row " + text);
            return target.Groups[1].Value;
        }

        /// <summary>A course with one informal link (header 1, level Manager, Delivers Results, Communication) of position type typeSql.</summary>
        private static void AddInformalCourse(string name, string typeSql = "1")
        {
            // Inserts the course and then its InformalCourses link in one batch. The SELECT finds
            // the new CourseId by Description, so a name already in Courses would get a link per
            // matching row. typeSql is pasted into the SQL text, which lets a caller pass a
            // subquery that itself uses @p0.
            Db.Scalar("INSERT INTO Courses (Description) VALUES (@p0); INSERT INTO InformalCourses (InformalCourseHeaderId, CourseId, CompetencyId, CompetencyLevelId,"
                + " PerformanceContributionId, CompetencyTypeId, SortOrder) SELECT 1, CourseId, 1, 3, 1, " + typeSql + ", 1 FROM Courses WHERE Description = @p0", name);
        }

        /// <summary>
        /// On the page b shows: adds a row (enabled, sort order 1), exports the grid to Excel, edits the
        /// row (disabled, sort order 1.6, which the box rounds to 2) and deletes it, checking the page,
        /// the download and the table.
        /// shown(name, added) checks where the list is used, after the add and after the edit; reopen
        /// brings the page back after the download (by default a GET of it).
        /// </summary>
        private static void AddEditDelete(Browser b, string table, string nameColumn, bool hasEnabled, bool hasSortOrder,
            Func<string, string> encode = null, Action<string, bool> shown = null, Action<Browser> reopen = null)
        {
            // The identity by default. When an encoder is given, the name is posted and looked for
            // in encoded form, while the grid text and the table checks use it as is.
            encode = encode ?? (s => s);
            // Taken before any postback, so the default reopen fetches the page as first loaded,
            // query string included.
            string page = b.Url.PathAndQuery;
            reopen = reopen ?? (x => x.Get(page));
            // renamed keeps name as its start, and the finally block deletes both spellings by
            // exact match.
            string name = Unique("0List"), renamed = name + " edited";
            // The optional clauses pin the flags to @p1 and @p2. Each Db.Count call passes all
            // three values even when a clause is left out: (name, true, 1) after the add and
            // (renamed, false, 2) after the edit.
            string count = "SELECT COUNT(*) FROM " + table + " WHERE " + nameColumn + " = @p0"
                + (hasEnabled ? " AND Enabled = @p1" : "") + (hasSortOrder ? " AND SortOrder = @p2" : "");
            try
            {
                // The add window is a postback of its own, and its txtName and other fields exist
                // only in the HTML it returns.
                b.PostBack(b.Field("btnAddNew"));
                List<string> fields = new List<string> { b.Field("txtName"), encode(name) };
                // A ticked checkbox posts "on".
                if (hasEnabled) fields.AddRange(new[] { b.Field("cbEnabled"), "on" });
                if (hasSortOrder) fields.AddRange(new[] { b.Field("txtSortOrder"), "1" });
                b.PostBack(b.Field("btnInsertUpdate"), fields.ToArray());
                // The page shows the message with &nbsp; between its words, so that is what is
                // searched for.
                Assert.Contains("successfully&nbsp;added", b.Html);
                Assert.Contains(name, b.Html);
                // Exactly one row with the new name, Enabled true and SortOrder 1, where the page
                // has those columns.
                Assert.Equal(1, Db.Count(count, name, true, 1));
                // shown gets the Enabled value just stored: true here, false after the edit.
                if (shown != null) shown(name, true);

                // An empty event target with the export button posted as a field, as a button
                // click sends it.
                b.PostBack("", b.Field("ExportToExcel"), "Export to Excel");
                Assert.Equal("application/vnd.ms-excel", b.Response.Content.Headers.ContentType.MediaType);
                Assert.Contains(name, b.Html);
                // The exported grid has no Edit or Delete command links.
                Assert.DoesNotContain(">Edit<", b.Html);
                Assert.DoesNotContain(">Delete<", b.Html);
                // The Excel download replaced b.Html, so without this the next RowTarget would
                // search the file instead of the page.
                reopen(b);

                b.PostBack(RowTarget(b, name, "lbEdit"));
                Assert.Contains(encode(name), b.Html);
                fields = new List<string> { b.Field("txtName"), encode(renamed) };
                // null stands for an unticked box. The count after the edit expects Enabled false.
                if (hasEnabled) fields.AddRange(new[] { b.Field("cbEnabled"), null });
                // 1.6 is stored as 2, which the count after the update checks through @p2 = 2.
                if (hasSortOrder) fields.AddRange(new[] { b.Field("txtSortOrder"), "1.6" });
                b.PostBack(b.Field("btnInsertUpdate"), fields.ToArray());
                Assert.Contains("successfully&nbsp;updated", b.Html);
                Assert.Contains(renamed, b.Html);
                Assert.Equal(1, Db.Count(count, renamed, false, 2));
                if (shown != null) shown(renamed, false);

                // The delete link's id ends in $c and digits, searched in the row that now shows
                // the renamed text.
                b.PostBack(RowTarget(b, renamed, "\\$c\\d+"));
                Assert.Contains("successfully&nbsp;deleted", b.Html);
                Assert.DoesNotContain(renamed, b.Html);
                // Neither name is left, so the edit changed the one row rather than adding a
                // second.
                Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM " + table + " WHERE " + nameColumn + " IN (@p0, @p1)", name, renamed));
            }
            finally
            {
                // Runs after a failed assertion too. Deleting by both names removes the row
                // whichever step it stopped at.
                Db.Scalar("DELETE FROM " + table + " WHERE " + nameColumn + " IN (@p0, @p1)", name, renamed);
            }
        }

        [Fact]
        public void PositionTypes_AddEditDelete_OfferedOnHomeOnlyWhileEnabled()
        {
            // Position types are stored in CompetencyTypes. shown opens Home as a plain signed-on
            // user and expects the name as an option only while Enabled is true: present after the
            // add, gone after the edit turns it off.
            AddEditDelete(Open("/Admin/ManagePositionTypes.aspx"), "CompetencyTypes", "Name", true, true, shown: (name, enabled) =>
            {
                Browser user = Browser.SignedOn();
                user.Get("Home.aspx");
                Assert.Equal(enabled, Regex.IsMatch(user.Html, "<option[^>]*>" + Regex.Escape(name) + "</option>"));
            });
        }

        [Fact]
        public void LeadershipLevels_AddEditDelete()
        {
            AddEditDelete(Open("/Admin/ManageLeadershipLevels.aspx"), "CompetencyLevels", "Name", true, true);
        }

        [Fact]
        public void BrandCategories_AddEditDelete()
        {
            AddEditDelete(Open("/Admin/ManageBrandCategories.aspx"), "CompetencyCategories", "Name", true, true);
        }

        [Fact]
        public void Continents_AddEditDelete()
        {
            AddEditDelete(Open("/Admin/ManageContinents.aspx"), "Continents", "Name", true, true);
        }

        [Fact]
        public void PerformanceContributions_AddEditDelete()
        {
            // This page has Enabled but no sort order, so the 1.6 rounding step is skipped.
            AddEditDelete(Open("/Admin/ManagePerformanceContributions.aspx"), "PerformanceContributions", "Name", true, false);
        }

        [Fact]
        public void Competencies_AddEditDelete()
        {
            // Names are stored in Description, and the page has neither Enabled nor a sort order.
            AddEditDelete(Open("/Admin/ManageCompetencies.aspx"), "Competencies", "Description", false, false);
        }

        [Fact]
        public void InformalCourseHeaders_AddEditDelete()
        {
            // Sort order but no Enabled flag.
            AddEditDelete(Open("/Admin/ManageInformalCourseHeaders.aspx"), "InformalCourseHeaders", "Description", false, true);
        }

        /// <summary>Reached from ManageCourses and ManageAssociations; a new bullet shows under its course on Home and Results.</summary>
        [Fact]
        public void Bullets_AddEditDelete_ShownUnderTheCourseOnHomeAndResults()
        {
            string course = Unique("0Bullet");
            // Made straight in the table with header 1, so the course has the association whose
            // bullets page is tested.
            AddInformalCourse(course);
            // The bullets page is reached only through this chain of postbacks, since a direct GET
            // is sent to Admin Home. The same lambda therefore opens the page at the start and
            // serves as AddEditDelete's reopen after the Excel download.
            Action<Browser> open = b =>
            {
                b.Get("/Admin/ManageCourses.aspx");
                // Course type and a title search narrow the grid to the new course before its
                // Associations link is looked for.
                b.Choose("ddlCourseTypes", "2");
                b.PostBack("", b.Field("txtTitle"), course, b.Field("btnSearch"), "Search");
                b.PostBack(RowTarget(b, course, "lbAssociations"));
                // The association row is found by its header text, and its lblBullets link opens
                // the bullets page.
                b.PostBack(RowTarget(b, "On-the-Job Experiences", "lblBullets"));
                Assert.EndsWith("/Admin/ManageBullets.aspx", b.Url.AbsolutePath);
            };
            try
            {
                Browser b = Browser.Admin();
                open(b);
                Assert.Contains(course, b.Html);

                // Bullets are stored in InformalCourseBullets.Description with a sort order and no
                // Enabled flag. Names are posted URL-escaped through Uri.EscapeDataString.
                AddEditDelete(b, "InformalCourseBullets", "Description", false, true, Uri.EscapeDataString, (bullet, added) =>
                {
                    // Only the added bullet is checked on the user pages; the renamed one is not
                    // looked for there.
                    if (!added) return;
                    Browser user = Browser.Guide("1");
                    // The course cell must be followed by a new row whose list starts with the
                    // bullet.
                    Assert.Matches(Regex.Escape(course) + "</td></tr><tr><td></td><td[^>]*><ul><li>" + Regex.Escape(bullet) + "</li>", user.Html);
                    // Group 1 is the name of the checkbox in the same row as the course cell, so
                    // ticking it selects this course and no other.
                    string box = Regex.Match(user.Html, "name=\"(checkboxi-\\d+\\|\\d+\\])\"[^>]*/></td><td[^>]*>" + Regex.Escape(course)).Groups[1].Value;
                    // Saving goes to the results page, where the bullet must be listed directly
                    // after the course name.
                    user.PostBack("aSave", box, "on");
                    Assert.Matches(Regex.Escape(course) + "<ul><li>" + Regex.Escape(bullet) + "</li>", user.Html);
                }, open);

                // Leaves through the return button, which must land on the associations of the
                // same course.
                b.PostBack("", b.Field("btnReturnAssoc"), "Return to Associations");
                Assert.EndsWith("/Admin/ManageAssociations.aspx", b.Url.AbsolutePath);
                Assert.Contains(course, b.Html);
            }
            finally
            {
                // Runs even if a step fails. The bullet rows are removed by AddEditDelete's own
                // finally block.
                Db.Scalar("DELETE FROM Courses WHERE Description = @p0", course);
            }
        }

        [Fact]
        public void ExportToWordAndPdf_DownloadTheRows()
        {
            // Each export is checked on its content type, then on its file name or content, and on
            // the lack of the Edit column.
            Browser b = Open("/Admin/ManagePositionTypes.aspx");
            b.PostBack("", b.Field("ExportToWord"), "Export to Word");
            Assert.Equal("application/msword", b.Response.Content.Headers.ContentType.MediaType);
            Assert.Contains("PositionTypeList.doc", b.Response.Content.Headers.ContentDisposition.ToString());
            Assert.Contains("<div class=WordSection1>", b.Html);
            Assert.Contains("<td>Property</td>", b.Html);
            Assert.DoesNotContain(">Edit<", b.Html);

            // The Word download replaced the page, so it is fetched again before the PDF button is
            // posted.
            b.Get("/Admin/ManagePositionTypes.aspx");
            b.PostBack("", b.Field("ExportToPdf"), "Export to PDF");
            Assert.Equal("application/pdf", b.Response.Content.Headers.ContentType.MediaType);
            // A PDF body starts with %PDF, and "(text) Tj" is the operator that draws a string.
            // The title and the Property row must therefore be in the file as plain text.
            Assert.StartsWith("%PDF", b.Html);
            Assert.Contains("(Position Types) Tj", b.Html);
            Assert.Contains("(Property) Tj", b.Html);
            Assert.DoesNotContain("(Edit) Tj", b.Html);
        }

        [Fact]
        public void LongList_PagesAndChangesPageSize()
        {
            // Eleven rows numbered 10 to 20. With two digits each, their text order matches their
            // number order, so row 20 is not on the first page.
            string prefix = Unique("zzPage");
            for (int i = 10; i <= 20; i++) Db.Scalar("INSERT INTO Competencies (Description) VALUES (@p0)", prefix + " " + i);
            try
            {
                Browser b = Open("/Admin/ManageCompetencies.aspx");
                Assert.DoesNotContain(prefix + " 20", b.Html);
                // Posts the first target whose id ends in $pl. The page that comes back must show
                // row 20 and no longer read "Page 1 of".
                b.PostBack(Regex.Match(b.Html, "__doPostBack\\(&#39;([^&]*\\$pl)&#39;").Groups[1].Value);
                Assert.Contains(prefix + " 20", b.Html);
                Assert.DoesNotContain("Page 1 of", b.Html);

                // At 50 rows a page, everything fits on one page, so the first and last of the
                // eleven show together.
                b.Choose("PageSizeComboBox", "50");
                Assert.Contains("Page 1 of 1", b.Html);
                Assert.Contains(prefix + " 10", b.Html);
                Assert.Contains(prefix + " 20", b.Html);
            }
            finally
            {
                // CONCAT builds the LIKE pattern, so the prefix stays a parameter and all eleven
                // rows go.
                Db.Scalar("DELETE FROM Competencies WHERE Description LIKE CONCAT(@p0, '%')", prefix);
            }
        }

        [Fact]
        public void EmptyNameOrSortOrder_IsRefusedInTheWindow()
        {
            Browser b = Open("/Admin/ManagePositionTypes.aspx");
            string name = Unique("0List");
            b.PostBack(b.Field("btnAddNew"));
            // A name of a single space is refused like an empty one.
            b.PostBack(b.Field("btnInsertUpdate"), b.Field("txtName"), " ", b.Field("txtSortOrder"), "1");
            Assert.Contains("Please enter a name", b.Html);
            // display:block shows the window stays open with the message.
            Assert.Contains("display:block", b.Html);
            // An empty sort order is refused too, with the allowed range in the message.
            b.PostBack(b.Field("btnInsertUpdate"), b.Field("txtName"), name, b.Field("txtSortOrder"), "");
            Assert.Contains("Please enter a sort order (1 - 1000)", b.Html);
            // TRIM(Name) = '' would find a blank row if either refused post had been saved.
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM CompetencyTypes WHERE TRIM(Name) = '' OR Name = @p0", name));

            // Clears the name of the existing Property row, which must stay unchanged as row 1.
            b.PostBack(RowTarget(b, "Property", "lbEdit"));
            b.PostBack(b.Field("btnInsertUpdate"), b.Field("txtName"), "");
            Assert.Contains("Please enter a name", b.Html);
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM CompetencyTypes WHERE CompetencyTypeId = 1 AND Name = 'Property'"));
        }

        [Fact]
        public void DeletingAnEntryACourseUses_IsRefused()
        {
            string name = Unique("0List");
            // Inserted directly with Enabled 0 and sort order 1. The course link then refers to it
            // through the subquery passed as typeSql.
            Db.Scalar("INSERT INTO CompetencyTypes (Name, Enabled, SortOrder) VALUES (@p0, 0, 1)", name);
            AddInformalCourse(name, "(SELECT CompetencyTypeId FROM CompetencyTypes WHERE Name = @p0)");
            try
            {
                Browser b = Open("/Admin/ManagePositionTypes.aspx");
                // Deletion is refused while the course link uses the type, so the row stays in the
                // grid and in the table.
                b.PostBack(RowTarget(b, name, "\\$c\\d+"));
                Assert.Contains("Position&nbsp;Type&nbsp;failed&nbsp;to&nbsp;delete", b.Html);
                Assert.Contains(name, b.Html);
                Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM CompetencyTypes WHERE Name = @p0", name));
            }
            finally
            {
                // Deletes the course first and then the position type it refers to.
                Db.Scalar("DELETE FROM Courses WHERE Description = @p0; DELETE FROM CompetencyTypes WHERE Name = @p0", name);
            }
        }

        [Fact]
        public void ListPages_SendAwayVisitorsAndDirectVisits()
        {
            // A Browser with no sign-on must end on Default with the Timeout action.
            Browser anonymous = new Browser();
            anonymous.Get("Admin/ManageContinents.aspx");
            Assert.EndsWith(Timeout, anonymous.Url.PathAndQuery);

            // Fetched directly, without a course and association chosen on the way, the bullets
            // page sends the admin to Admin Home.
            Browser b = Open("/Admin/ManageBullets.aspx");
            Assert.EndsWith("/Admin/Home.aspx", b.Url.AbsolutePath);
        }
    }
}
