using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaraDor.Business
{
    /// <summary>
    /// The associations and learning activity report queries. Their filters arrive as the pages'
    /// pipe-joined id lists ("3|7|12"), an empty list meaning all; a course type list holds 1
    /// (formal) and 2 (informal), a category list -1 (instructor-led) and -2 (online) for formal
    /// rows and header ids for informal ones.
    /// </summary>
    public partial class BusinessLayer
    {
        /// <summary>Every formal and informal association of the courses whose id lies in the range.</summary>
        public List<AssociationsReportItem> GetAssociationsReportData(int startCourseId, int endCourseId)
        {
            const string range = "x.CourseId BETWEEN @start AND @end";
            return Associations(range, range, new Dictionary<string, object> { { "start", startCourseId }, { "end", endCourseId } });
        }

        /// <summary>The associations matching the lists; informal links have no brand category or continent to match.</summary>
        public List<AssociationsReportItem> GetAssociationsReportData(string positionTypes, string leadershipLevels, string brandCategories, string continents,
            string performanceContributions, string competencies, string courseTypes, string categories)
        {
            Dictionary<string, object> args = ReportFilter(positionTypes, leadershipLevels, brandCategories, continents, performanceContributions, competencies, courseTypes, categories);
            return Associations(FormalFilter + " AND (@types = '' OR FIND_IN_SET(1, @types)) AND (@cats = '' OR FIND_IN_SET(IF(x.OnlineLearning, -2, -1), @cats))",
                InformalFilter + " AND (@types = '' OR FIND_IN_SET(2, @types)) AND (@cats = '' OR FIND_IN_SET(x.InformalCourseHeaderId, @cats))", args);
        }

        /// <summary>
        /// How often each selection was saved in guides in the period: one row per day and selection,
        /// with Count the number of guide count rows.
        /// </summary>
        public List<LearningActivityReportItem> GetLearningActivityReportData(DateTime start, DateTime end, string positionTypes, string leadershipLevels,
            string brandCategories, string continents, string performanceContributions, string competencies, string courseTypes, string categories)
        {
            Dictionary<string, object> args = ReportFilter(positionTypes, leadershipLevels, brandCategories, continents, performanceContributions, competencies, courseTypes, categories);
            args["start"] = start;
            args["end"] = end;
            args["online"] = OnlineName;
            args["classroom"] = ClassroomName;
            return Read<LearningActivityReportItem>("SELECT DATE(g.UsageDate) AS UsageDate, DATE_FORMAT(MIN(g.UsageDate), '%m/%d/%Y') AS UsageDateString," +
                " ct.Name AS PositionType, cl.Name AS LeadershipLevel, cc.Name AS BrandCategory, co.Name AS Continent, pc.Name AS PerformanceContribution," +
                " cp.Description AS Competency, t.Name AS CourseType, IF(x.CourseTypeId = 1, IF(x.OnlineLearning, @online, @classroom), h.Description) AS Category," +
                " COUNT(*) AS Count FROM UserGuideCounts x JOIN UserGuides g ON g.UserGuideId = x.UserGuideId JOIN CourseTypes t ON t.CourseTypeId = x.CourseTypeId" +
                " LEFT JOIN CompetencyTypes ct ON ct.CompetencyTypeId = x.CompetencyTypeId LEFT JOIN CompetencyLevels cl ON cl.CompetencyLevelId = x.CompetencyLevelId" +
                " LEFT JOIN CompetencyCategories cc ON cc.CompetencyCategoryId = x.CompetencyCategoryId LEFT JOIN Continents co ON co.ContinentId = x.ContinentId" +
                " LEFT JOIN PerformanceContributions pc ON pc.PerformanceContributionId = x.PerformanceContributionId LEFT JOIN Competencies cp ON cp.CompetencyId = x.CompetencyId" +
                " LEFT JOIN InformalCourseHeaders h ON h.InformalCourseHeaderId = x.InformalCourseHeaderId" +
                " WHERE g.UsageDate BETWEEN @start AND @end AND " + FormalFilter +
                " AND (@types = '' OR FIND_IN_SET(x.CourseTypeId, @types)) AND (@cats = '' OR FIND_IN_SET(IF(x.CourseTypeId = 1, IF(x.OnlineLearning, -2, -1), x.InformalCourseHeaderId), @cats))" +
                " GROUP BY DATE(g.UsageDate), x.CompetencyTypeId, x.CompetencyLevelId, x.CompetencyCategoryId, x.ContinentId, x.PerformanceContributionId," +
                " x.CompetencyId, x.CourseTypeId, x.OnlineLearning, x.InformalCourseHeaderId ORDER BY UsageDate, PositionType, LeadershipLevel, CourseType, Category", args);
        }

        /// <summary>
        /// Formal rows (View_Formal_Courses) then informal rows (View_Informal_Courses), each under its
        /// own condition on alias x. A formal row's FormalOrInformalCourseId is the negated link id, so
        /// that the bullets looked up by it (informal link ids) never attach to a formal row.
        /// </summary>
        private static List<AssociationsReportItem> Associations(string formalWhere, string informalWhere, Dictionary<string, object> args)
        {
            args["online"] = OnlineName;
            args["classroom"] = ClassroomName;
            return Read<AssociationsReportItem>("SELECT -x.FormalCourseId AS FormalOrInformalCourseId, x.CourseId, x.CourseName, x.CompetencyTypeName AS PositionType," +
                " x.CompetencyLevelName AS LeadershipLevel, x.CompetencyCategoryName AS BrandCategory, x.ContinentName AS Continent," +
                " x.PerformanceContributionName AS PerformanceContribution, x.Competency, t.Name AS CourseType, IF(x.OnlineLearning, @online, @classroom) AS Category" +
                " FROM View_Formal_Courses x JOIN CourseTypes t ON t.CourseTypeId = 1 WHERE " + formalWhere +
                " UNION ALL SELECT x.InformalCourseId, x.CourseId, x.CourseName, x.CompetencyTypeName, x.CompetencyLevelName, NULL, NULL," +
                " x.PerformanceContributionName, x.Competency, t.Name, x.CourseHeader FROM View_Informal_Courses x JOIN CourseTypes t ON t.CourseTypeId = 2 WHERE " + informalWhere +
                " ORDER BY CourseId, CourseType, Category", args);
        }

        /// <summary>The filter parameters of the two reports, from the pages' pipe-joined id lists.</summary>
        private static Dictionary<string, object> ReportFilter(string pt, string ll, string bc, string co, string pc, string cp, string types, string cats)
        {
            Func<string, int[]> ids = list => (list ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            Dictionary<string, object> args = Filter(ids(pt), ids(ll), ids(bc), ids(co), ids(pc), ids(cp));
            args["types"] = string.Join(",", ids(types));
            args["cats"] = string.Join(",", ids(cats));
            return args;
        }
    }
}
