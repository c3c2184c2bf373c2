using System;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Calendar.RecurrencePatterns
{
    /// <summary>
    /// Repetition pattern, during the year, based on the week and day during the selected month
    /// </summary>
    [Serializable]
    [DataContract(Name = "yearly-recurrence-pattern-with-month-week-and-day-of-week", Namespace = "dialog")]
    [XmlRoot(Namespace = "http://belneto.rs/dialog")]
    public class YearlyRecurrencePatternWithMonthWeekAndDayOfWeek : YearlyRecurrencePattern
    {
        /// <summary>
        /// Type of the recurrence pattern. Represented by "yearly-recurrence-pattern-with-month-week-and-day-of-week".
        /// </summary>
        public override string Kind => "yearly-recurrence-pattern-with-month-week-and-day-of-week";

        /// <summary>
        /// Week in a month
        /// </summary>
        [DataMember(Name = "week-of-month")]
        [Required(AllowEmptyStrings = false)]
        public string WeekOfMonth { get; set; }

        /// <summary>
        /// Day of a week
        /// </summary>
        [DataMember(Name = "day-of-week")]
        [Required(AllowEmptyStrings = false)]
        public string DayOfWeek { get; set; }
    }
}
