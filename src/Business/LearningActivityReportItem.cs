/*
 * Serializable record for one row of a learning activity report. It holds a usage date and its
 * text form, the display names of the row's groupings next to their numeric ids, an online
 * learning flag, a count and a long id.
 */
using System;

namespace QuaraDor.Business
{
    /// <summary>
    /// Marks the type for runtime serialization, so instances can be stored by mechanisms that need
    /// serializable objects, such as view state or out-of-process session state.
    /// </summary>
    [Serializable()]
    public class LearningActivityReportItem
    {
        // Properties
        public DateTime UsageDate { get; set; }
        public string UsageDateString { get; set; }
        public string PositionType { get; set; }
        public string LeadershipLevel { get; set; }
        public string BrandCategory { get; set; }
        public string Continent { get; set; }
        public string PerformanceContribution { get; set; }
        public string Competency { get; set; }
        public string CourseType { get; set; }
        public string Category { get; set; }
        public int PositionTypeId { get; set; }
        public int LeadershipLevelId { get; set; }
        /// <summary>
        /// Unlike the other grouping ids, this one and ContinentId can be null, so a row may have
        /// no brand category or continent.
        /// </summary>
        public int? BrandCategoryId { get; set; }
        public int? ContinentId { get; set; }
        public int PerformanceContributionId { get; set; }
        public int CompetencyId { get; set; }
        public int CourseTypeId { get; set; }
        public bool OnlineLearning { get; set; }
        public string InformalCourseHeader { get; set; }
        /// <summary>
        /// Nullable like the brand category and continent ids, so a row can carry no informal
        /// course header.
        /// </summary>
        public int? InformalCourseHeaderId { get; set; }
        public int Count { get; set; }
        public long UserGuideCountId { get; set; }
    }
}
