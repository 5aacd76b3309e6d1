/*
 * Runs BusinessLayer against the MariaDB database named by the "QuaraDor" connection string. xUnit
 * makes a new instance of the class for each test, so the constructor gives every test its own
 * lookup rows, a course, one formal link and one informal link, all named from a random tag.
 * Dispose deletes them afterwards. The tests check new ids, cascade filtering and sorting, the
 * false or 0 results for missing or in-use rows, course and bullet lookups, admin log-on, and the
 * usage reports. The Sql helper covers the setup and checks that the business layer does not
 * offer.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using MySqlConnector;
using QuaraDor.Business;
using Xunit;

namespace QuaraDor.Tests
{
    /// <summary>
    /// BusinessLayer against the real MariaDB. Each test builds its own lookups, course and links
    /// under unique names and removes them afterwards.
    /// </summary>
    public class BusinessLayerTests : IDisposable
    {
        private readonly BusinessLayer bl = new BusinessLayer();
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so the tag is "T" plus 8 of them,
        /// such as "T3f2a9c1b". Names built from it stay apart from other runs, and the LIKE
        /// CONCAT(tag, '%') queries below can pick out this test's rows.
        /// </summary>
        private readonly string tag = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly int type, level, category, continent, contribution, competency, header, course, formalLink, informalLink;

        public BusinessLayerTests()
        {
            // The lookups and the course are made first because the two link inserts below need
            // all of their ids. The last argument is the sort order, as the hidden-type test reads
            // back for -100, so 500 puts these rows late in sorted lists.
            type = bl.InsertPositionType(tag + " type", true, 500);
            level = bl.InsertLeadershipLevel(tag + " level", true, 500);
            category = bl.InsertBrandCategory(tag + " brand", true, 500);
            continent = bl.InsertContinent(tag + " continent", true, 500);
            contribution = bl.InsertPerformanceContribution(tag + " contribution", true);
            competency = bl.InsertCompetency(tag + " competency");
            header = bl.InsertInformalCourseHeader(tag + " header", 500);
            course = bl.InsertCourse(tag + " course");
            // The first true is read back as OnlineLearning by the link lookup test. The informal
            // link's 4 is read back as its SortOrder.
            formalLink = bl.InsertFormalCourse(course, type, level, category, continent, contribution, competency, true, 3, true);
            informalLink = bl.InsertInformalCourse(header, course, type, level, contribution, competency, 4, true);
        }

        public void Dispose()
        {
            // The course goes first because deleting it removes its links, and the links keep the
            // lookups in use. DeletePositionType answers false for a type still in use, so
            // deleting the lookups first would leave them behind.
            bl.DeleteCourse(course);
            bl.DeletePositionType(type);
            bl.DeleteLeadershipLevel(level);
            bl.DeleteBrandCategory(category);
            bl.DeleteContinent(continent);
            bl.DeletePerformanceContribution(contribution);
            bl.DeleteCompetency(competency);
            bl.DeleteInformalCourseHeader(header);
        }

        private static object Sql(string sql, object value)
        {
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["QuaraDor"].ConnectionString))
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@v", value);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void InsertsReturnNewIds()
        {
            // A failed insert would show up here as 0, which is what InsertFormalCourse returns
            // for an unknown course.
            Assert.All(new[] { type, level, category, continent, contribution, competency, header, course, formalLink, informalLink }, id => Assert.True(id > 0));
        }

        [Fact]
        public void UserPositionTypesAreEnabledOnlyAndSortedWhileAllIncludesDisabled()
        {
            // Both sort orders lie below the constructor's 500. The disabled row is left out of
            // GetPositionTypes, so "first" at -99 is expected at index 0 of the user list.
            int hidden = bl.InsertPositionType(tag + " hidden", false, -100);
            int first = bl.InsertPositionType(tag + " first", true, -99);
            try
            {
                List<DropDownListItem> user = bl.GetPositionTypes();
                Assert.DoesNotContain(user, i => i.ID == hidden);
                Assert.Equal(first, user[0].ID);
                // The list is compared with a copy of itself ordered by SortOrder, and equal id
                // sequences mean it was already ascending. OrderBy is stable, so ties do not break
                // the check.
                Assert.Equal(user.OrderBy(i => i.SortOrder).Select(i => i.ID), user.Select(i => i.ID));
                DropDownListItem all = bl.GetAllPositionTypes().Single(i => i.ID == hidden);
                Assert.False(all.Enabled);
                Assert.Equal(-100, all.SortOrder);
            }
            finally
            {
                // These run in finally so the two extra rows go even when an assertion throws,
                // because Dispose only knows the constructor's ids.
                bl.DeletePositionType(hidden);
                bl.DeletePositionType(first);
            }
        }

        [Fact]
        public void UpdatesAndDeletesAnswerFalseWhenNothingMatchesOrTheRowIsInUse()
        {
            // Renames and disables the type. The lines after it expect false for an id that does
            // not exist, false for deleting a type both links still use, false for deleting a
            // missing competency, and 0 rather than an exception for a link to an unknown course.
            Assert.True(bl.UpdatePositionType(type, tag + " renamed", false, 7, true));
            DropDownListItem item = bl.GetAllPositionTypes().Single(i => i.ID == type);
            Assert.Equal(tag + " renamed", item.Name);
            Assert.False(item.Enabled);
            Assert.False(bl.UpdatePositionType(-5, "none", true, 1, true));
            Assert.False(bl.DeletePositionType(type));
            Assert.False(bl.DeleteCompetency(-5));
            Assert.Equal(0, bl.InsertFormalCourse(-5, type, level, category, continent, contribution, competency, false, 1, true));
            Assert.True(bl.UpdateFormalCourse(formalLink, 9, true));
            Assert.Equal(9, bl.GetFormalCourse(formalLink).SortOrder);
        }

        [Fact]
        public void CascadeFiltersTreatZeroAsAll()
        {
            // Each getter takes the ids chosen above it in the cascade, and 0 stands for any. For
            // example, GetBrandCategories(type, 0) ignores the leadership level.
            Assert.Contains(bl.GetLeadershipLevels(type), i => i.ID == level);
            Assert.Contains(bl.GetLeadershipLevels(0), i => i.ID == level);
            Assert.Contains(bl.GetLeadershipLevels(type, 2), i => i.ID == level);
            Assert.Contains(bl.GetBrandCategories(type, 0), i => i.ID == category);
            Assert.Contains(bl.GetContinents(type, level, category), i => i.ID == continent);
            Assert.Contains(bl.GetPerformanceContributions(type, level, 0, 0, 2), i => i.ID == contribution);
            Assert.Contains(bl.GetPerformanceContributionCompetencies(type, level, category, continent, contribution), i => i.ID == competency);
            // Only this test's informal link uses the new type, so exactly its header comes back.
            Assert.Equal(new[] { header }, bl.GetInformalCourseHeaders(type, 0, 0, 0, 0, 0).Select(i => i.ID));
            // level + 100000 matches no level, so a nonzero filter that matches nothing has to
            // give an empty list rather than be ignored.
            Assert.Empty(bl.GetBrandCategories(type, level + 100000));
            Assert.Contains(bl.GetFormalLeadershipLevels(new List<int> { type }), i => i.ID == level);
            // The list overloads take several ids at once. The two empty lists are expected not to
            // rule the competency out.
            Assert.Contains(bl.GetInformalCompetencies(new List<int> { type }, new List<int>(), new List<int>()), i => i.ID == competency);
        }

        [Fact]
        public void CourseListsCarryCourseIdAndLinkId()
        {
            // Single() holds because the new type has exactly one formal link. With the trailing
            // flag false, the same filter returns nothing.
            CourseItem formal = bl.GetFormalCourses(type, 0, 0, 0, 0, 0, true).Single();
            Assert.Equal(course, formal.CourseId);
            // CourseId is the Courses row, while FormalOrInformalCourseId is the link row, the id
            // that GetFormalCourse and UpdateFormalCourse take.
            Assert.Equal(formalLink, formal.FormalOrInformalCourseId);
            Assert.Empty(bl.GetFormalCourses(type, 0, 0, 0, 0, 0, false));
            CourseItem informal = bl.GetInformalCourses(type, 0, 0, 0, 0, 0, 0).Single();
            Assert.Equal(informalLink, informal.FormalOrInformalCourseId);
            Assert.Equal(4, informal.SortOrder);
            // The string overloads search course text: the tag matches the course's name, and
            // "course" matches under the type and level filter. GetUnassignedCourses finds nothing
            // because this course has links.
            Assert.Equal(course, bl.GetFormalCourses(0, 0, 0, 0, 0, 0, tag).Single().CourseId);
            Assert.Equal(course, bl.GetInformalCourses(type, level, 0, 0, 0, 0, "course").Single().CourseId);
            Assert.Empty(bl.GetUnassignedCourses(tag));
        }

        [Fact]
        public void LinkLookupsTakeTheLinkId()
        {
            CourseItem formal = bl.GetFormalCourse(formalLink);
            Assert.Equal(course, formal.CourseId);
            Assert.True(formal.OnlineLearning);
            // For an informal link, ID holds the link and ID2 the course, and
            // GetInformalCourseHeader takes the link id.
            DropDownListItem informal = bl.GetInformalCourse(informalLink);
            Assert.Equal(informalLink, informal.ID);
            Assert.Equal(course, informal.ID2);
            Assert.Equal(header, bl.GetInformalCourseHeader(informal.ID).ID);
            Assert.Null(bl.GetFormalCourse(-5));
            // The bullets are inserted in reverse order, so the listing is shown to sort by sort
            // order and not by insertion. Raising "first" to sort order 3 under the name "third"
            // moves it after "second".
            int second = bl.InsertInformalCourseBullet(informalLink, "second", 2);
            int first = bl.InsertInformalCourseBullet(informalLink, "first", 1);
            Assert.Equal(new[] { first, second }, bl.GetInformalBullets(informalLink).Select(b => b.ID));
            Assert.True(bl.UpdateInformalCourseBullet(first, "third", 3, true));
            Assert.Equal(new[] { "second", "third" }, bl.GetInformalBullets(informalLink).Select(b => b.Name));
            // Deleting the informal link also removes its bullets, so a listing by the old link id
            // is empty.
            Assert.True(bl.DeleteInformalCourse(informalLink));
            Assert.Empty(bl.GetInformalBullets(informalLink));
        }

        [Fact]
        public void CourseTextRowsCarryTheLinkIdAndKind()
        {
            // In CourseText, CourseId carries the link id, not the course id. CourseType tells the
            // two kinds apart: formal rows carry ContinentId and informal rows CourseHeaderId.
            CourseText formal = bl.GetFormalCoursesByCourseIDWithText(course).Single();
            Assert.Equal(formalLink, formal.CourseId);
            Assert.Equal("Formal", formal.CourseType);
            Assert.Equal(continent, formal.ContinentId);
            CourseText informal = bl.GetInformalCoursesByCourseIDWithText(course).Single();
            Assert.Equal(informalLink, informal.CourseId);
            Assert.Equal("Informal", informal.CourseType);
            Assert.Equal(header, informal.CourseHeaderId);
            Assert.Contains(tag + " header", bl.GetInformalCoursesByCourseIDWithDescriptionAsChoices(informalLink).Description);
        }

        [Fact]
        public void AuthenticateAdminChecksThePasswordAgainstTheSeededHash()
        {
            // Depends on the seeded admin account and its password. The lowercase variant fails,
            // so the check is case-sensitive, and an unknown log-on id fails as well.
            string logOnId = bl.GetAdminLogOnId();
            Assert.True(bl.AuthenticateAdmin(logOnId, "Admin123"));
            Assert.False(bl.AuthenticateAdmin(logOnId, "admin123"));
            Assert.False(bl.AuthenticateAdmin(tag, "Admin123"));
            object salt = Sql("SELECT PasswordSalt FROM Users WHERE LogOnId = @v", logOnId);
            // Setting the same password again has to store a new salt, which is read straight from
            // Users, and the old password still authenticates afterwards.
            Assert.True(bl.UpdateAdminPassword("Admin123"));
            Assert.NotEqual(salt, Sql("SELECT PasswordSalt FROM Users WHERE LogOnId = @v", logOnId));
            Assert.True(bl.AuthenticateAdmin(logOnId, "Admin123"));
        }

        [Fact]
        public void UsageIsCountedAndReported()
        {
            // The log-ons are moved to a day of their own, so other log-ons do not count.
            DateTime day = new DateTime(1999, 1, 1);
            // Two log-ons for user "a" and one for "b" should report a total of 3 and a unique
            // count of 2.
            bl.InsertUserLogOn(tag + "a");
            bl.InsertUserLogOn(tag + "a");
            bl.InsertUserLogOn(tag + "b");
            Sql("UPDATE UserLogOns SET UsageDate = '1999-01-01 10:00' WHERE UserId LIKE CONCAT(@v, '%')", tag);
            // The range runs from 1999-01-01 00:00:00 to 23:59:59. Single() expects one report row
            // for that day, and the DELETE runs before the assertions so the rows go even if one
            // fails.
            LogOnReportItem logOns = bl.GetUserLogOnData(day, day.AddDays(1).AddSeconds(-1)).Single();
            Sql("DELETE FROM UserLogOns WHERE UserId LIKE CONCAT(@v, '%')", tag);
            Assert.Equal(3, logOns.TotalCount);
            Assert.Equal(2, logOns.UniqueCount);
            Assert.Equal(day, logOns.UsageDate);

            DateTime start = DateTime.Today;
            // end is 23:59:59 today, so the range covers exactly today.
            DateTime end = DateTime.Today.AddDays(1).AddSeconds(-1);

            // Each call records one use. The report is expected to give one row per use named
            // after the type, so two calls give two rows, and a range from three to two days ago
            // holds neither.
            bl.InsertCompetencyTypeCount(type);
            bl.InsertCompetencyTypeCount(type);
            Assert.Equal(2, bl.GetUsageReportData("Position Type", start, end).Count(u => u.Name == tag + " type"));
            Assert.DoesNotContain(bl.GetUsageReportData("Position Type", start.AddDays(-3), start.AddDays(-2)), u => u.Name == tag + " type");

            int guide = bl.InsertUserGuide();
            long countId = bl.InsertUserGuideCount(guide, type, level, category, continent, contribution, competency, 1, true, 0);
            Assert.True(countId > 0);
            // The count row's InformalCourseHeaderId is expected to be SQL NULL, which
            // ExecuteScalar returns as DBNull.Value and not as null.
            Assert.Equal(DBNull.Value, Sql("SELECT InformalCourseHeaderId FROM UserGuideCounts WHERE UserGuideCountId = @v", countId));
            Sql("DELETE FROM UserGuides WHERE UserGuideId = @v", guide);
        }
    }
}
