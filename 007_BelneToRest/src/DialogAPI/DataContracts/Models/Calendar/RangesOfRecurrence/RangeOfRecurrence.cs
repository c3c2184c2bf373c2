using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Calendar.RangesOfRecurrence
{
    /// <summary>
    /// Range of recurrence
    /// </summary>
    [Serializable]
    [DataContract(Name = "range-of-recurrence", Namespace = "dialog")]
    [XmlRoot(Namespace = "http://belneto.rs/dialog")]
    [KnownType(typeof(RangeOfRecurrenceWithFixedNumberOfOccurrences))]
    [XmlInclude(typeof(RangeOfRecurrenceWithFixedNumberOfOccurrences))]
    [KnownType(typeof(RangeOfRecurrenceWithNoEndDate))]
    [XmlInclude(typeof(RangeOfRecurrenceWithNoEndDate))]
    [KnownType(typeof(RangeOfRecurrenceWithSpecifiedEndDate))]
    [XmlInclude(typeof(RangeOfRecurrenceWithSpecifiedEndDate))]
    public abstract class RangeOfRecurrence
    {
        /// <summary>
        /// Type of the range of recurrence.
        /// Possible values: "range-of-recurrence-with-fixed-number-of-occurrences",
        /// "range-of-recurrence-with-no-end-date" and "range-of-recurrence-with-specified-end-date".
        /// </summary>
        [Common.Attributes.Discriminator]
        [DataMember(Name = "kind")]
        public abstract string Kind { get; } 
    }
}
