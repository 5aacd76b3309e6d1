/*
 * Carries one row of log-on usage data: a user, a date in several forms, and total and unique
 * counts, marked serializable.
 */
using System;

namespace QuaraDor.Business
{
    [Serializable]
    public class LogOnReportItem
    {
        public Int64 UserLogOnId { get; set; }
        public string UserId { get; set; }
        public DateTime UsageDate { get; set; }
        public string UsageDateString { get; set; }
        public double UsageDateOA { get; set; }
        public int TotalCount { get; set; }
        public int UniqueCount { get; set; }
    }
}
