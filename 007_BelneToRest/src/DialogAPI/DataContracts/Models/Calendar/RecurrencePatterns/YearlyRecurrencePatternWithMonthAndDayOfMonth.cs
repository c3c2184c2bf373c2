using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Calendar.RecurrencePatterns
{
    /// <summary>
    /// Repetition pattern, during the year, by specific date
    /// </summary>
    [Serializable]
    [DataContract(Name = "yearly-recurrence-pattern-with-month-and-day-of-month", Namespace = "dialog")]
    [XmlRoot(Namespace = "http://belneto.rs/dialog")]
    public class YearlyRecurrencePatternWithMonthAndDayOfMonth : YearlyRecurrencePattern
    {
        /// <summary>
        /// Type of the recurrence pattern. Represented by "yearly-recurrence-pattern-with-month-and-day-of-month".
        /// </summary>
        public override string Kind => "yearly-recurrence-pattern-with-month-and-day-of-month";

        /// <summary>
        /// Day in a month
        /// </summary>
        [DataMember(Name = "day-of-month")]
        public int DayOfMonth { get; set; }
    }
}
