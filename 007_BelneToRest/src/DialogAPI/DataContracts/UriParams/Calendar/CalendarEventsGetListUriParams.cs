/*
 * Holds an optional date range for listing calendar events.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams.Calendar
{
    [Serializable]
    [DataContract(Name = "calendar-events-get-list-uri-params", Namespace = "dialog")]
    public class CalendarEventsGetListUriParams
    {
        /// <summary>
        /// Both bounds are nullable, and because EmitDefaultValue is not set, a null bound is still
        /// written when serialized.
        /// </summary>
        [DataMember(Name = "from-date")]
        public DateTime? FromDate { get; set; }

        [DataMember(Name = "to-date")]
        public DateTime? ToDate { get; set; }

    }

}
