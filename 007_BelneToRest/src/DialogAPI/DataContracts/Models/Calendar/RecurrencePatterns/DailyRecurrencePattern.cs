/*
 * Concrete daily pattern that adds no members to RecurrencePattern, so its Kind and
 * RecurrencePeriod alone describe it.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Calendar.RecurrencePatterns
{
    [Serializable]
    [DataContract(Name="daily-recurrence-pattern", Namespace = "dialog"), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public class DailyRecurrencePattern : RecurrencePattern
    {
        public override string Kind => "daily-recurrence-pattern";
    }
}
