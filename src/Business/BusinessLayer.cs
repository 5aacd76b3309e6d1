/*
 * Serves the pages' data needs: lookup lists, course and link upkeep, usage logging, the admin
 * credentials and report rows. Each public member builds SQL text, often from the constant pieces
 * below, and hands it with a parameter bag to Read, Scalar, Insert or Execute, which all go
 * through Run. Run opens a fresh connection per call, binds each dictionary entry or
 * anonymous-object property as an @-parameter, and turns a database error into the caller's
 * failure value. Filtered lists come from Filter, which turns int or id-list arguments into comma
 * lists for the FIND_IN_SET tests, and from Linked, which keeps only lookup rows that some
 * matching link uses. Read matches column aliases to property names, so renaming either side
 * leaves that property at its default.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using MySqlConnector;

namespace QuaraDor.Business
{
    /// <summary>
    /// The data layer: each member runs its SQL against MariaDB on a connection of its own and
    /// fills the plain item classes, whose property names are the column aliases. A database
    /// error is caught and answered with 0 (inserts), false (updates, deletes), an empty list or
    /// null. In a filter, 0 (or an empty id list) means all. The trailing bool some inserts and
    /// updates take is passed as true by every page and changes nothing.
    /// Ids: a CourseItem's CourseId is always Courses.CourseId and its FormalOrInformalCourseId
    /// the link id (FormalCourses/InformalCourses). GetFormalCourse, GetInformalCourse,
    /// GetInformalCourseHeader and GetInformalBullets take a link id.
    /// </summary>
    public partial class BusinessLayer
    {
        #region SQL pieces

        // Link filters: each parameter holds a comma-separated id list, empty for all.
        private const string FormalFilter =
            "(@pt = '' OR FIND_IN_SET(x.CompetencyTypeId, @pt)) AND (@ll = '' OR FIND_IN_SET(x.CompetencyLevelId, @ll))" +
            " AND (@bc = '' OR FIND_IN_SET(x.CompetencyCategoryId, @bc)) AND (@co = '' OR FIND_IN_SET(x.ContinentId, @co))" +
            " AND (@pc = '' OR FIND_IN_SET(x.PerformanceContributionId, @pc)) AND (@cp = '' OR FIND_IN_SET(x.CompetencyId, @cp))";
        private const string InformalFilter =
            "(@pt = '' OR FIND_IN_SET(x.CompetencyTypeId, @pt)) AND (@ll = '' OR FIND_IN_SET(x.CompetencyLevelId, @ll))" +
            " AND (@pc = '' OR FIND_IN_SET(x.PerformanceContributionId, @pc)) AND (@cp = '' OR FIND_IN_SET(x.CompetencyId, @cp))";

        // Lookup rows as DropDownListItem columns, table alias t.
        private const string PositionTypeRows = "SELECT t.CompetencyTypeId AS ID, t.Name, t.Enabled, t.SortOrder FROM CompetencyTypes t";
        /// <summary>
        /// Every lookup piece yields the same four columns, ID, Name, Enabled and SortOrder, so
        /// Read can fill DropDownListItem from any of them, and each aliases its table as t, which
        /// Linked's EXISTS conditions refer to.
        /// </summary>
        private const string LevelRows = "SELECT t.CompetencyLevelId AS ID, t.Name, t.Enabled, t.SortOrder FROM CompetencyLevels t";
        /// <summary>
        /// Brand categories live in CompetencyCategories; Linked only asks for them with course
        /// type 1, since only formal links store CompetencyCategoryId.
        /// </summary>
        private const string CategoryRows = "SELECT t.CompetencyCategoryId AS ID, t.Name, t.Enabled, t.SortOrder FROM CompetencyCategories t";
        /// <summary>
        /// Continents, like brand categories, are stored only on formal links, so every filtered
        /// continent list is a formal one.
        /// </summary>
        private const string ContinentRows = "SELECT t.ContinentId AS ID, t.Name, t.Enabled, t.SortOrder FROM Continents t";
        /// <summary>
        /// The constant 0 SortOrder makes ItemOrder sort performance contributions by Name alone.
        /// </summary>
        private const string ContributionRows = "SELECT t.PerformanceContributionId AS ID, t.Name, t.Enabled, 0 AS SortOrder FROM PerformanceContributions t";
        /// <summary>
        /// Competencies keep their text in Description, aliased to Name, and the constant 1 reports
        /// every competency as enabled.
        /// </summary>
        private const string CompetencyRows = "SELECT t.CompetencyId AS ID, t.Description AS Name, 1 AS Enabled, 0 AS SortOrder FROM Competencies t";
        /// <summary>
        /// Headers also expose Description as Name and are always reported enabled; only their
        /// SortOrder is real.
        /// </summary>
        private const string HeaderRows = "SELECT t.InformalCourseHeaderId AS ID, t.Description AS Name, 1 AS Enabled, t.SortOrder FROM InformalCourseHeaders t";
        /// <summary>
        /// ItemOrder names select aliases, so it sorts by whatever SortOrder and Name the piece it
        /// follows produces; rows with equal SortOrder fall back to Name.
        /// </summary>
        private const string ItemOrder = " ORDER BY SortOrder, Name";

        // Links as CourseItem columns, table alias x.
        private const string FormalLinks =
            "SELECT x.CourseId, x.FormalCourseId AS FormalOrInformalCourseId, c.Description, x.OnlineLearning, 1 AS CourseTypeId, x.SortOrder" +
            " FROM FormalCourses x JOIN Courses c ON c.CourseId = x.CourseId";
        /// <summary>
        /// Matches FormalLinks column for column so both fill CourseItem alike; OnlineLearning is a
        /// constant 0 and CourseTypeId a constant 2, so the kind of link can be told from
        /// CourseTypeId alone.
        /// </summary>
        private const string InformalLinks =
            "SELECT x.CourseId, x.InformalCourseId AS FormalOrInformalCourseId, c.Description, 0 AS OnlineLearning, 2 AS CourseTypeId, x.SortOrder" +
            " FROM InformalCourses x JOIN Courses c ON c.CourseId = x.CourseId";

        // Links as CourseText columns; CourseId is the link id.
        private const string FormalTexts =
            "SELECT FormalCourseId AS CourseId, 'Formal' AS CourseType, 'Formal' AS Type," +
            " CompetencyTypeName AS PositionType, CompetencyTypeId AS PositionTypeId, CompetencyLevelName AS LeadershipLevel, CompetencyLevelId AS LeadershipLevelId," +
            " CompetencyCategoryName AS BrandCategory, CompetencyCategoryId AS BrandCategoryId, ContinentName AS Continent, ContinentId," +
            " PerformanceContributionName AS PerformanceContribution, PerformanceContributionId, Competency, CompetencyId," +
            " IF(OnlineLearning, @online, @classroom) AS CourseHeader, IF(OnlineLearning, -2, -1) AS CourseHeaderId, OnlineLearning, SortOrder" +
            " FROM View_Formal_Courses";
        /// <summary>
        /// Informal texts leave out brand category, continent and OnlineLearning, so those
        /// CourseText properties keep their defaults on informal rows. CourseHeaderId holds the
        /// real header id here, while formal rows get -1 or -2. Both pieces select the link id as
        /// CourseId, yet a WHERE on CourseId still tests the view's own course column, since SQL
        /// resolves WHERE names against the FROM source and not against select aliases.
        /// </summary>
        private const string InformalTexts =
            "SELECT InformalCourseId AS CourseId, 'Informal' AS CourseType, 'Informal' AS Type," +
            " CompetencyTypeName AS PositionType, CompetencyTypeId AS PositionTypeId, CompetencyLevelName AS LeadershipLevel, CompetencyLevelId AS LeadershipLevelId," +
            " PerformanceContributionName AS PerformanceContribution, PerformanceContributionId, Competency, CompetencyId," +
            " CourseHeader, InformalCourseHeaderId AS CourseHeaderId, SortOrder" +
            " FROM View_Informal_Courses";

        // The two formal "categories": ids -1 and -2 (online), as ManageAssociations expects.
        private const string ClassroomName = "Instructor-Led Training";
        private const string OnlineName = "Online Learning";

        // Usage report category keyword -> count table, lookup table, key column.
        private static readonly string[][] UsageSources =
        {
            new[] { "position", "CompetencyTypeCounts", "CompetencyTypes", "CompetencyTypeId" },
            new[] { "level", "CompetencyLevelCounts", "CompetencyLevels", "CompetencyLevelId" },
            new[] { "brand", "CompetencyCategoryCounts", "CompetencyCategories", "CompetencyCategoryId" },
            new[] { "categor", "CompetencyCategoryCounts", "CompetencyCategories", "CompetencyCategoryId" },
            new[] { "continent", "ContinentCounts", "Continents", "ContinentId" }
        };

        #endregion

        #region Admin user

        /// <summary>True when a Users row has this LogOnId and SHA-256(salt + password) as its hash.</summary>
        public bool AuthenticateAdmin(string logOnId, string password)
        {
            // Every row with this log-on id is fetched, each with its own salt, and Any accepts
            // the password if it fits any of them. No row, or a database error (an empty list),
            // gives false.
            List<Credential> users = Read<Credential>("SELECT PasswordSalt, PasswordHash FROM Users WHERE LogOnId = @logOnId", new { logOnId });
            // Case is ignored, so a stored hash in upper-case hex still matches the lower-case hex
            // that Hash produces.
            return users.Any(u => string.Equals(u.PasswordHash, Hash(u.PasswordSalt, password), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The LogOnId of the admin (the first Users row).</summary>
        public string GetAdminLogOnId()
        {
            // Convert.ToString turns a null result (no Users row or a failed query) and a NULL
            // column alike into an empty string, never null.
            return Convert.ToString(Scalar("SELECT LogOnId FROM Users ORDER BY UserId LIMIT 1", null));
        }

        public bool UpdateAdminLogOnId(string logOnId)
        {
            // Only the row with the lowest UserId changes, the same row GetAdminLogOnId reads;
            // MariaDB accepts ORDER BY with LIMIT in a single-table UPDATE.
            return Execute("UPDATE Users SET LogOnId = @logOnId ORDER BY UserId LIMIT 1", new { logOnId });
        }

        /// <summary>Saves a new random salt and the hash of salt + password together.</summary>
        public bool UpdateAdminPassword(string password)
        {
            // Sixteen random bytes become a 32-character lower-case hex salt. The salt text, not
            // the raw bytes, is what Hash puts before the password, so AuthenticateAdmin can
            // rebuild the same input from the stored column.
            byte[] bytes = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            string salt = Hex(bytes);
            // Salt and hash change in one statement, so the stored pair always belongs together;
            // when it fails, neither column changes.
            return Execute("UPDATE Users SET PasswordSalt = @salt, PasswordHash = @hash ORDER BY UserId LIMIT 1",
                new { salt, hash = Hash(salt, password) });
        }

        #endregion

        #region Instructions

        public string GetInstructions()
        {
            // Instruction row 1 holds the instructions and row 2 the disclaimer (GetDisclaimer); a
            // missing row yields an empty string.
            return Convert.ToString(Scalar("SELECT InstructionText FROM Instructions WHERE InstructionId = 1", null));
        }

        public string GetDisclaimer()
        {
            return Convert.ToString(Scalar("SELECT InstructionText FROM Instructions WHERE InstructionId = 2", null));
        }

        /// <summary>
        /// Takes the same ids, 1 or 2; any other id matches no row and returns false.
        /// </summary>
        public bool UpdateInstruction(int instructionId, string text)
        {
            return Execute("UPDATE Instructions SET InstructionText = @text WHERE InstructionId = @instructionId", new { instructionId, text });
        }

        #endregion

        #region Usage logging

        public int InsertUserLogOn(string userId)
        {
            // NOW() stamps the database server's clock, not the web server's, which matters when
            // report periods are compared with these rows.
            return Insert("INSERT INTO UserLogOns (UserId, UsageDate) VALUES (@userId, NOW())", new { userId });
        }

        public int InsertUserGuide()
        {
            // The returned UserGuides id is what InsertUserGuideCount expects as userGuideId,
            // tying each count row to one saved guide; the learning activity report takes its day
            // from this row's UsageDate.
            return Insert("INSERT INTO UserGuides (UsageDate) VALUES (NOW())", null);
        }

        /// <summary>Ids of 0 (e.g. no informal header on a formal row) are stored as NULL.</summary>
        public int InsertUserGuideCount(int userGuideId, int competencyTypeId, int competencyLevelId, int competencyCategoryId,
            int continentId, int performanceContributionId, int competencyId, int courseTypeId, bool onlineLearning, int informalCourseHeaderId)
        {
            // NullIfZero maps negative ids to NULL as well, so informalCourseHeaderId -1 stores
            // NULL; courseTypeId and onlineLearning are stored as given. The learning activity
            // report LEFT JOINs each lookup, so a NULL id gives a missing name instead of dropping
            // the row, but a non-empty filter list for that column never matches it.
            return Insert("INSERT INTO UserGuideCounts (UserGuideId, CompetencyTypeId, CompetencyLevelId, CompetencyCategoryId, ContinentId," +
                " PerformanceContributionId, CompetencyId, CourseTypeId, OnlineLearning, InformalCourseHeaderId)" +
                " VALUES (@userGuideId, @pt, @ll, @bc, @co, @pc, @cp, @courseTypeId, @onlineLearning, @header)",
                new
                {
                    userGuideId, pt = NullIfZero(competencyTypeId), ll = NullIfZero(competencyLevelId), bc = NullIfZero(competencyCategoryId),
                    co = NullIfZero(continentId), pc = NullIfZero(performanceContributionId), cp = NullIfZero(competencyId),
                    courseTypeId, onlineLearning, header = NullIfZero(informalCourseHeaderId)
                });
        }

        /// <summary>
        /// Each choice adds one row stamped with NOW(); GetUsageReportData reads this and the three
        /// tables below through UsageSources.
        /// </summary>
        public int InsertCompetencyTypeCount(int competencyTypeId)
        {
            return Insert("INSERT INTO CompetencyTypeCounts (CompetencyTypeId, UsageDate) VALUES (@competencyTypeId, NOW())", new { competencyTypeId });
        }

        public int InsertCompetencyLevelCount(int competencyLevelId)
        {
            return Insert("INSERT INTO CompetencyLevelCounts (CompetencyLevelId, UsageDate) VALUES (@competencyLevelId, NOW())", new { competencyLevelId });
        }

        public int InsertCompetencyCategoryCount(int competencyCategoryId)
        {
            // GetUsageReportData reaches this table through both the "brand" and the "categor"
            // keyword.
            return Insert("INSERT INTO CompetencyCategoryCounts (CompetencyCategoryId, UsageDate) VALUES (@competencyCategoryId, NOW())", new { competencyCategoryId });
        }

        public int InsertContinentCount(int continentId)
        {
            return Insert("INSERT INTO ContinentCounts (ContinentId, UsageDate) VALUES (@continentId, NOW())", new { continentId });
        }

        #endregion

        #region Reports

        /// <summary>One row per day: log-ons and distinct users.</summary>
        public List<LogOnReportItem> GetUserLogOnData(DateTime start, DateTime end)
        {
            // GROUP BY DATE folds each day's timestamps into one row. COUNT(DISTINCT UserId)
            // counts each user once per day, so a user who logs on three times that day adds 3 to
            // TotalCount and 1 to UniqueCount. BETWEEN compares full timestamps and includes both
            // ends, so an end value at midnight covers only that instant of its day.
            List<LogOnReportItem> days = Read<LogOnReportItem>("SELECT DATE(UsageDate) AS UsageDate, COUNT(*) AS TotalCount, COUNT(DISTINCT UserId) AS UniqueCount" +
                " FROM UserLogOns WHERE UsageDate BETWEEN @start AND @end GROUP BY DATE(UsageDate) ORDER BY DATE(UsageDate)", new { start, end });
            foreach (LogOnReportItem day in days)
            {
                // In a .NET custom format "/" stands for the current culture's date separator, so
                // this text follows the server culture, unlike the learning activity report, which
                // formats its date in SQL.
                day.UsageDateString = day.UsageDate.ToString("MM/dd/yyyy");
                // ToOADate gives the OLE Automation day count; UsageDate is a DATE with no time
                // part, so the value is a whole number.
                day.UsageDateOA = day.UsageDate.ToOADate();
            }
            return days;
        }

        /// <summary>
        /// One row (Count 1) per choice counted on the user side in the period, named after the item
        /// chosen. The category text names the list: position type, leadership level, brand
        /// category or continent.
        /// </summary>
        public List<UsageReportItem> GetUsageReportData(string category, DateTime start, DateTime end)
        {
            // UsageSources rows are tried in order, and the first whose keyword occurs anywhere in
            // the text wins, ignoring case. "Leadership Level" hits "level", "Brand Category" hits
            // "brand" first, and plain "Category" hits "categor"; those last two read the same
            // tables. A null category becomes an empty string and matches nothing.
            string[] source = UsageSources.FirstOrDefault(s => (category ?? "").IndexOf(s[0], StringComparison.OrdinalIgnoreCase) >= 0);
            if (source == null)
            {
                return new List<UsageReportItem>();
            }
            // Table and column names come only from the fixed UsageSources row; the category text
            // just selects that row, and the dates go in as parameters. Rows are not grouped: each
            // count row becomes one item with Count 1, ordered by the chosen item's name.
            return Read<UsageReportItem>("SELECT l.Name, 1 AS Count FROM " + source[1] + " n JOIN " + source[2] + " l ON l." + source[3] + " = n." + source[3] +
                " WHERE n.UsageDate BETWEEN @start AND @end ORDER BY l.Name", new { start, end });
        }

        public CourseCount GetCourseCounts()
        {
            // CourseCount is aliased to CourseDistinctCount to fit the item's property;
            // FirstOrDefault gives null when the view is empty or the query fails.
            return Read<CourseCount>("SELECT CountId, CourseCount AS CourseDistinctCount, FormalCourseCount, InformalCourseCount, BulletCount," +
                " FormalCourseDistinctCount, InformalCourseDistinctCount FROM View_CourseCounts", null).FirstOrDefault();
        }

        #endregion

        #region Position types

        public List<DropDownListItem> GetAllPositionTypes()
        {
            // Unlike GetPositionTypes, disabled rows are included.
            return Read<DropDownListItem>(PositionTypeRows + ItemOrder, null);
        }

        /// <summary>The enabled position types, for the user's first list.</summary>
        public List<DropDownListItem> GetPositionTypes()
        {
            // Enabled is used as a boolean in WHERE, so any non-zero value passes.
            return Read<DropDownListItem>(PositionTypeRows + " WHERE t.Enabled" + ItemOrder, null);
        }

        public int InsertPositionType(string name, bool enabled, int sortOrder)
        {
            // The new id comes from LastInsertedId; 0 means nothing was inserted or the database
            // reported an error.
            return Insert("INSERT INTO CompetencyTypes (Name, Enabled, SortOrder) VALUES (@name, @enabled, @sortOrder)", new { name, enabled, sortOrder });
        }

        public bool UpdatePositionType(int id, string name, bool enabled, int sortOrder, bool flag)
        {
            // All three columns are rewritten at once, so changing just one of them means passing
            // the current values of the other two.
            return Execute("UPDATE CompetencyTypes SET Name = @name, Enabled = @enabled, SortOrder = @sortOrder WHERE CompetencyTypeId = @id", new { id, name, enabled, sortOrder });
        }

        /// <summary>False while a course link uses the position type.</summary>
        public bool DeletePositionType(int id)
        {
            return Execute("DELETE FROM CompetencyTypes WHERE CompetencyTypeId = @id", new { id });
        }

        #endregion

        #region Leadership levels

        public List<DropDownListItem> GetAllLeadershipLevels()
        {
            return Read<DropDownListItem>(LevelRows + ItemOrder, null);
        }

        /// <summary>Enabled levels with a formal or informal course under the position type.</summary>
        public List<DropDownListItem> GetLeadershipLevels(int positionTypeId)
        {
            // Filter(positionTypeId, 0, …) sets only @pt; the zeros in the other slots become
            // empty lists, so those tests pass. Course type 0 asks Linked for levels used by
            // formal or informal links. Example: position type 4 yields each enabled level that
            // has some link whose CompetencyTypeId is 4.
            return Linked(LevelRows, "CompetencyLevelId", 0, true, Filter(positionTypeId, 0, 0, 0, 0, 0));
        }

        /// <summary>Enabled levels with a course of the course type (1 formal, 2 informal) under the position type.</summary>
        public List<DropDownListItem> GetLeadershipLevels(int positionTypeId, int courseTypeId)
        {
            // A courseTypeId of 1 or 2 narrows the test to one kind of link; any other value works
            // like the overload above.
            return Linked(LevelRows, "CompetencyLevelId", courseTypeId, true, Filter(positionTypeId, 0, 0, 0, 0, 0));
        }

        public List<DropDownListItem> GetFormalLeadershipLevels(List<int> positionTypeIds)
        {
            // The list overloads pass null for the later slots, which Ids turns into an empty
            // string. enabledOnly is false, so a disabled level still appears when a link uses it,
            // and an empty or null positionTypeIds lists every level used by any formal link.
            return Linked(LevelRows, "CompetencyLevelId", 1, false, Filter(positionTypeIds, null, null, null, null, null));
        }

        public List<DropDownListItem> GetInformalLeadershipLevels(List<int> positionTypeIds)
        {
            // The same as the formal list, but tested against InformalCourses with InformalFilter.
            return Linked(LevelRows, "CompetencyLevelId", 2, false, Filter(positionTypeIds, null, null, null, null, null));
        }

        public int InsertLeadershipLevel(string name, bool enabled, int sortOrder)
        {
            return Insert("INSERT INTO CompetencyLevels (Name, Enabled, SortOrder) VALUES (@name, @enabled, @sortOrder)", new { name, enabled, sortOrder });
        }

        public bool UpdateLeadershipLevel(int id, string name, bool enabled, int sortOrder, bool flag)
        {
            return Execute("UPDATE CompetencyLevels SET Name = @name, Enabled = @enabled, SortOrder = @sortOrder WHERE CompetencyLevelId = @id", new { id, name, enabled, sortOrder });
        }

        public bool DeleteLeadershipLevel(int id)
        {
            return Execute("DELETE FROM CompetencyLevels WHERE CompetencyLevelId = @id", new { id });
        }

        #endregion

        #region Brand categories

        public List<DropDownListItem> GetAllBrandCategories()
        {
            return Read<DropDownListItem>(CategoryRows + ItemOrder, null);
        }

        public List<DropDownListItem> GetBrandCategories(int positionTypeId, int leadershipLevelId)
        {
            // Asked with course type 1 only, since informal links have no CompetencyCategoryId to
            // test.
            return Linked(CategoryRows, "CompetencyCategoryId", 1, true, Filter(positionTypeId, leadershipLevelId, 0, 0, 0, 0));
        }

        public List<DropDownListItem> GetFormalBrandCategories(List<int> positionTypeIds, List<int> leadershipLevelIds)
        {
            return Linked(CategoryRows, "CompetencyCategoryId", 1, false, Filter(positionTypeIds, leadershipLevelIds, null, null, null, null));
        }

        public int InsertBrandCategory(string name, bool enabled, int sortOrder)
        {
            return Insert("INSERT INTO CompetencyCategories (Name, Enabled, SortOrder) VALUES (@name, @enabled, @sortOrder)", new { name, enabled, sortOrder });
        }

        public bool UpdateBrandCategory(int id, string name, bool enabled, int sortOrder, bool flag)
        {
            return Execute("UPDATE CompetencyCategories SET Name = @name, Enabled = @enabled, SortOrder = @sortOrder WHERE CompetencyCategoryId = @id", new { id, name, enabled, sortOrder });
        }

        public bool DeleteBrandCategory(int id)
        {
            return Execute("DELETE FROM CompetencyCategories WHERE CompetencyCategoryId = @id", new { id });
        }

        #endregion

        #region Continents

        public List<DropDownListItem> GetAllContinents()
        {
            return Read<DropDownListItem>(ContinentRows + ItemOrder, null);
        }

        public List<DropDownListItem> GetContinents(int positionTypeId, int leadershipLevelId, int brandCategoryId)
        {
            // Continents narrow by the three earlier choices, again over formal links only.
            return Linked(ContinentRows, "ContinentId", 1, true, Filter(positionTypeId, leadershipLevelId, brandCategoryId, 0, 0, 0));
        }

        public List<DropDownListItem> GetFormalContinents(List<int> positionTypeIds, List<int> leadershipLevelIds, List<int> brandCategoryIds)
        {
            return Linked(ContinentRows, "ContinentId", 1, false, Filter(positionTypeIds, leadershipLevelIds, brandCategoryIds, null, null, null));
        }

        public int InsertContinent(string name, bool enabled, int sortOrder)
        {
            return Insert("INSERT INTO Continents (Name, Enabled, SortOrder) VALUES (@name, @enabled, @sortOrder)", new { name, enabled, sortOrder });
        }

        public bool UpdateContinent(int id, string name, bool enabled, int sortOrder, bool flag)
        {
            return Execute("UPDATE Continents SET Name = @name, Enabled = @enabled, SortOrder = @sortOrder WHERE ContinentId = @id", new { id, name, enabled, sortOrder });
        }

        public bool DeleteContinent(int id)
        {
            return Execute("DELETE FROM Continents WHERE ContinentId = @id", new { id });
        }

        #endregion

        #region Performance contributions

        public List<DropDownListItem> GetAllPerformanceContributions()
        {
            return Read<DropDownListItem>(ContributionRows + ItemOrder, null);
        }

        /// <summary>Enabled contributions with a formal or informal course under the filter.</summary>
        public List<DropDownListItem> GetPerformanceContributions(int positionTypeId, int leadershipLevelId, int brandCategoryId, int continentId)
        {
            // The fourth slot is the continent. InformalFilter ignores @bc and @co, so an informal
            // link under the chosen position type and level still qualifies a contribution when
            // the chosen brand category or continent differs.
            return Linked(ContributionRows, "PerformanceContributionId", 0, true, Filter(positionTypeId, leadershipLevelId, brandCategoryId, continentId, 0, 0));
        }

        public List<DropDownListItem> GetPerformanceContributions(int positionTypeId, int leadershipLevelId, int brandCategoryId, int continentId, int courseTypeId)
        {
            return Linked(ContributionRows, "PerformanceContributionId", courseTypeId, true, Filter(positionTypeId, leadershipLevelId, brandCategoryId, continentId, 0, 0));
        }

        public DropDownListItem GetPerformanceContribution(int id)
        {
            // Returns the contribution whatever its Enabled flag; null when the id has no row.
            return Read<DropDownListItem>(ContributionRows + " WHERE t.PerformanceContributionId = @id", new { id }).FirstOrDefault();
        }

        public List<DropDownListItem> GetFormalPerformanceContributions(List<int> positionTypeIds, List<int> leadershipLevelIds, List<int> brandCategoryIds, List<int> continentIds)
        {
            return Linked(ContributionRows, "PerformanceContributionId", 1, false, Filter(positionTypeIds, leadershipLevelIds, brandCategoryIds, continentIds, null, null));
        }

        public List<DropDownListItem> GetInformalPerformanceContributions(List<int> positionTypeIds, List<int> leadershipLevelIds)
        {
            // Informal lists take only position type and level, the two earlier choices that
            // informal links store.
            return Linked(ContributionRows, "PerformanceContributionId", 2, false, Filter(positionTypeIds, leadershipLevelIds, null, null, null, null));
        }

        public int InsertPerformanceContribution(string name, bool enabled)
        {
            // No SortOrder is written; contribution lists order by name.
            return Insert("INSERT INTO PerformanceContributions (Name, Enabled) VALUES (@name, @enabled)", new { name, enabled });
        }

        public bool UpdatePerformanceContribution(int id, string name, bool enabled)
        {
            return Execute("UPDATE PerformanceContributions SET Name = @name, Enabled = @enabled WHERE PerformanceContributionId = @id", new { id, name, enabled });
        }

        public bool DeletePerformanceContribution(int id)
        {
            return Execute("DELETE FROM PerformanceContributions WHERE PerformanceContributionId = @id", new { id });
        }

        #endregion

        #region Competencies

        public List<DropDownListItem> GetAllCompetencies()
        {
            return Read<DropDownListItem>(CompetencyRows + ItemOrder, null);
        }

        public DropDownListItem GetCompetency(int id)
        {
            // Null when no competency has this id.
            return Read<DropDownListItem>(CompetencyRows + " WHERE t.CompetencyId = @id", new { id }).FirstOrDefault();
        }

        /// <summary>Competencies with a formal or informal course under the filter.</summary>
        public List<DropDownListItem> GetPerformanceContributionCompetencies(int positionTypeId, int leadershipLevelId, int brandCategoryId, int continentId, int performanceContributionId)
        {
            // enabledOnly is false, as CompetencyRows reports every competency as enabled; the
            // sixth slot stays 0, so @cp is empty.
            return Linked(CompetencyRows, "CompetencyId", 0, false, Filter(positionTypeId, leadershipLevelId, brandCategoryId, continentId, performanceContributionId, 0));
        }

        public List<DropDownListItem> GetPerformanceContributionCompetencies(int positionTypeId, int leadershipLevelId, int brandCategoryId, int continentId, int performanceContributionId, int courseTypeId)
        {
            return Linked(CompetencyRows, "CompetencyId", courseTypeId, false, Filter(positionTypeId, leadershipLevelId, brandCategoryId, continentId, performanceContributionId, 0));
        }

        public List<DropDownListItem> GetFormalCompetencies(List<int> positionTypeIds, List<int> leadershipLevelIds, List<int> brandCategoryIds, List<int> continentIds, List<int> performanceContributionIds)
        {
            return Linked(CompetencyRows, "CompetencyId", 1, false, Filter(positionTypeIds, leadershipLevelIds, brandCategoryIds, continentIds, performanceContributionIds, null));
        }

        public List<DropDownListItem> GetInformalCompetencies(List<int> positionTypeIds, List<int> leadershipLevelIds, List<int> performanceContributionIds)
        {
            // The brand category and continent slots are null, since InformalFilter does not read
            // them.
            return Linked(CompetencyRows, "CompetencyId", 2, false, Filter(positionTypeIds, leadershipLevelIds, null, null, performanceContributionIds, null));
        }

        public int InsertCompetency(string description)
        {
            return Insert("INSERT INTO Competencies (Description) VALUES (@description)", new { description });
        }

        public bool UpdateCompetency(int id, string description)
        {
            return Execute("UPDATE Competencies SET Description = @description WHERE CompetencyId = @id", new { id, description });
        }

        public bool DeleteCompetency(int id)
        {
            return Execute("DELETE FROM Competencies WHERE CompetencyId = @id", new { id });
        }

        #endregion

        #region Course types and categories

        public List<DropDownListItem> GetAllCourseTypes()
        {
            // The course type id doubles as SortOrder, so formal (1) comes before informal (2).
            return Read<DropDownListItem>("SELECT CourseTypeId AS ID, Name, 1 AS Enabled, CourseTypeId AS SortOrder FROM CourseTypes ORDER BY CourseTypeId", null);
        }

        /// <summary>The formal categories: instructor-led (id -1), then online learning (id -2).</summary>
        public List<DropDownListItem> GetFormalHeaderCategories()
        {
            // Built in memory without a query, so this list does not depend on the database; -1
            // and -2 are the ids the report category lists and FormalTexts' CourseHeaderId use for
            // classroom and online.
            return new List<DropDownListItem>
            {
                new DropDownListItem { ID = -1, Name = ClassroomName, Enabled = true, SortOrder = 1 },
                new DropDownListItem { ID = -2, Name = OnlineName, Enabled = true, SortOrder = 2 }
            };
        }

        public List<DropDownListItem> GetInformalHeaderCategories()
        {
            // The same rows as GetAllInformalCourseHeaders.
            return Read<DropDownListItem>(HeaderRows + ItemOrder, null);
        }

        /// <summary>The formal categories followed by the informal headers.</summary>
        public List<DropDownListItem> GetAllHeaderCategories()
        {
            // When the informal read fails, its empty list leaves just the two formal entries.
            return GetFormalHeaderCategories().Concat(GetInformalHeaderCategories()).ToList();
        }

        #endregion

        #region Informal course headers

        public List<DropDownListItem> GetAllInformalCourseHeaders()
        {
            return Read<DropDownListItem>(HeaderRows + ItemOrder, null);
        }

        /// <summary>Headers holding informal courses under the filter, by SortOrder.</summary>
        public List<DropDownListItem> GetInformalCourseHeaders(int positionTypeId, int leadershipLevelId, int brandCategoryId, int continentId, int performanceContributionId, int competencyId)
        {
            // Course type 2 only, since headers group informal links and formal links cannot
            // qualify one. All six choices go in, but InformalFilter ignores brand category and
            // continent.
            return Linked(HeaderRows, "InformalCourseHeaderId", 2, false, Filter(positionTypeId, leadershipLevelId, brandCategoryId, continentId, performanceContributionId, competencyId));
        }

        /// <summary>The header of an informal link; an empty item when there is none.</summary>
        public DropDownListItem GetInformalCourseHeader(int informalCourseId)
        {
            // HeaderRows already aliases InformalCourseHeaders as t, so the join brings in the
            // link as x and filters by its id.
            return Read<DropDownListItem>(HeaderRows + " JOIN InformalCourses x ON x.InformalCourseHeaderId = t.InformalCourseHeaderId WHERE x.InformalCourseId = @informalCourseId",
                new { informalCourseId }).FirstOrDefault() ?? new DropDownListItem();
        }

        public int InsertInformalCourseHeader(string description, int sortOrder)
        {
            return Insert("INSERT INTO InformalCourseHeaders (Description, SortOrder) VALUES (@description, @sortOrder)", new { description, sortOrder });
        }

        public bool UpdateInformalCourseHeader(int id, string description, int sortOrder, bool flag)
        {
            // Headers have no Enabled flag, so only the text and SortOrder change.
            return Execute("UPDATE InformalCourseHeaders SET Description = @description, SortOrder = @sortOrder WHERE InformalCourseHeaderId = @id", new { id, description, sortOrder });
        }

        public bool DeleteInformalCourseHeader(int id)
        {
            return Execute("DELETE FROM InformalCourseHeaders WHERE InformalCourseHeaderId = @id", new { id });
        }

        #endregion

        #region Courses

        public List<CourseItem> GetAllCourses()
        {
            // These CourseItem rows carry only CourseId and Description; FormalOrInformalCourseId
            // and the rest keep their defaults.
            return Read<CourseItem>("SELECT CourseId, Description FROM Courses ORDER BY CourseId", null);
        }

        /// <summary>Courses whose text contains the name.</summary>
        public List<CourseItem> GetCourses(string name)
        {
            // LIKE treats % and _ inside the name as wildcards; an empty or null name matches
            // every course.
            return Read<CourseItem>("SELECT CourseId, Description FROM Courses WHERE Description LIKE CONCAT('%', @name, '%') ORDER BY Description", new { name = name ?? "" });
        }

        public CourseItem GetCourse(int courseId)
        {
            // Null when no course has this id.
            return Read<CourseItem>("SELECT CourseId, Description FROM Courses WHERE CourseId = @courseId", new { courseId }).FirstOrDefault();
        }

        /// <summary>Courses with no formal and no informal link whose text contains the title.</summary>
        public List<CourseItem> GetUnassignedCourses(string title)
        {
            // The title test works as in GetCourses, so a blank title returns the whole view.
            return Read<CourseItem>("SELECT CourseId, Description FROM View_CoursesNotAssigned WHERE Description LIKE CONCAT('%', @title, '%') ORDER BY Description", new { title = title ?? "" });
        }

        public int InsertCourse(string description)
        {
            // Returns the new Courses id, or 0 on failure.
            return Insert("INSERT INTO Courses (Description) VALUES (@description)", new { description });
        }

        public bool UpdateCourse(int courseId, string description)
        {
            return Execute("UPDATE Courses SET Description = @description WHERE CourseId = @courseId", new { courseId, description });
        }

        /// <summary>Deletes the course with its links and their bullets.</summary>
        public bool DeleteCourse(int courseId)
        {
            return Execute("DELETE FROM Courses WHERE CourseId = @courseId", new { courseId });
        }

        #endregion

        #region Formal links

        /// <summary>The formal links under the filter with this online flag, by SortOrder.</summary>
        public List<CourseItem> GetFormalCourses(int positionTypeId, int leadershipLevelId, int brandCategoryId, int continentId, int performanceContributionId, int competencyId, bool onlineLearning)
        {
            Dictionary<string, object> args = Filter(positionTypeId, leadershipLevelId, brandCategoryId, continentId, performanceContributionId, competencyId);
            // Here @online is the bool tested against x.OnlineLearning, not the display name it
            // holds in the report queries.
            args["online"] = onlineLearning;
            // FormalCourseId breaks SortOrder ties, so links with equal sort orders keep a fixed
            // order.
            return Read<CourseItem>(FormalLinks + " WHERE " + FormalFilter + " AND x.OnlineLearning = @online ORDER BY x.SortOrder, x.FormalCourseId", args);
        }

        /// <summary>The admin search: courses with a formal link under the filter whose text contains the title.</summary>
        public List<CourseItem> GetFormalCourses(int positionTypeId, int leadershipLevelId, int brandCategoryId, int continentId, int performanceContributionId, int competencyId, string title)
        {
            // Unlike the overload above, this returns courses, one row each with CourseTypeId 1,
            // not links.
            return CoursesLinked("FormalCourses", FormalFilter, 1, title, Filter(positionTypeId, leadershipLevelId, brandCategoryId, continentId, performanceContributionId, competencyId));
        }

        /// <summary>One formal link by its id; null when there is none.</summary>
        public CourseItem GetFormalCourse(int formalCourseId)
        {
            // FormalOrInformalCourseId carries the link id and CourseId the course it belongs to.
            return Read<CourseItem>(FormalLinks + " WHERE x.FormalCourseId = @formalCourseId", new { formalCourseId }).FirstOrDefault();
        }

        /// <summary>The formal links of a course, CourseId holding the link id.</summary>
        public List<CourseText> GetFormalCoursesByCourseIDWithText(int courseId)
        {
            // The WHERE tests the view's course column, not the CourseId alias holding the link
            // id; the ORDER BY uses view columns that the select list does not return.
            return Read<CourseText>(FormalTexts + " WHERE CourseId = @courseId ORDER BY CompetencyTypeSortOrder, CompetencyLevelSortOrder, FormalCourseId",
                new { courseId, online = OnlineName, classroom = ClassroomName });
        }

        public int InsertFormalCourse(int courseId, int positionTypeId, int leadershipLevelId, int brandCategoryId, int continentId, int performanceContributionId, int competencyId, bool onlineLearning, int sortOrder, bool flag)
        {
            // Every id is stored as given, with no NullIfZero, and the new FormalCourses id is
            // returned.
            return Insert("INSERT INTO FormalCourses (CourseId, CompetencyTypeId, CompetencyLevelId, CompetencyCategoryId, ContinentId, PerformanceContributionId, CompetencyId, OnlineLearning, SortOrder)" +
                " VALUES (@courseId, @positionTypeId, @leadershipLevelId, @brandCategoryId, @continentId, @performanceContributionId, @competencyId, @onlineLearning, @sortOrder)",
                new { courseId, positionTypeId, leadershipLevelId, brandCategoryId, continentId, performanceContributionId, competencyId, onlineLearning, sortOrder });
        }

        public bool UpdateFormalCourse(int formalCourseId, int positionTypeId, int leadershipLevelId, int brandCategoryId, int continentId, int performanceContributionId, int competencyId, bool onlineLearning)
        {
            // Changes the link's six choices and online flag but not its course or SortOrder; the
            // three-argument overload sets SortOrder.
            return Execute("UPDATE FormalCourses SET CompetencyTypeId = @positionTypeId, CompetencyLevelId = @leadershipLevelId, CompetencyCategoryId = @brandCategoryId, ContinentId = @continentId," +
                " PerformanceContributionId = @performanceContributionId, CompetencyId = @competencyId, OnlineLearning = @onlineLearning WHERE FormalCourseId = @formalCourseId",
                new { formalCourseId, positionTypeId, leadershipLevelId, brandCategoryId, continentId, performanceContributionId, competencyId, onlineLearning });
        }

        public bool UpdateFormalCourse(int formalCourseId, int sortOrder, bool flag)
        {
            return Execute("UPDATE FormalCourses SET SortOrder = @sortOrder WHERE FormalCourseId = @formalCourseId", new { formalCourseId, sortOrder });
        }

        public bool DeleteFormalCourse(int formalCourseId)
        {
            return Execute("DELETE FROM FormalCourses WHERE FormalCourseId = @formalCourseId", new { formalCourseId });
        }

        #endregion

        #region Informal links

        /// <summary>The informal links under the filter and header, by SortOrder; brand category and continent do not apply.</summary>
        public List<CourseItem> GetInformalCourses(int positionTypeId, int leadershipLevelId, int brandCategoryId, int continentId, int performanceContributionId, int competencyId, int informalCourseHeaderId)
        {
            Dictionary<string, object> args = Filter(positionTypeId, leadershipLevelId, brandCategoryId, continentId, performanceContributionId, competencyId);
            args["header"] = informalCourseHeaderId;
            // A header of 0 switches off the header test, so every header qualifies; brand
            // category and continent reach the bag, but InformalFilter never reads @bc or @co.
            return Read<CourseItem>(InformalLinks + " WHERE " + InformalFilter + " AND (@header = 0 OR x.InformalCourseHeaderId = @header) ORDER BY x.SortOrder, x.InformalCourseId", args);
        }

        /// <summary>The admin search: courses with an informal link under the filter whose text contains the title.</summary>
        public List<CourseItem> GetInformalCourses(int positionTypeId, int leadershipLevelId, int brandCategoryId, int continentId, int performanceContributionId, int competencyId, string title)
        {
            // Returns courses with CourseTypeId 2, one row each, not links.
            return CoursesLinked("InformalCourses", InformalFilter, 2, title, Filter(positionTypeId, leadershipLevelId, brandCategoryId, continentId, performanceContributionId, competencyId));
        }

        /// <summary>One informal link by its id: ID is the link id, ID2 the course id, Name the course text; null when there is none.</summary>
        public DropDownListItem GetInformalCourse(int informalCourseId)
        {
            return Read<DropDownListItem>("SELECT x.InformalCourseId AS ID, x.CourseId AS ID2, c.Description AS Name, 1 AS Enabled, x.SortOrder" +
                " FROM InformalCourses x JOIN Courses c ON c.CourseId = x.CourseId WHERE x.InformalCourseId = @informalCourseId", new { informalCourseId }).FirstOrDefault();
        }

        /// <summary>The informal links of a course, CourseId holding the link id.</summary>
        public List<CourseText> GetInformalCoursesByCourseIDWithText(int courseId)
        {
            // No @online or @classroom is bound, because InformalTexts takes its header text from
            // the view.
            return Read<CourseText>(InformalTexts + " WHERE CourseId = @courseId ORDER BY CompetencyTypeSortOrder, CompetencyLevelSortOrder, InformalCourseId", new { courseId });
        }

        /// <summary>An informal link whose Description lists its choices (position type to header); null when there is none.</summary>
        public CourseItem GetInformalCoursesByCourseIDWithDescriptionAsChoices(int informalCourseId)
        {
            // CONCAT_WS skips NULL parts, so a link with no level reads "Type / Contribution /
            // Competency / Header" with no empty slot. The argument is matched against
            // InformalCourseId.
            return Read<CourseItem>("SELECT CourseId, InformalCourseId AS FormalOrInformalCourseId, 2 AS CourseTypeId, SortOrder," +
                " CONCAT_WS(' / ', CompetencyTypeName, CompetencyLevelName, PerformanceContributionName, Competency, CourseHeader) AS Description" +
                " FROM View_Informal_Courses WHERE InformalCourseId = @informalCourseId", new { informalCourseId }).FirstOrDefault();
        }

        public int InsertInformalCourse(int informalCourseHeaderId, int courseId, int positionTypeId, int leadershipLevelId, int performanceContributionId, int competencyId, int sortOrder, bool flag)
        {
            // Unlike InsertUserGuideCount, zero ids are stored as given.
            return Insert("INSERT INTO InformalCourses (InformalCourseHeaderId, CourseId, CompetencyTypeId, CompetencyLevelId, PerformanceContributionId, CompetencyId, SortOrder)" +
                " VALUES (@informalCourseHeaderId, @courseId, @positionTypeId, @leadershipLevelId, @performanceContributionId, @competencyId, @sortOrder)",
                new { informalCourseHeaderId, courseId, positionTypeId, leadershipLevelId, performanceContributionId, competencyId, sortOrder });
        }

        public bool UpdateInformalCourse(int informalCourseId, int positionTypeId, int leadershipLevelId, int performanceContributionId, int competencyId, int informalCourseHeaderId)
        {
            // Moves the link to other choices and another header, keeping its course and
            // SortOrder.
            return Execute("UPDATE InformalCourses SET CompetencyTypeId = @positionTypeId, CompetencyLevelId = @leadershipLevelId," +
                " PerformanceContributionId = @performanceContributionId, CompetencyId = @competencyId, InformalCourseHeaderId = @informalCourseHeaderId" +
                " WHERE InformalCourseId = @informalCourseId",
                new { informalCourseId, positionTypeId, leadershipLevelId, performanceContributionId, competencyId, informalCourseHeaderId });
        }

        public bool UpdateInformalCourse(int informalCourseId, int sortOrder, bool flag)
        {
            return Execute("UPDATE InformalCourses SET SortOrder = @sortOrder WHERE InformalCourseId = @informalCourseId", new { informalCourseId, sortOrder });
        }

        /// <summary>Deletes the link with its bullets.</summary>
        public bool DeleteInformalCourse(int informalCourseId)
        {
            return Execute("DELETE FROM InformalCourses WHERE InformalCourseId = @informalCourseId", new { informalCourseId });
        }

        #endregion

        #region Bullets

        /// <summary>The bullets of an informal link by SortOrder: ID the bullet id, ID2 the link id.</summary>
        public List<DropDownListItem> GetInformalBullets(int informalCourseId)
        {
            // InformalCourseBulletId breaks SortOrder ties, so bullets with equal sort orders keep
            // a fixed order.
            return Read<DropDownListItem>("SELECT InformalCourseBulletId AS ID, InformalCourseId AS ID2, Description AS Name, 1 AS Enabled, SortOrder" +
                " FROM InformalCourseBullets WHERE InformalCourseId = @informalCourseId ORDER BY SortOrder, InformalCourseBulletId", new { informalCourseId });
        }

        public int InsertInformalCourseBullet(int informalCourseId, string description, int sortOrder)
        {
            // Returns the new bullet id, or 0 on failure.
            return Insert("INSERT INTO InformalCourseBullets (InformalCourseId, Description, SortOrder) VALUES (@informalCourseId, @description, @sortOrder)",
                new { informalCourseId, description, sortOrder });
        }

        public bool UpdateInformalCourseBullet(int bulletId, string description, int sortOrder, bool flag)
        {
            return Execute("UPDATE InformalCourseBullets SET Description = @description, SortOrder = @sortOrder WHERE InformalCourseBulletId = @bulletId",
                new { bulletId, description, sortOrder });
        }

        public bool DeleteInformalCourseBullet(int bulletId)
        {
            return Execute("DELETE FROM InformalCourseBullets WHERE InformalCourseBulletId = @bulletId", new { bulletId });
        }

        #endregion

        #region Helpers

        /// <summary>The salt and hash of one Users row.</summary>
        private class Credential
        {
            /// <summary>
            /// Read fills these two from the column names in AuthenticateAdmin's query; a renamed
            /// property would stay null.
            /// </summary>
            public string PasswordSalt { get; set; }
            public string PasswordHash { get; set; }
        }

        /// <summary>
        /// Rows of a lookup used by formal links (courseType 1), informal links (2) or either (any
        /// other value) under the filter.
        /// </summary>
        private static List<DropDownListItem> Linked(string rows, string key, int courseType, bool enabledOnly, Dictionary<string, object> filter)
        {
            // Both subqueries alias the link table as x so that FormalFilter and InformalFilter,
            // which name x, apply unchanged. key must be a column of both the link table and the
            // lookup table t; for example, CompetencyLevelId gives x.CompetencyLevelId =
            // t.CompetencyLevelId.
            string formal = "EXISTS (SELECT 1 FROM FormalCourses x WHERE x." + key + " = t." + key + " AND " + FormalFilter + ")";
            string informal = "EXISTS (SELECT 1 FROM InformalCourses x WHERE x." + key + " = t." + key + " AND " + InformalFilter + ")";
            // 1 picks formal, 2 informal, and any other value the OR of both; the parentheses keep
            // the enabledOnly AND applying to the whole OR.
            string linked = courseType == 1 ? formal : courseType == 2 ? informal : "(" + formal + " OR " + informal + ")";
            // The filter dictionary supplies every @ name the conditions use; entries they do not
            // use are bound anyway and ignored.
            return Read<DropDownListItem>(rows + " WHERE " + (enabledOnly ? "t.Enabled AND " : "") + linked + ItemOrder, filter);
        }

        /// <summary>Courses (one row each) with a link in linkTable under the filter, whose text contains the title.</summary>
        private static List<CourseItem> CoursesLinked(string linkTable, string filterSql, int courseTypeId, string title, Dictionary<string, object> filter)
        {
            // The filter dictionary itself gains @title and @courseTypeId, so it should not be
            // reused for another query.
            filter["title"] = title ?? "";
            filter["courseTypeId"] = courseTypeId;
            // EXISTS keeps one row per course however many of its links match, and @courseTypeId
            // comes back as a column to show which kind of link qualified.
            return Read<CourseItem>("SELECT c.CourseId, c.Description, @courseTypeId AS CourseTypeId FROM Courses c WHERE c.Description LIKE CONCAT('%', @title, '%')" +
                " AND EXISTS (SELECT 1 FROM " + linkTable + " x WHERE x.CourseId = c.CourseId AND " + filterSql + ") ORDER BY c.Description", filter);
        }

        /// <summary>Filter parameters; each argument is an int (0 = all) or a list of ids (empty or null = all).</summary>
        private static Dictionary<string, object> Filter(object pt, object ll, object bc, object co, object pc, object cp)
        {
            // Each argument may be an int, a List<int>, an int[] or null; a value of any other
            // type fails the unboxing in Ids.
            return new Dictionary<string, object> { { "pt", Ids(pt) }, { "ll", Ids(ll) }, { "bc", Ids(bc) }, { "co", Ids(co) }, { "pc", Ids(pc) }, { "cp", Ids(cp) } };
        }

        private static string Ids(object ids)
        {
            // An int is wrapped as a one-element list; the as-cast catches List<int> and int[]
            // alike.
            IEnumerable<int> list = ids == null ? new int[0] : ids as IEnumerable<int> ?? new[] { (int)ids };
            // Zeros are dropped, so 0 and [0] both give an empty string, which the filters read as
            // all, while negatives such as -1 stay. Example: [3, 0, 7] becomes "3,7".
            return string.Join(",", list.Where(id => id != 0));
        }

        private static object NullIfZero(int id)
        {
            // Negative ids are stored as NULL too.
            return id > 0 ? (object)id : null;
        }

        private static string Hash(string salt, string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // The salt text goes before the password, the whole is hashed as UTF-8, and the
                // 32-byte digest becomes 64 lower-case hex characters.
                return Hex(sha.ComputeHash(Encoding.UTF8.GetBytes(salt + password)));
            }
        }

        private static string Hex(byte[] bytes)
        {
            // x2 gives two lower-case hex digits per byte, keeping leading zeros.
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }

        /// <summary>Opens a connection, runs the command and answers failure on a database error.</summary>
        private static T Run<T>(string sql, object args, Func<MySqlCommand, T> work, T failure)
        {
            try
            {
                // A new connection per call, from the QuaraDor connection string, closed when the
                // using block ends.
                using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["QuaraDor"].ConnectionString))
                using (MySqlCommand command = new MySqlCommand(sql, connection))
                {
                    // A dictionary is used as it is; any other object gives one parameter per
                    // public property, so new { id, name } binds @id and @name. Null args bind
                    // nothing.
                    IDictionary<string, object> values = args as IDictionary<string, object>
                        ?? (args == null ? new Dictionary<string, object>() : args.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(args)));
                    foreach (KeyValuePair<string, object> value in values)
                    {
                        // A C# null becomes DBNull.Value, the ADO.NET form of SQL NULL.
                        command.Parameters.AddWithValue("@" + value.Key, value.Value ?? DBNull.Value);
                    }
                    // The connection opens after binding and inside the try, so a failure to open
                    // is caught like any query error.
                    connection.Open();
                    // work runs inside the using blocks, so it must finish with the command (Read
                    // drains its reader) before the connection is disposed.
                    return work(command);
                }
            }
            catch (DbException ex)
            {
                // Only DbException is turned into the failure value; other exceptions, such as a
                // failed conversion in Read, reach the caller.
                Trace.TraceError("BusinessLayer: " + ex.Message);
                return failure;
            }
        }

        /// <summary>Reads every row into a new T, setting each property named like a column.</summary>
        private static List<T> Read<T>(string sql, object args) where T : new()
        {
            return Run(sql, args, command =>
            {
                List<T> rows = new List<T>();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T row = new T();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Columns map to properties by exact public name, case-sensitive; a
                            // column whose alias has no matching property on T is skipped.
                            PropertyInfo property = typeof(T).GetProperty(reader.GetName(i));
                            // A NULL column leaves the property at its default.
                            if (property != null && !reader.IsDBNull(i))
                            {
                                // Nullable properties are converted to their underlying type,
                                // since Convert.ChangeType cannot target Nullable<T>.
                                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                                // Convert.ChangeType bridges MariaDB's types: a COUNT(*) BIGINT
                                // becomes int, and a constant 1 AS Enabled becomes true for a bool
                                // property.
                                property.SetValue(row, Convert.ChangeType(reader.GetValue(i), type));
                            }
                        }
                        rows.Add(row);
                    }
                }
                // An empty list when no row matched, the same value a database error gives.
                return rows;
            }, new List<T>());
        }

        private static object Scalar(string sql, object args)
        {
            // ExecuteScalar gives null when there is no row and DBNull for a NULL column; a
            // database error also gives null.
            return Run(sql, args, command => command.ExecuteScalar(), null);
        }

        /// <summary>Runs an INSERT and returns the new id, 0 on failure.</summary>
        private static int Insert(string sql, object args)
        {
            // LastInsertedId is a long and is cast to int; it is read only when a row was written,
            // so 0 means failure or nothing inserted.
            return Run(sql, args, command => command.ExecuteNonQuery() > 0 ? (int)command.LastInsertedId : 0, 0);
        }

        /// <summary>Runs an UPDATE or DELETE; true when it matched a row.</summary>
        private static bool Execute(string sql, object args)
        {
            return Run(sql, args, command => command.ExecuteNonQuery() > 0, false);
        }

        #endregion
    }
}
