/*
 * Two plain data classes with auto-properties and no logic. CourseText pairs most lookup texts
 * with their numeric IDs, for example BrandCategory with BrandCategoryId. FormalCourse holds only
 * the IDs, plus the online flag and sort order.
 */
using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;

namespace QuaraDor.Business
{
    public class CourseText
    {
        public int CourseId { get; set; }
        public string CourseType { get; set; }
        public string PositionType { get; set; }
        public int PositionTypeId { get; set; }
        public string LeadershipLevel { get; set; }
        public int LeadershipLevelId { get; set; }
        public string BrandCategory { get; set; }
        public int BrandCategoryId { get; set; }
        public string Continent { get; set; }
        public int ContinentId { get; set; }
        public string PerformanceContribution { get; set; }
        public int PerformanceContributionId { get; set; }
        public string Competency { get; set; }
        public int CompetencyId { get; set; }
        public string CourseHeader { get; set; }
        public int CourseHeaderId { get; set; }
        public bool OnlineLearning { get; set; }
        public string Type { get; set; }
        public int SortOrder { get; set; }
    }

    public class FormalCourse
    {
        /// <summary>
        /// formalCourseId is the record's own key. The ID fields below carry the "not null"
        /// comment, and because they are int they default to 0 when unset.
        /// </summary>
        public int formalCourseId { get; set; }
        //not null fields
        public int positionTypeId { get; set; }
        public int leadershipLevelId { get; set; }
        public int brandCategoryId { get; set; }
        public int continentId { get; set; }
        public int performanceContributionId { get; set; }
        public int competencyId { get; set; }     

        public bool onlineLearning { get; set; }
        public int sortOrder { get; set; }
    }
}
