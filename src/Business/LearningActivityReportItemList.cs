/*
 * Serializable wrapper around a list of lists of LearningActivityReportItem; Items stays null
 * until it is set.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Web;
using QuaraDor.Business;

namespace QuaraDor.Business
{
    [Serializable()]
    public class LearningActivityReportItemList
    {
        public List<List<LearningActivityReportItem>> Items { get; set; }
    }
}
