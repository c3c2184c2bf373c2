using System.Xml.Serialization;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Calendar.RangesOfRecurrence
{
    /// <summary>
    /// Range of recurrence with specified end date
    /// </summary>
    [Serializable]
    [DataContract(Name = "range-of-recurrence-with-specified-end-date", Namespace = "dialog")]
    [XmlRoot(Namespace = "http://belneto.rs/dialog")]
    public class RangeOfRecurrenceWithSpecifiedEndDate : RangeOfRecurrence
    {
        /// <summary>
        /// Type of the range of recurrence. Represented by "range-of-recurrence-with-specified-end-date".
        /// </summary>
        public override string Kind => "range-of-recurrence-with-specified-end-date";

        /// <summary>
        /// Date when recurrence ends
        /// </summary>
        [DataMember(Name = "end-date-time")]
        public DateTime EndDateTime { get; set; }
    }
}
