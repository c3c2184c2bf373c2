/*
 * Defines the wire contracts for calendar events and for the commands that create or update them,
 * in three abstract families: CalendarEvent, InitiateCalendarEventCommand and
 * UpdateCalendarEventCommand. Each abstract base lists its concrete subtypes with KnownType for
 * DataContractSerializer and XmlInclude for XmlSerializer. That lets a member or payload typed as
 * the base carry any listed subtype, so a new subtype must be added to both lists on its base.
 * Each concrete subtype overrides Kind with a fixed string that is written as the kind member, so
 * a serialized payload names its own shape.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Calendar
{
    /// <summary>
    /// Base for events as returned. Id, timestamps and the alarm are shared by single events,
    /// recurring series and individual occurrences alike. StartDateTime, EndDateTime and
    /// CreatedDateTime are marked Required, while LastModifiedDateTime is nullable and so may carry
    /// no value at all.
    /// </summary>
    [Serializable]
    [DataContract(Name = "calendar-event", Namespace = "dialog"), KnownType(typeof(SingleOccuranceCalendarEvent)), KnownType(typeof(RecurringCalendarEvent)), KnownType(typeof(RecurringCalendarEventOccurance)), XmlInclude(typeof(SingleOccuranceCalendarEvent)), XmlInclude(typeof(RecurringCalendarEvent)), XmlInclude(typeof(RecurringCalendarEventOccurance)), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public abstract class CalendarEvent
    {
        /// <summary>
        /// Abstract and read-only, so each subtype fixes the value. In every subtype here it equals
        /// that subtype's DataContract name; for example, RecurringCalendarEventOccurance yields
        /// recurring-calendar-event-occurance.
        /// </summary>
        [DataMember(Name = "kind"), Discriminator]
        public abstract string Kind { get; }

        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "location")]
        public string Location { get; set; }

        [DataMember(Name = "status")]
        public string Status { get; set; }

        [DataMember(Name = "summary")]
        public string Summary { get; set; }

        [DataMember(Name = "start-date-time"), Required]
        public DateTime StartDateTime { get; set; }

        [DataMember(Name = "end-date-time"), Required]
        public DateTime EndDateTime { get; set; }

        [DataMember(Name = "created-date-time"), Required]
        public DateTime CreatedDateTime { get; set; }
        
        [DataMember(Name = "last-modified-date-time")]
        public DateTime? LastModifiedDateTime { get; set; }

        [DataMember(Name = "alarm")]
        public Alarm Alarm { get; set; }
    }

    /// <summary>
    /// Create-side counterpart of CalendarEvent. It has no id, status or creation time, and it
    /// gives the length as a Duration string rather than an EndDateTime.
    /// </summary>
    [Serializable]
    [DataContract(Name = "initiate-calendar-event-command", Namespace = "dialog"),
     KnownType(typeof(InitiateSingleOccuranceCalendarEventCommand)), KnownType(typeof(InitiateRecurringCalendarEventCommand)), XmlInclude(typeof(InitiateSingleOccuranceCalendarEventCommand)), XmlInclude(typeof(InitiateRecurringCalendarEventCommand)), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public abstract class InitiateCalendarEventCommand
    {
        [DataMember(Name = "kind"), Discriminator]
        public abstract string Kind { get; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "location")]
        public string Location { get; set; }

        [DataMember(Name = "summary")]
        public string Summary { get; set; }

        [DataMember(Name = "start-date-time"), Required]
        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// Not Required here, unlike the same member on UpdateSingleOccuranceCalendarEventCommand.
        /// </summary>
        [DataMember(Name = "duration")]
        public string Duration { get; set; }

        [DataMember(Name = "alarm")]
        public Alarm Alarm { get; set; }
    }

    [Serializable]
    [DataContract(Name = "initiate-recurring-calendar-event-command", Namespace = "dialog"), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public class InitiateRecurringCalendarEventCommand : InitiateCalendarEventCommand
    {
        public override string Kind => "initiate-recurring-calendar-event-command";

        /// <summary>
        /// Typed as the abstract RecurrencePattern, whose KnownType list decides which pattern
        /// subtypes can appear here.
        /// </summary>
        [DataMember(Name = "recurrence-pattern")]
        public RecurrencePatterns.RecurrencePattern RecurrencePattern { get; set; }

        [DataMember(Name = "range-of-recurrence")]
        public RangesOfRecurrence.RangeOfRecurrence RangeOfRecurrence { get; set; }
    }

    [Serializable]
    [DataContract(Name = "initiate-single-occurance-calendar-event-command", Namespace = "dialog"), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public class InitiateSingleOccuranceCalendarEventCommand : InitiateCalendarEventCommand
    {
        public override string Kind => "initiate-single-occurance-calendar-event-command";
    }

    [Serializable]
    [DataContract(Name = "recurring-calendar-event", Namespace = "dialog"), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public class RecurringCalendarEvent : CalendarEvent
    {
        public override string Kind => "recurring-calendar-event";

        /// <summary>
        /// Holds each occurrence as a full RecurringCalendarEventOccurance, which carries its own
        /// dates and alarm plus ParentRecurringEventId. The list stays null when the member is
        /// absent.
        /// </summary>
        [DataMember(Name = "occurances")]
        public System.Collections.Generic.List<RecurringCalendarEventOccurance> Occurances { get; set; }

        [DataMember(Name = "range-of-recurrence")]
        public RangesOfRecurrence.RangeOfRecurrence RangeOfRecurrence { get; set; }
    }

    [Serializable]
    [DataContract(Name = "recurring-calendar-event-occurance", Namespace = "dialog"), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public class RecurringCalendarEventOccurance : CalendarEvent
    {
        public override string Kind => "recurring-calendar-event-occurance";

        [DataMember(Name = "parent-recurring-event-id")]
        public string ParentRecurringEventId { get; set; }
    }

    [Serializable]
    [DataContract(Name = "single-occurance-calendar-event", Namespace = "dialog"), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public class SingleOccuranceCalendarEvent : CalendarEvent
    {
        /// <summary>
        /// Adds nothing to CalendarEvent beyond its Kind, which marks it apart from a series or one
        /// of its occurrences.
        /// </summary>
        public override string Kind => "single-occurance-calendar-event";
    }

    /// <summary>
    /// Base for update commands, one subtype per kind of event.
    /// </summary>
    [Serializable]
    [DataContract(Name = "update-calendar-event-command", Namespace = "dialog"),
     KnownType(typeof(UpdateSingleOccuranceCalendarEventCommand)), KnownType(typeof(UpdateRecurringCalendarEventCommand)), XmlInclude(typeof(UpdateSingleOccuranceCalendarEventCommand)), XmlInclude(typeof(UpdateRecurringCalendarEventCommand)), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public abstract class UpdateCalendarEventCommand
    {
        [DataMember(Name = "kind"), Discriminator]
        public abstract string Kind { get; }
    }

    /// <summary>
    /// The reminder of an event.
    /// </summary>
    [Serializable]
    [DataContract(Name = "alarm", Namespace = "dialog")]
    public class Alarm
    {
    }

    /// <summary>
    /// Carries only its Kind; unlike the single-occurrence update, it has no start time or
    /// duration.
    /// </summary>
    [Serializable]
    [DataContract(Name = "update-recurring-calendar-event-command", Namespace = "dialog"), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public class UpdateRecurringCalendarEventCommand : UpdateCalendarEventCommand
    {
        public override string Kind => "update-recurring-calendar-event-command";
    }

    [Serializable]
    [DataContract(Name = "update-single-occurance-calendar-event-command", Namespace = "dialog"), XmlRoot(Namespace = "http://vendor.example/dialog")]
    public class UpdateSingleOccuranceCalendarEventCommand : UpdateCalendarEventCommand
    {
        public override string Kind => "update-single-occurance-calendar-event-command";

        /// <summary>
        /// Both members are marked Required for DataAnnotations validation, whereas the initiate
        /// command leaves Duration optional.
        /// </summary>
        [DataMember(Name = "start-date-time"), Required]
        public DateTime StartDateTime { get; set; }

        [DataMember(Name = "duration"), Required]
        public string Duration { get; set; }
    }
}
