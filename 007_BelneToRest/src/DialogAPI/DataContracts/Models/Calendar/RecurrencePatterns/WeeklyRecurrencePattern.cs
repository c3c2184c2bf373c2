/*
 * Weekly pattern that adds weekday names as plain strings. The list is not validated here, so a
 * null list, an empty list or unrecognised names all deserialize without error.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Calendar.RecurrencePatterns
{
    [Serializable]
    [DataContract(Name="weekly-recurrence-pattern", Namespace = "dialog"), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public class WeeklyRecurrencePattern : RecurrencePattern
    {
        public override string Kind => "weekly-recurrence-pattern";

        [DataMember(Name = "days-of-week")]
        public List<string> DaysOfWeek { get; set; }
    }
}
