/*
 * Holds course and bullet counts, both total and distinct, split into formal and informal, as
 * settable long properties with an identifier.
 */
namespace QuaraDor.Business
{
    public class CourseCount
    {
        public long CourseDistinctCount { get; set; }
        public long FormalCourseCount { get; set; }
        public long InformalCourseCount { get; set; }
        public long BulletCount { get; set; }
        public long FormalCourseDistinctCount { get; set; }
        public long InformalCourseDistinctCount { get; set; }
        /// <summary>
        /// Backing field for CountId, which reads as 0 until it is set.
        /// </summary>
        long m_CountId = 0;
        public long CountId
        {
            get { return m_CountId; }
            set { m_CountId = value; }
        }

        public CourseCount()
        {
        }
    }
}
