using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace QuaraDor.Tests
{
    /// <summary>The admin list pages (issue 8), run through the started site as an admin runs them.</summary>
    public class ListTests
    {
        private static string Unique(string prefix)
        {
            return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>The __doPostBack target, matching idPattern, in the grid row that shows text.</summary>
        private static string RowTarget(Browser b, string text, string idPattern)
        {
            Match row = Regex.Match(b.Html, "<tr[^>]*>(?:(?!</tr>).)*" + Regex.Escape(text) + "(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
            Assert.True(row.Success, "no row " + text);
            Match target = Regex.Match(row.Value, "__doPostBack\\((?:'|&#39;)([^'&]*" + idPattern + ")(?:'|&#39;)");
            Assert.True(target.Success, "no " + idPattern + " in row " + text);
            return target.Groups[1].Value;
        }

        /// <summary>
        /// Adds a row (enabled, sort order 1), exports the grid to Excel, edits the row (disabled, sort
        /// order 2), then deletes it, checking the page, the download and the table each time.
        /// shown(name, enabled) checks where the list is used, after the add and after the edit.
        /// </summary>
        private static void AddEditDelete(Browser b, string page, string table, string nameColumn, bool hasEnabled, bool hasSortOrder,
            Func<string, string> encode = null, Action<string, bool> shown = null)
        {
            encode = encode ?? (s => s);
            string name = Unique("0List"), renamed = name + " edited";
            string where = "SELECT COUNT(*) FROM " + table + " WHERE " + nameColumn + " = @p0"
                + (hasEnabled ? " AND Enabled = @p1" : "") + (hasSortOrder ? " AND SortOrder = @p2" : "");

            b.PostBack(b.Field("btnAddNew"));
            List<string> fields = new List<string> { b.Field("txtName"), encode(name) };
            if (hasEnabled) fields.AddRange(new[] { b.Field("cbEnabled"), "on" });
            if (hasSortOrder) fields.AddRange(new[] { b.Field("txtSortOrder"), "1" });
            b.PostBack(b.Field("btnInsertUpdate"), fields.ToArray());
            Assert.Contains("successfully&nbsp;added", b.Html);
            Assert.Contains(name, b.Html);
            Assert.Equal(1, Db.Count(where, name, true, 1));
            if (shown != null) shown(name, true);

            b.PostBack("", b.Field("ExportToExcel"), "Export to Excel");
            Assert.Contains("excel", b.Response.Content.Headers.ContentType.MediaType);
            Assert.Contains(name, b.Html);
            Assert.DoesNotContain(">Edit<", b.Html);
            Assert.DoesNotContain(">Delete<", b.Html);
            b.Get(page);

            b.PostBack(RowTarget(b, name, "lbEdit"));
            Assert.Contains(encode(name), b.Html);
            fields = new List<string> { b.Field("txtName"), encode(renamed) };
            if (hasEnabled) fields.AddRange(new[] { b.Field("cbEnabled"), null });
            if (hasSortOrder) fields.AddRange(new[] { b.Field("txtSortOrder"), "2" });
            b.PostBack(b.Field("btnInsertUpdate"), fields.ToArray());
            Assert.Contains("successfully&nbsp;updated", b.Html);
            Assert.Contains(renamed, b.Html);
            Assert.Equal(1, Db.Count(where, renamed, false, 2));
            if (shown != null) shown(renamed, false);

            b.PostBack(RowTarget(b, renamed, "\\$c\\d+"));
            Assert.Contains("successfully&nbsp;deleted", b.Html);
            Assert.DoesNotContain(renamed, b.Html);
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM " + table + " WHERE " + nameColumn + " = @p0", renamed));
        }

        private static Browser Open(string page)
        {
            Browser b = Browser.Admin();
            b.Get(page);
            return b;
        }

        [Fact]
        public void PositionTypes_AddEditDelete_ShownOnHomeOnlyWhileEnabled()
        {
            AddEditDelete(Open("/Admin/ManagePositionTypes.aspx"), "/Admin/ManagePositionTypes.aspx", "CompetencyTypes", "Name", true, true,
                shown: (name, enabled) =>
                {
                    Browser user = Browser.SignedOn();
                    user.Get("Home.aspx");
                    Assert.Equal(enabled, Regex.IsMatch(user.Html, "<option[^>]*>" + Regex.Escape(name) + "</option>"));
                });
        }

        [Fact]
        public void LeadershipLevels_AddEditDelete()
        {
            AddEditDelete(Open("/Admin/ManageLeadershipLevels.aspx"), "/Admin/ManageLeadershipLevels.aspx", "CompetencyLevels", "Name", true, true);
        }

        [Fact]
        public void BrandCategories_AddEditDelete()
        {
            AddEditDelete(Open("/Admin/ManageBrandCategories.aspx"), "/Admin/ManageBrandCategories.aspx", "CompetencyCategories", "Name", true, true);
        }

        [Fact]
        public void Continents_AddEditDelete()
        {
            AddEditDelete(Open("/Admin/ManageContinents.aspx"), "/Admin/ManageContinents.aspx", "Continents", "Name", true, true);
        }

        [Fact]
        public void PerformanceContributions_AddEditDelete()
        {
            AddEditDelete(Open("/Admin/ManagePerformanceContributions.aspx"), "/Admin/ManagePerformanceContributions.aspx", "PerformanceContributions", "Name", true, false);
        }

        [Fact]
        public void Competencies_AddEditDelete()
        {
            AddEditDelete(Open("/Admin/ManageCompetencies.aspx"), "/Admin/ManageCompetencies.aspx", "Competencies", "Description", false, false);
        }

        [Fact]
        public void InformalCourseHeaders_AddEditDelete()
        {
            AddEditDelete(Open("/Admin/ManageInformalCourseHeaders.aspx"), "/Admin/ManageInformalCourseHeaders.aspx", "InformalCourseHeaders", "Description", false, true);
        }
    }
}
