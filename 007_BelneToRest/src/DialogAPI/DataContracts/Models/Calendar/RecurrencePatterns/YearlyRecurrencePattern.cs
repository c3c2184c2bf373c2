/*
 * Abstract yearly pattern that adds a month as a free-form string and leaves Kind to the concrete
 * subtypes listed in KnownType and XmlInclude. MonthOfYear has no Required attribute, so it can be
 * null.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Calendar.RecurrencePatterns
{
    [Serializable]
    [DataContract(Name = "yearly-recurrence-pattern", Namespace = "dialog"), KnownType(typeof(YearlyRecurrencePatternWithMonthAndDayOfMonth)), KnownType(typeof(YearlyRecurrencePatternWithMonthWeekAndDayOfWeek)),     XmlInclude(typeof(YearlyRecurrencePatternWithMonthAndDayOfMonth)), XmlInclude(typeof(YearlyRecurrencePatternWithMonthWeekAndDayOfWeek)), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public abstract class YearlyRecurrencePattern : RecurrencePattern
    {
        [DataMember(Name="month-of-year")]
        public string MonthOfYear { get; set; }
    }
}
