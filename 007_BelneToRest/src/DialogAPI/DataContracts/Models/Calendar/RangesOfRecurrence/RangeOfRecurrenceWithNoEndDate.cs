using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Calendar.RangesOfRecurrence
{
    /// <summary>
    /// Range of recurrence without end date
    /// </summary>
    [Serializable]
    [DataContract(Name = "range-of-recurrence-with-no-end-date", Namespace = "dialog")]
    [XmlRoot(Namespace = "http://belneto.rs/dialog")]
    public class RangeOfRecurrenceWithNoEndDate : RangeOfRecurrence
    {
        /// <summary>
        /// Type of the range of recurrence. Represented by "range-of-recurrence-with-no-end-date".
        /// </summary>
        public override string Kind => "range-of-recurrence-with-no-end-date";
    }
}
