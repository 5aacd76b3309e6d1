/*
 * A serializable data holder that ties a course to a competency and a performance contribution. It
 * carries each one's id and text, plus a formal flag. Its properties only store and return their
 * fields, with no checks.
 */
using System;
using EvoPdf;
using Telerik.Web.UI;

namespace QuaraDor.Business
{
    [Serializable]
    public class UserCourseItem
    {
        /// <summary>
        /// Ids default to zero, so an unset id cannot be told apart from an id that was set to
        /// zero.
        /// </summary>
        private int _CourseId;
        private int _PerformanceContributionId;
        private int _CompetencyId;
        private bool _Formal;
        /// <summary>
        /// Text fields start as empty strings, so reading them gives no null unless a caller
        /// assigns one.
        /// </summary>
        private string _PerformanceContribution = string.Empty;
        private string _Competency = string.Empty;
        private string _Course = string.Empty;
        public UserCourseItem()
        {
        }
        public int CourseId
        {
            get { return _CourseId; }
            set { _CourseId = value; }
        }
        public int CompetencyId
        {
            get { return _CompetencyId; }
            set { _CompetencyId = value; }
        }
        public int PerformanceContributionId
        {
            get { return _PerformanceContributionId; }
            set { _PerformanceContributionId = value; }
        }
        public bool Formal
        {
            get { return _Formal; }
            set { _Formal = value; }
        }
        public string PerformanceContribution
        {
            get { return _PerformanceContribution; }
            set { _PerformanceContribution = value; }
        }
        public string Competency
        {
            get { return _Competency; }
            set { _Competency = value; }
        }
        public string Course
        {
            get { return _Course; }
            set { _Course = value; }
        }
    }
}
