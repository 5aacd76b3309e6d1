/*
 * Serializable data holder for a course entry. Each property reads and writes its private field
 * with no checks, and the defaults are 0, false and empty strings. Checked is kept as a string
 * rather than a bool.
 */
using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;

namespace QuaraDor.Business
{
    [Serializable()]
    public class CourseItem
    {
        private int _CourseId = 0;
        private int _CourseTypeId = 0;
        private bool _OnlineLearning = false;
        private int _FormalOrInformalCourseId = 0;
        private int _SortOrder = 0;
        /// <summary>
        /// The strings start as String.Empty, so Description and Checked never return null unless
        /// null is assigned to them.
        /// </summary>
        private string _Description = String.Empty;
        private string _Checked = String.Empty;

        public CourseItem()
        {
        }

        public int CourseId
        {
            get { return _CourseId; }
            set { _CourseId = value; }
        }

        public int FormalOrInformalCourseId
        {
            get { return _FormalOrInformalCourseId; }
            set { _FormalOrInformalCourseId = value; }
        }

        public string Checked
        {
            get { return _Checked; }
            set { _Checked = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public bool OnlineLearning
        {
            get { return _OnlineLearning; }
            set { _OnlineLearning = value; }
        }

        public int CourseTypeId
        {
            get { return _CourseTypeId; }
            set { _CourseTypeId = value; }
        }

        public int SortOrder
        {
            get { return _SortOrder; }
            set { _SortOrder = value; }
        }
    }
}
