/*
 * Holds the ID fields that link an informal course to a position type, leadership level,
 * performance contribution, competency, course header and sort order.
 */
namespace QuaraDor.Business
{
    public class InformalCourse
    {
        public int informalCourseId { get; set; }
        public int positionTypeId { get; set; }
        public int leadershipLevelId { get; set; }
        public int performanceContributionId { get; set; }
        public int competencyId { get; set; }
        public int courseHeaderId { get; set; }
        public int sortOrder { get; set; }
    }
}
