using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Calendar.RangesOfRecurrence
{
    /// <summary>
    /// Range of recurrence with fixed number of occurrences
    /// </summary>
    [Serializable]
    [DataContract(Name = "range-of-recurrence-with-fixed-number-of-occurrences", Namespace = "dialog")]
    [XmlRoot(Namespace = "http://belneto.rs/dialog")]
    public class RangeOfRecurrenceWithFixedNumberOfOccurrences : RangeOfRecurrence
    {
        /// <summary>
        /// Type of the range of recurrence. Represented by "range-of-recurrence-with-fixed-number-of-occurrences".
        /// </summary>
        public override string Kind => "range-of-recurrence-with-fixed-number-of-occurrences";

        /// <summary>
        /// Number of occurrences
        /// </summary>
        [DataMember(Name = "number-of-occurrences")]
        public int NumberOfOccurrences { get; set; }
    }
}
