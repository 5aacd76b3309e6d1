/*
 * Serializable name and count pair; Name starts as null and Count starts at 0.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Web;

namespace QuaraDor.Business
{
    [Serializable()]
    public class UsageReportItem {
        public string Name { get; set; }
        public int Count { get; set; }
    }
}
