/*
 * A serializable data holder for one row of an associations report: names and ids for position
 * type, leadership level, brand category, continent, performance contribution, competency, course
 * type, category, informal course header and course, plus bullet text and a flag.
 */
using System;

namespace QuaraDor.Business
{

    /// <summary>
    /// The Serializable attribute lets BinaryFormatter, and so DeepClone.DeepCloneObject, copy
    /// instances.
    /// </summary>
    [Serializable()]
    public class AssociationsReportItem
    {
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
        /// Brand category, continent and informal course header ids are nullable, so these rows can
        /// lack them. The other ids cannot be null.
        /// </summary>
        public int? BrandCategoryId { get; set; }
        public int? ContinentId { get; set; }
        public int PerformanceContributionId { get; set; }
        public int CompetencyId { get; set; }
        public int CourseTypeId { get; set; }
        public bool OnlineLearning { get; set; }

        public string InformalCourseHeader { get; set; }
        public int? InformalCourseHeaderId { get; set; }
        public string CourseName { get; set; }

        public string BulletText { get; set; }

        public int FormalOrInformalCourseId { get; set; }
        public int CourseId { get; set; }

    }

}
