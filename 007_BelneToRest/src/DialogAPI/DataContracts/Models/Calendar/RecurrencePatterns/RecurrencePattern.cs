/*
 * Abstract root of every recurrence shape, with a RecurrencePeriod integer shared by all. Its
 * KnownType and XmlInclude lists name the daily, weekly, monthly and yearly families, and the
 * abstract monthly and yearly entries list their own concrete subtypes in turn.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Calendar.RecurrencePatterns
{
    [Serializable]
    [DataContract(Name="recurrence-pattern", Namespace = "dialog"), KnownType(typeof(DailyRecurrencePattern)), KnownType(typeof(WeeklyRecurrencePattern)), KnownType(typeof(MonthlyRecurrencePattern)), KnownType(typeof(YearlyRecurrencePattern)), XmlInclude(typeof(DailyRecurrencePattern)), XmlInclude(typeof(WeeklyRecurrencePattern)), XmlInclude(typeof(MonthlyRecurrencePattern)), XmlInclude(typeof(YearlyRecurrencePattern)), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public abstract class RecurrencePattern
    {
        [DataMember(Name="kind"), Discriminator]
        public abstract string Kind { get; }

        [DataMember(Name="recurrence-period")]
        public int RecurrencePeriod { get; set; }
    }
}
