/*
 * Splits monthly recurrence into two concrete shapes: one by day number, and one by week and
 * weekday. The abstract middle class adds no members and does not override Kind, so instances are
 * always of a concrete subtype, such as the two it lists with KnownType and XmlInclude.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Calendar.RecurrencePatterns
{
    [Serializable]
    [DataContract(Name = "monthly-recurrence-pattern", Namespace = "dialog"), KnownType(typeof(MonthlyRecurrencePatternWithDayOfMonth)), KnownType(typeof(MonthlyRecurrencePatternWithWeekAndWeekDay)), XmlInclude(typeof(MonthlyRecurrencePatternWithDayOfMonth)), XmlInclude(typeof(MonthlyRecurrencePatternWithWeekAndWeekDay)), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public abstract class MonthlyRecurrencePattern : RecurrencePattern
    {
    }

    [Serializable]
    [DataContract(Name="monthly-recurrence-pattern-with-day-of-month", Namespace = "dialog"), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public class MonthlyRecurrencePatternWithDayOfMonth : MonthlyRecurrencePattern
    {
        public override string Kind => "monthly-recurrence-pattern-with-day-of-month";

        /// <summary>
        /// Validation accepts 1 through 31 inclusive, so 0 or 32 fails, but 31 passes even for
        /// months with fewer days.
        /// </summary>
        [DataMember(Name="day-of-month")]
        [Range(1, 31)]
        public int DayOfMonth { get; set; }
    }

    [Serializable]
    [DataContract(Name="monthly-recurrence-pattern-with-week-and-week-day", Namespace = "dialog"), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public class MonthlyRecurrencePatternWithWeekAndWeekDay : MonthlyRecurrencePattern
    {
        public override string Kind => "monthly-recurrence-pattern-with-week-and-week-day";

        /// <summary>
        /// Each of these strings must be non-null and non-blank to pass validation; their allowed
        /// values are not constrained here.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        [DataMember(Name="week-of-month")]
        public string WeekOfMonth { get; set; }

        [Required(AllowEmptyStrings = false)]
        [DataMember(Name="day-of-week")]
        public string DayOfWeek { get; set; }
    }
}
