/*
 * Serializable data holder for a course link, with plain get/set properties over private fields
 * that default to false, null and empty strings.
 */
using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;

namespace QuaraDor.Business
{
    [Serializable()]
    public class CourseLinkItem
    {
        private bool _IsInternalLink = false;
        /// <summary>
        /// CourseId is nullable and starts as null, so a link can exist with no course ID at all,
        /// unlike the int IDs in CourseItem.
        /// </summary>
        private int? _CourseId = null;
        private string _CourseName = String.Empty;
        private string _CourseLink = String.Empty;
        private string _WebpageData = String.Empty;
        private string _Status = String.Empty;

        public CourseLinkItem()
        {
        }

        public int? CourseId
        {
            get { return _CourseId; }
            set { _CourseId = value; }
        }

        public string CourseName
        {
            get { return _CourseName; }
            set { _CourseName = value; }
        }

        public string CourseLink
        {
            get { return _CourseLink; }
            set { _CourseLink = value; }
        }

        public bool IsInternalLink
        {
            get { return _IsInternalLink; }
            set { _IsInternalLink = value; }
        }

        public string WebpageData
        {
            get { return _WebpageData; }
            set { _WebpageData = value; }
        }

        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
    }
}
